/*
 * Abstract base for stored report templates. It holds a description, a creation time, the owner
 * operator id, a period type, a query timeout and an event filter whose ListObjID hashtable maps a
 * Type to an ArrayList of ids. Derived constructors register one id list per type through
 * AddRequestListLink, and GetRequestLinkByType and FindObjectById read those lists back. The
 * filter's begin and end dates are recalculated from the period type whenever PeriodType is set
 * and whenever DateFrom or DateTo is read. Reading them therefore overwrites stored dates for
 * every relative period. Clone, GetDifferenceString, PrepareForSendToBD and CheckSelf extend the
 * base object's versions with these fields.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Биснесовый объект
	///		- в конструкторе указать тип связи
	///		- в конструкторе создать класс фильтра
	///		
	/// </summary>
	[Serializable]
	public abstract class BaseReportTemplate: DatabaseObjectWithName
	{
	    #region константы
		
		/// <summary>
		/// Also used as the fallback value when QueryTimeout is set to zero or a negative number.
		/// </summary>
		public const int DefaultQueryTimeout = 1; // -- период ожидания результатов выполнения SQL-запроса в минутах --

		#region Enums
		/// <summary>
		/// Numbered by the language rule: Unknown is -1, Normal is 0 and PassageCount is 1.
		/// </summary>
		public enum en_ReportSubType
		{
			Unknown = -1,
			Normal,	//обычный
			PassageCount,	//подсчет проходов
		}
		#endregion

		#endregion конец: константы

		#region поля класса

		/// <summary>
		/// Shared with derived classes: BeginDateTime and EndDateTime are the report interval, and
		/// ListObjID holds the per-type id lists.
		/// </summary>
		protected Filter_Event filter = new Filter_Event();

		private string description = "";
		private DateTime dateCreation = DateTime.Now;
		private int operatorId = -1;
		private PeriodType periodType = PeriodType.CurrentDay;		//  По умолчанию показывает текущий день
		private int queryTimeout = DefaultQueryTimeout;				//  По умолчанию 1

		#endregion конец: поля класса
		
		#region конструкторы
		
		public BaseReportTemplate() : base(CommonLibraryContext.lsResourse.EventReportNew,64) 
		{
			// Created here because this body runs before any derived constructor body, so the
			// derived calls to AddRequestListLink find a table to add keys to.
			filter.ListObjID = new Hashtable();
		}

	    #endregion конец: конструкторы
		
		#region ListLink
		
		/// <summary>
		/// добавляем запись в  ListObjID - список объектов по которым фильтруем, напр. Список Устройств
		/// </summary>
		/// <param name="type"></param>
		protected void AddRequestListLink(Type type)
		{
			// Always a fresh empty list: registering the same type twice drops any ids already
			// collected for it.
			ArrayList list = new ArrayList();
			filter.ListObjID[type] = list;
		}
		
		/// <summary>
		/// ищем по типу список Id
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public ArrayList GetRequestLinkByType(Type type)
		{
			// An exact key match wins; otherwise the first registered base class of the type found
			// while walking the keys is used, and the walk order of a Hashtable is not defined.
			if ( filter.ListObjID[type] is ArrayList ) 
				return filter.ListObjID[type] as ArrayList;

			foreach ( Type t in filter.ListObjID.Keys )
				if (type.IsSubclassOf(t))
					return filter.ListObjID[t] as ArrayList;

			// Null when neither the type nor any registered base class of it has a list.
			return null;
		}

		#endregion

		#region properties

		/// <summary>
		/// Описание шаблона
		/// </summary>
		[
			SetToDB,GetFromDB
		]
		public string Description
		{
			get{return description;}
			set{description=value;}
		}
		public string GridDescription
		{
			// Returns null rather than an empty string when no description is set.
			get
			{
				if (description!="")
					return description;
				return null;
			}
		}
        
		//Дата/Время создания шаблона
		[
			SetToDBAttribute, GetFromDB
		]
		public DateTime DateCreation
		{
			get{return dateCreation;}
			set{dateCreation=value;}
		}

		//Чей шаблон 
		[
			SetToDBAttribute, GetFromDB
		]
		public int OperatorId
		{
			get{return operatorId;}
			set{operatorId=value;}
		}
	
		[
			SetToDBAttribute, GetFromDB
		]
		public DateTime DateFrom
		{
			// Recalculates first, so under CurrentDay this returns today's midnight even after a
			// different value was assigned through the setter.
			get
			{
				calculateDateFromTo();
				return filter.BeginDateTime;
			}
			set{filter.BeginDateTime = value; }
		}

		[
			SetToDBAttribute, GetFromDB
		]
		public DateTime DateTo
		{
			get
			{
				calculateDateFromTo();
				return filter.EndDateTime;
			}
			set{ filter.EndDateTime = value; }
		}

		/// <summary>
		/// Тип периода
		/// </summary>
		[
			SetToDB, GetFromDB
		]
		public int PeriodTypeId
		{
			// The setter goes through PeriodType, so assigning an id also recalculates the dates;
			// the int is cast without a range check.
			get{ return (int)PeriodType; }

			set {	PeriodType = (PeriodType)value; }
		}

		/// <summary>
		/// Фильтр событий
		/// </summary>
		public Filter_Event Filter
		{
			get { return filter; }
			// Replaces the whole filter, including ListObjID, so the lists registered by the
			// constructor are kept only if the new filter carries them.
			set { filter = value; }
		}

		/// <summary>
		/// Query Timeout in minutes
		/// </summary>
		[
			SetToDB, GetFromDB
		]
		public int QueryTimeout
		{
			get
			{
				return queryTimeout;
			}
			set
			{
				// Because the field starts at the default and is only assigned here, QueryTimeout
				// stays at 1 or more; for example, 0 or -5 become 1.
				if (value <= 0)
					queryTimeout = DefaultQueryTimeout;
				else
					queryTimeout = value;
			}
		}

		#endregion properties


		/// <summary>
		/// свойства класса дающие возможность работать с периодом выборки событий
		/// </summary>
		#region period

		/// <summary>
		/// Тип периода
		/// </summary>
		public PeriodType PeriodType
		{
			get
			{
				return periodType;
			}
			set
			{
				periodType = value;

				// Dates are rebuilt at once, so DateFrom and DateTo match the new period type
				// without a separate call.
				calculateDateFromTo();
			}
		}

		/// <summary>
		/// Тип периода
		/// </summary>
		public string PeriodTypeName
		{
			get
			{
				// Localized display name looked up from resources by the enum value.
				return Utils.GetResourceByEnum(periodType);
			}
		}

		/// <summary>
		/// По выбранному пользователем интервалу вычисляем реальный интервал
		/// </summary>
		private void calculateDateFromTo()
		{
			// Every interval ends one second before the next period starts; period types with no
			// case, such as DateTimeInterval, keep whatever dates were assigned.
			switch (periodType)
			{
				case PeriodType.CurrentDay:
					// Example: if today is 10 March, the range is 10 March 00:00:00 to 10 March
					// 23:59:59.
					filter.BeginDateTime=DateTime.Today;
					filter.EndDateTime=filter.BeginDateTime.AddDays(1D);
					filter.EndDateTime=filter.EndDateTime.AddSeconds(-1D);
					break;

				case PeriodType.PriorDay:
					// Example: if today is 10 March, the range is 9 March 00:00:00 to 9 March
					// 23:59:59.
					filter.EndDateTime=DateTime.Today;
					filter.BeginDateTime=filter.EndDateTime.AddDays(-1D);
					filter.EndDateTime=filter.EndDateTime.AddSeconds(-1D);
					break;

				case PeriodType.CurrentWeek:
					// Weeks run Monday through Sunday. DayOfWeek numbers Sunday as 0, so for a
					// Wednesday (3) days is -2 and the start is Monday.
					filter.BeginDateTime=DateTime.Today;
					// получилось воскресенье. Поэтому делаем "хитро":
					int days = (1 - (int)filter.BeginDateTime.DayOfWeek);
					// On Sunday, 1 - 0 gives +1, which would land on the next Monday, so the start
					// is moved back six days instead.
					if (days==1) days = - 6;
					filter.BeginDateTime=filter.BeginDateTime.AddDays(days);
					filter.EndDateTime=filter.BeginDateTime.AddDays(7D);
					filter.EndDateTime=filter.EndDateTime.AddSeconds(-1D);
					break;

				case PeriodType.PriorWeek:
					// Finds this week's Monday the same way as CurrentWeek, then takes the seven
					// days before it, ending on Sunday at 23:59:59.
					filter.EndDateTime=DateTime.Today;
					// получилось воскресенье. Поэтому делаем "хитро":
					int days2 = (1 - (int)filter.EndDateTime.DayOfWeek);
					if (days2==1) days2 = - 6;
					filter.EndDateTime=filter.EndDateTime.AddDays(days2);
					filter.BeginDateTime=filter.EndDateTime.AddDays(-7D);
					filter.EndDateTime=filter.EndDateTime.AddSeconds(-1D);
					break;

				case PeriodType.PriorMonth:
					filter.EndDateTime=DateTime.Today;
					// Example: on 15 March days3 is -14, giving 1 March; the range is then 1
					// February 00:00:00 to the last day of February at 23:59:59.
					int days3 = (1 - (int)filter.EndDateTime.Day);
					filter.EndDateTime=filter.EndDateTime.AddDays(days3);
					filter.BeginDateTime=filter.EndDateTime.AddMonths(-1);
					filter.EndDateTime=filter.EndDateTime.AddSeconds(-1D);
					break;

				case PeriodType.CustomMonth:
					// Keeps only the year and month of the current begin date and drops the day
					// and the time, then covers that whole calendar month.
					filter.BeginDateTime = new DateTime(filter.BeginDateTime.Year, filter.BeginDateTime.Month, 1);
					filter.EndDateTime=filter.BeginDateTime.AddMonths(1);
					filter.EndDateTime=filter.EndDateTime.AddSeconds(-1D);
					break;
			}
		}

		#endregion end period

		#region об. св-ва
		public string OperatorName 
		{
			// Resolves operatorId to its list display name through the inherited lookup.
			get{ return getVisibleNameForDialogsByType(typeof (Operator), operatorId, DatabaseObject.en_VisibleType.ForList);}
		}

		#endregion об. св-ва

		#region override методы

		/// <summary>
		/// глубокий клон
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			// The runtime type needs a public parameterless constructor; running it registers
			// fresh, empty id lists, and derived Clone overrides copy the lists themselves.
			BaseReportTemplate clone = Activator.CreateInstance(GetType()) as BaseReportTemplate;
			if ( clone == null )
				return null;

			clone.Id = Id;
			clone.Model = model;
			clone.readOnly = readOnly;
			clone.Name = Name;

			clone.description=description;
			clone.dateCreation=dateCreation;
			clone.operatorId=operatorId;
			clone.filter.BeginDateTime = new DateTime(filter.BeginDateTime.Ticks);
			clone.filter.EndDateTime = new DateTime(filter.EndDateTime.Ticks);
			// Assigned to the field after the dates, so no recalculation runs and the clone keeps
			// the copied interval.
			clone.periodType=periodType;
			// Goes through the setter, so the clone gets the same positive timeout.
			clone.QueryTimeout=QueryTimeout;

			return clone;
		}
		
		/// <summary>
		/// На выходе - разница между объектами в строковом варианте.
		/// </summary>
		/// <param name="oldObject">Старое состояние объекта.</param>
		/// <returns></returns>
		public override string GetDifferenceString(DatabaseObject oldObject)
		{
			string ret = base.GetDifferenceString (oldObject);

			BaseReportTemplate old = oldObject as BaseReportTemplate; 

			if (old!=null)
			{
				if (this.Description != old.Description)
					ret += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Description, old.Description, this.Description);
				
				if (this.PeriodTypeName != old.PeriodTypeName)
					ret += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_PeriodName, old.PeriodTypeName, this.PeriodTypeName);
				
				// Dates are compared only for periods whose dates are user-chosen; relative
				// periods recompute both sides from today. Reading DateFrom and DateTo here
				// recalculates the filters of both objects.
				if ( (this.PeriodType == PeriodType.DateTimeInterval) 
					|| (this.PeriodType == PeriodType.CustomMonth) )
				{
					if (this.DateFrom!=old.DateFrom)
						ret += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_DateFrom, old.DateFrom.ToString(), this.DateFrom.ToString());
					if (this.DateTo!=old.DateTo)
						ret += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_DateTo, old.DateTo.ToString(), this.DateTo.ToString());
				}

				if (this.QueryTimeout!=old.QueryTimeout)
					ret += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_QueryTimeout, old.QueryTimeout.ToString(), this.QueryTimeout.ToString());
			}

			return ret;
		}
		
		/// <summary>
		/// Перед отправкой на запись проставить ID оператора 
		/// </summary>
		/// <param name="objOper">Тип операции.</param>
		/// <param name="operatorId">Параметры</param>
		/// <param name="extSystemTypeID">Системный тип</param>
		public override void PrepareForSendToBD(ObjectOperation objOper, int operatorId, int extSystemTypeID)
		{
			// Every operation except Remove records the acting operator as the template owner
			// before the base class prepares the object.
			if (objOper != ObjectOperation.Remove)
				this.OperatorId = operatorId;

			base.PrepareForSendToBD (objOper, operatorId, extSystemTypeID);
		}

		/// <summary>
		/// поиск объекта по ИД и типу в фильтре
		/// </summary>
		/// <param name="type"></param>
		/// <param name="findID"></param>
		/// <returns></returns>
		public bool FindObjectById(Type type, int findID)
		{
			bool ret = false;
			// Looks up the exact type only, unlike GetRequestLinkByType, and returns false when no
			// list is registered; any element that is not a boxed int makes the foreach cast
			// throw.
			ArrayList list = filter.ListObjID[type] as ArrayList;
			if ( list != null )
				foreach (int id in list)
					if ( id == findID )
						return true;

			return ret;
		}

		/// <summary>
		/// Проверка корректности.
		/// </summary>
		public override OperationResult CheckSelf()
		{
			OperationResult ret = base.CheckSelf ();

			// Both checks run only when the base check passed; if both fail, the timeout message
			// replaces the interval message.
			if (ret == true)
			{
				if (this.DateFrom > this.DateTo)
					ret = new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_BadInterval(this.DateFrom.ToString(), this.DateTo.ToString()));

				if (this.QueryTimeout <= 0)
					ret = new OperationResult(false, CommonLibraryContext.lsResourse.Message_QueryTimeout_WrongData(this.QueryTimeout.ToString()));
			}

			return ret;
		}

		#endregion конец: override методы
	}
}

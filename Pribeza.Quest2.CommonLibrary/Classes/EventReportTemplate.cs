/*
 * Template for reports on the event log. Its constructor registers empty id lists for seven entity
 * types in the inherited filter. DescriptionXML turns the whole ListObjID table into a string and
 * back, so the selected ids travel through that one text value. It adds an event type or sub-event
 * type id and a report sub-type, both kept as ints for storage.
 */
using System;
using System.Collections;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Биснесовый объект
	///		- в конструкторе указать тип связи
	///		- в конструкторе создать класс фильтра
    /// 
    /// Шаблоны отчетов по журналу событий
	/// </summary>
	[Serializable]
	public class EventReportTemplate: BaseReportTemplate
	{
		#region конструкторы
		
        public EventReportTemplate()
		{
			// Runs after the base constructor has created the ListObjID table, so each call adds a
			// key with an empty list.
			AddRequestListLink(typeof(User));
			AddRequestListLink(typeof(Operator));
            AddRequestListLink(typeof (Link_EventTypeAndSubEventType));
			AddRequestListLink(typeof(BusinessLogicalServer));
			AddRequestListLink(typeof(DeviceServer));
			AddRequestListLink(typeof(Device));
			AddRequestListLink(typeof(Item));
		}

		#endregion конец: конструкторы

		#region поля класса
		private int eventTypeOrSubEventTypeId = -1;
        protected en_ReportSubType reportSubType = en_ReportSubType.Normal;
		#endregion конец: поля класса

		#region properties

		/// <summary>
		/// подтип отчета - подсчет проходов и.т.д.
		/// </summary>
        public en_ReportSubType ReportSubType
		{
			get{ return reportSubType; }
			set
			{ 
				reportSubType = value; 
			}
		}

        /// <summary>
        /// id в БД, для сохранения в БД
        /// </summary>
		[
            SetToDB,GetFromDB
		]
		public int EventTypeOrSubEventTypeId
		{
			get {return eventTypeOrSubEventTypeId;}
			set {eventTypeOrSubEventTypeId = value;}
		}

		/// <summary>
		/// Тип отчета- для сох. в базу
		/// </summary>
		[
			SetToDB, GetFromDB
		]
		public int ReportSubTypeForDB
		{
			get{ return (int)reportSubType; }

			// Enum.Parse of a decimal string accepts any int: 1 gives PassageCount, while 7 gives
			// an undefined value that ReportSubTypeName shows as "???".
			set { reportSubType = (en_ReportSubType)Enum.Parse(typeof(en_ReportSubType), value.ToString()); }
		}

		/// <summary>
		/// Выводит имя подтипа отчета
		/// </summary>
		public string ReportSubTypeName
		{
			get
			{
				// Unknown and any undefined value fall to the "???" default.
				switch (this.ReportSubType)
				{
					case en_ReportSubType.Normal:
						return CommonLibraryContext.resEvent.ReportSubType_Normal;
					case en_ReportSubType.PassageCount:
						return CommonLibraryContext.resEvent.ReportSubType_PassCount;
					default:
						return "???";
				}
			}
		}
		
		//сериализованная информация о фильтре 
		[
			SetToDBAttribute, GetFromDB
		]
		public string DescriptionXML
		{
			get
			{
				// Serializes the whole table, including the type keys, so deserializing it
				// restores both the keys and the selected ids.
				return SerializedObject.ToSerializedString(filter.ListObjID);
			}
			set
			{
				// An empty string yields an empty table, which drops even the type keys the
				// constructor registered; a non-empty string replaces the table outright.
				if (value != "")
					filter.ListObjID = (Hashtable)SerializedObject.DeserializeFrom(value);
				else
					filter.ListObjID = new Hashtable();
			}
		}
		#endregion properties

		#region override методы

		public override object Clone()
		{
			EventReportTemplate clone = base.Clone() as EventReportTemplate;
			if ( clone == null )
				return clone;

			clone.eventTypeOrSubEventTypeId=eventTypeOrSubEventTypeId;

			//фильтр событий
			clone.filter = new Filter_Event();
			//filter.BeginDateTime и filter.EndDateTime глубоко склонированы в базовом классе
			clone.filter.BeginDateTime = filter.BeginDateTime;
			clone.filter.EndDateTime = filter.EndDateTime;

			// The serialize and deserialize round trip gives the clone its own copies of the id
			// lists.
			if (this.DescriptionXML!="")
				clone.filter.ListObjID=(Hashtable)SerializedObject.DeserializeFrom(this.DescriptionXML);

			clone.ReportSubType = this.ReportSubType;

			return clone;
		}

		public override string GetDifferenceString(DatabaseObject oldObject)
		{
			string ret = base.GetDifferenceString (oldObject);
			
			EventReportTemplate old = oldObject as EventReportTemplate;

			if (old!=null)
			{
				// параметры 

				if ( !this.Filter.Equals(old.Filter) )
					ret += CommonLibraryContext.resEvent.Difference_ExtParams;

				if (this.ReportSubType != old.ReportSubType)
					ret += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_ReportSubType, old.ReportSubTypeName, this.ReportSubTypeName);
				
			}

			return ret;
		}
        
		/// <summary>
		/// Проверка корректности.
		/// </summary>
		public override OperationResult CheckSelf()
		{
			// No extra checks: the result is the base validation (interval and timeout).
			OperationResult operRes = base.CheckSelf ();

			return operRes;
		}
		#endregion конец: override методы
	}
}

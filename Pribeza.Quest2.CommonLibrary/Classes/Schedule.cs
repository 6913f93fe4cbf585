using System;
using System.Collections;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Schedule - элемент списка объектов Schedule
	/// </summary>
	[Serializable]
	public class Schedule : DatabaseObjectWithName
	{
		/// <summary>Счётчик: сколько имеется связей с расписанием</summary>
		public int scheduleLinkCount
		{
			get
			{
				int count=0;
				DatabaseObjectList linkList =model.GetDatabaseObjectList(typeof(Link_ScheduleAndItem));
				foreach(Link_ScheduleAndItem item in linkList) //перебираем связи с расписаниями
				{
					if(item.ScheduleID==this.Id) count++; //если совпал - инкрементируем
				}
				return count; //возвращаем количество совпадений
			}
		}

		/// <summary>
		/// Свойство определяющее является ли объект доступным для операций по редактированию и удалению
		/// </summary>
		public override bool ReadOnly
		{
			get
			{
				return (scheduleLinkCount>0); //readOnly в случае если с расписанием имеются связи
			}
		}
		private int scheduleTypeId = -1;
		/// <summary>
		/// Описание расписания, состоящего из нескольких часовых поясов
		/// </summary>
		protected string description="";

		/// <summary>
		/// Создает коллекцию часовых поясов для расписания
		/// </summary>
		public DatabaseObjectList timeZoneList = new DatabaseObjectList(typeof(TimeZoneQuest));

		/// <summary>
		/// Если расписание всегда действительно, то установить это свойство в true
		/// </summary>
		protected bool allTimeSchedule = false;

		protected int currTimeZoneID = 1;

		/// <summary>
		/// Конструктор
		/// </summary>
		public Schedule(): base(CommonLibraryContext.lsResourse.DefaultValue_Shedule_Name,64)
		{
		}

		/// <summary>
		/// Устанавливает/берет описание расписания
		/// </summary>
		[GetFromDB,SetToDB]
		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}

		/// <summary>
		/// Устанавливает/берет тип (идентификатор типа) из таблицы ScheduleTypeGrid
		/// </summary>
		[GetFromDB,SetToDB]
		public int ScheduleTypeId
		{
			get
			{
				return this.scheduleTypeId;
			}
			set
			{
				this.scheduleTypeId = value;
			}
		}

		/// <summary>
		/// Возвращает описание расписания для грида
		/// </summary>
		public string GridDescription
		{
			get
			{
				if(description=="")
					return null;
				return description;
			}
		}

		/// <summary>
		/// Возвращает label типа расписания для грида
		/// </summary>
		public string ScheduleTypeName
		{
			get
			{
				return getVisibleNameForDialogsByType(typeof(ScheduleType),scheduleTypeId,DatabaseObject.en_VisibleType.ForList);
			}
		}

		public int CurrTimeZoneID
		{
			get
			{				
				return ++currTimeZoneID;
			}
			set
			{
				currTimeZoneID = value;
			}
		}


		/// <summary>
		/// Устанавливает/возвращает часовые пояса расписания
		/// </summary>
		[SetToDB,GetFromDB]
		public string ScheduleParameters
		{
			get
			{				
				if(this.allTimeSchedule == true)
					timeZoneList.Clear();				
				return SerializedObject.ToSerializedString(timeZoneList);
			}
			set
			{
				try
				{
					this.timeZoneList = SerializedObject.DeserializeFrom(value) as DatabaseObjectList;
				}
				catch
				{
					this.timeZoneList = new DatabaseObjectList(typeof(TimeZoneQuest));
				}
				this.AllTimeSchedule = this.timeZoneList.Count == 0;
				//В цикле расписания currTimeZoneID приращивается.
				if(!this.AllTimeSchedule)
				this.currTimeZoneID = ((TimeZoneQuest)this.timeZoneList[this.timeZoneList.Count - 1]).Id;
			}
		}


		/// <summary>
		/// Свойство определяет, является ли расписание всегда действительным
		/// </summary>
		public bool AllTimeSchedule
		{
			get
			{
				return this.timeZoneList.Count==0;
			}
			set
			{
				this. allTimeSchedule = value;                   
			}
		}


		/// <summary>
		/// Метод проверки объекта на корректность введнных данных
		/// </summary>
		/// <returns>Объект класса OperationResult в котором находится информация о проверке</returns>
		public override OperationResult CheckSelf()
		{
			OperationResult baseCheck = base.CheckSelf();
			if(baseCheck==false) return baseCheck;
			if(this.timeZoneList.Count==0 && !allTimeSchedule)
			{
				return new OperationResult(false,CommonLibraryContext.lsResourse.Message_WrongData_Schedule_NotTimeZone);
			}
			foreach(TimeZoneQuest tzq in timeZoneList)
			{
				if(tzq.CheckSelf() == false)
					return tzq.CheckSelf();
			}
			return baseCheck;
		}


		/// <summary>
		/// Метод клонироования объекта
		/// </summary>
		/// <returns>Клон объекта</returns>
		public override object Clone()
		{
			Schedule copy = base.Clone() as Schedule;
			if(copy==null) return copy;
			copy.Description=this.Description;
			copy.AllTimeSchedule = this.AllTimeSchedule;
			copy.CurrTimeZoneID = this.CurrTimeZoneID;

			copy.timeZoneList = new DatabaseObjectList(typeof(TimeZoneQuest));
			copy.timeZoneList = (DatabaseObjectList)SerializedObject.DeserializeFrom(this.ScheduleParameters);

			return copy;
		}
	
		/// <summary>
		/// Возвращает visible name для объектов, определенных пользователем для указанных типов объектов
		/// </summary>
		/// <param name="type">Тип объекта</param>
		/// <param name="id">id объекта</param>
		/// <returns> visible name для объекта</returns>
		public override string getVisibleNameForDialogsByType(Type type, int id, DatabaseObject.en_VisibleType visible)
		{
			string s ="";
			if(type == typeof(ScheduleType) )
			{
				DatabaseObject database = getEntityByType(type,id); 
				if(database != null)
					s = database.ToString();
			}
			else
				s = base.getVisibleNameForDialogsByType(type,id,visible);
			return s;
		}

		/// <summary>
		/// Возвращает строку описания различий между данными объектами
		/// </summary>
		/// <param name="oldObject">Объект с которым идёт сравнение</param>
		/// <returns>Строка с описанием различий</returns>
		public override string GetDifferenceString(DatabaseObject oldObject)
		{
			string s=base.GetDifferenceString(oldObject);

			Schedule old=oldObject as Schedule;
			if(old!=null)
			{
				if(this.Description!=old.Description)
				{
					s+=CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Description,old.Description,this.Description);
				}

				if(this.allTimeSchedule != old.allTimeSchedule)
				{
					s+=CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_AllTime,old.allTimeSchedule.ToString(),this.allTimeSchedule.ToString());
				}

				if(!this.allTimeSchedule && !old.allTimeSchedule)
				{
		
					DatabaseObjectList ltz = this.timeZoneList;
					DatabaseObjectList lOldTz = old.timeZoneList;

					if (ltz.Count > lOldTz.Count)
					{
						s+=CommonLibraryContext.resEvent.Difference_Schedule_AddTimeZone;
					}
					else if(ltz.Count < lOldTz.Count) 
					{
						s += CommonLibraryContext.resEvent.Difference_Schedule_DelTimeZone;
					}
					else if(ltz.Count == lOldTz.Count)
					{
						for(int i = 0;i<ltz.Count;i++)
						{
							TimeZoneQuest tz    = ltz[i] as TimeZoneQuest;
							TimeZoneQuest tzOld = lOldTz[i] as TimeZoneQuest;

							if(tz.GetDifferenceString(tzOld) == "Yes")
							{
								s+=CommonLibraryContext.resEvent.Difference_Schedule_ChangeTimeZone;
								break;
							}
						}
					}
				}
			}
			return s;
		}
		public override void ChangePost(DatabaseObject obj) 
		{
			Schedule schedule = obj as Schedule;
			if(schedule == null)
			{
				Quest2Logger.Write("Schedule.ChangePost sch == null",LogEventCategory.Errors);
				return;
			}
			if(ScheduleParameters != schedule.ScheduleParameters)
			{
				ArrayList itemList = new ArrayList();
				DatabaseObjectList odbGroup = model.GetDatabaseObjectList(typeof(AccessRight));
				foreach(AccessRight group in odbGroup) 
				{
					//проверяем чтобы доступы не ссылались на неопределенные классы.
					if(group != null) 
					{
						DatabaseObjectList odbItemsRight = group.Link_ScheduleAndItemList;
						foreach(Link_ScheduleAndItem litem in odbItemsRight) 
						{
							if(litem != null && (litem.ScheduleID == ID) && itemList.IndexOf(litem.ItemID) == -1) 
							{
								itemList.Add(litem.ItemID);
							}
						}
					}
				}

				foreach(int id in itemList) 
				{
					Event eve = new Event(EventTypeEnum.NeedLoad,SubEventTypeEnum.NotDefined,model);
					eve.SetEntity(Classes.Event.en_EntityType.Item,id);
					model.TreatEvent(eve);
				}
			}
		}

	}
}

using System;
using System.Reflection;
using System.Xml;
using System.IO;

using Pribeza.Quest2.CommonLibrary;

namespace Pribeza.Quest2.CommonLibrary.Classes {
	[Serializable]
	public abstract class DatabaseObject : IComparable, ICloneable {
	
		protected int  id = -1;
		
		protected bool readOnly = false; //set true -- all fields of object is disable
		[NonSerialized]
		protected ModelBase model = null; //for conversion field id to field name

		private Event eventAction = null;
		private HandlerEvents handlerEvents = null;

		public enum en_VisibleType {
			ForList,
			ForComboBox,
			ForEvent
		} //end of enum en_VisibleType

		#region constructors
		protected DatabaseObject() {
			this.handlerEvents = new HandlerEvents(this);
		}

		public DatabaseObject(ModelBase model) : this() {
			this.model = model;
		}
		#endregion


		[GetFromDB]
		[SetToDB]
		[ReturnFromDB]
		[TableColumn]
		[TablePrimaryKey]
		public int Id {
			get { return id; }
			set { id = value; }
		} //end of Id

		public int ID {
			get { return id; }
			set { id = value; }
		} //end of ID

		public virtual bool ReadOnly {
			get { return readOnly; }
			set { readOnly = value; }
		} //end of ReadOnly

		[SetToDB]
		public string Event {
			get { 
				if ( this.eventAction == null ) { return ""; }
				return eventAction.ToXmlString(); 
			}
		} //end of Event

		public virtual ModelBase Model {
			set { model = value; }
			get { return model; }
		} //end of Model

		public virtual bool CanAdd {
			get { return true; }
		}
		public virtual bool CanPrint {
			get { return false; }
		}
		public virtual bool VisiblePrint {
			get { return false; }
		}
		public virtual bool CanRemove {
			get { return !ReadOnly; }
		}

		protected Event EventAction {
			get { 
				if ( eventAction == null ) { 
					eventAction = new Event();
					eventAction.model = this.model;
					
				}
				return eventAction; 
			}
		} //end of EventAction

		protected virtual bool ShouldITreatEvent(Event ev) {
			return (this.EntityTypeMy == ev.EntityType && this.ID == ev.MyDatabaseObjectID);
		} //end of ShouldITreatEvent

		#region интерфейс обработки станартных событий (в дочернем классе можно их заменить) используется для результата обработки события
		public class TreatEventResult {
			public bool treated = false;
			public bool journal = false;
		} //end of class TreatEventResult
		#endregion

		
		public string ToXmlString() {
			Type thisType = this.GetType();
			string xmlString = "";
			
			using ( MemoryStream memStream = new MemoryStream()) {
				XmlTextWriter myXml = new XmlTextWriter(memStream, null);
				myXml.WriteStartElement("Root");
				myXml.WriteStartElement(thisType.Name + "List");
				myXml.WriteStartElement(thisType.Name);
				SetToXMLAttribute setToXMLAttr;
			
				PropertyInfo[] pis = thisType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				foreach (PropertyInfo pi in pis) {
					setToXMLAttr = (SetToXMLAttribute)Attribute.GetCustomAttribute(pi, typeof(SetToXMLAttribute));
					if ( setToXMLAttr != null ) {
						object valueObj = pi.GetValue(this, null);
						Type valueType = valueObj.GetType();
						string val = "";
					
						if ( valueType == typeof(System.DateTime) ) {
							val = ((DateTime)valueObj).ToString("dd.MM.yyyy HH:mm:ss");
						} else if ( valueType.IsEnum ) {
							val = ((int)valueObj).ToString();
						} else {
							val = valueObj.ToString();
						}
					
						myXml.WriteAttributeString(pi.Name, val );
					}
				} // end of foreach(PropertyInfo pi
				myXml.WriteEndElement();
				myXml.WriteEndElement();
				myXml.WriteEndElement();
				myXml.Flush();
				memStream.Flush();
				StreamReader reader = new StreamReader(memStream);
				memStream.Position = 0;
				xmlString = reader.ReadToEnd();
				myXml.Close();
			} // end of using(MemoryStream)
			return xmlString;
		} //end of ToXMLString()

		private void SetEventEntireID() {
			Type thisType = this.GetType();

			if ( thisType == typeof(Key) ) {
				this.EventAction.KeyId = this.Id;
				return;
			}
			if ( thisType == typeof(Role) ) {
				this.EventAction.RoleId = this.Id;
				return;
			}
			if ( thisType == typeof(Department) ) {
				this.EventAction.DepartmentId = this.Id;
				return;
			}
			if ( thisType == typeof(Post) ) {
				this.EventAction.PostId = this.Id;
				return;
			}
			if ( thisType == typeof(User) ) {
				this.EventAction.UserId = this.Id;
				return;
			}
			if ( thisType == typeof(Schedule) ) {
				this.EventAction.ScheduleId = this.Id;
				return;
			}
			if ( thisType == typeof(BaseWorkSchedule) ) {
				this.EventAction.BaseWorkScheduleId = this.Id;
				return;
			}
			if ( thisType == typeof(Operator) ) {
				this.EventAction.OperatorEntId = this.Id;
				return;
			}
			if ( thisType.IsSubclassOf(typeof(Device)) ) {
				this.EventAction.DeviceId = this.Id;
				return;
			}
			if ( thisType == typeof(WorkSchedule) ) {
				this.EventAction.WorkScheduleId = this.Id;
				return;
			}
			if ( thisType == typeof(WorkTimeDoorGroup) ) {
				this.EventAction.WorkTimeDoorGroupId = this.Id;
				return;
			}
			if ( thisType == typeof(AccessRight) ) {
				this.EventAction.AccessRightId = this.Id;
				return;
			}
			if ( thisType == typeof(DeviceServer) ) {
				this.EventAction.DeviceServerId = this.Id;
				return;
			}
			if ( thisType == typeof(BusinessLogicalServer) ) {
				this.EventAction.BusinessLogicalServerId = this.Id;
				return;
			}
			if ( thisType == typeof(DeviceManagerServer) ) {
				this.EventAction.DeviceManagerServerId = this.Id;
				return;
			}
			if ( thisType == typeof(Calendar) ) {
				this.EventAction.CalendarId = this.Id;
				return;
			}
			if ( thisType == typeof(EventReportTemplate) ) {
				this.EventAction.EventReportTemplateId = this.Id;
				return;
			}
			if ( thisType == typeof(WorkTimeReportTemplate) ) {
				this.EventAction.WorkTimeReportTemplateId = this.Id;
				return;
			}
			if ( thisType == typeof(Absence) ) {
				this.EventAction.AbsenceId = this.Id;
				return;
			}
			if ( thisType == typeof(SecurityPolicy) ) {
				this.EventAction.SecurityPolicyId = this.Id;
				return;
			}
			if ( thisType == typeof(AbsenceType) ) {
				this.EventAction.AbsenceTypeId = this.Id;
				return;
			}
			if ( thisType == typeof(Badge) ) {
				this.EventAction.BadgeId = this.Id;
				return;
			}
			if ( thisType == typeof(Firm) ) {
				this.EventAction.FirmId = this.Id;
				return;
			}
			if ( thisType == typeof(Car) ) {
				this.EventAction.CarId = this.Id;
				return;
			}
			if ( thisType.IsSubclassOf(typeof(Item)) ) {
				this.EventAction.ItemId = this.Id;
				return;
			}
			if ( thisType == typeof(QuestConfig) ) {
				this.EventAction.DeviceServerId = this.Id;
				this.EventAction.SetEntity(CommonLibrary.Classes.Event.en_EntityType.DeviceServer, this.Id);
				return;
			}
			if ( thisType == typeof(PassageWindow) ) {
				this.EventAction.PassageWindowId = this.Id;
				return;
			}
			if ( thisType == typeof(AccessPointGroup_APB) ) {
				this.EventAction.AccessPointGroup_APBId = this.Id;
				return;
			}
		} //end of SetEventEntireID

		#region virtual functions
		public void PrepareForSendToBD(ObjectOperation objOper) {
			PrepareForSendToBD(objOper, -1, -1);
		}

		public virtual void PrepareForSendToBD(ObjectOperation objOper, int operatorId, int extSystemTypeID) {
			SetEventEntireID();
			DatabaseObjectType thisType = this.GetDatabaseObjectType();
			SubEventTypeEnum subEvent = (SubEventTypeEnum)Enum.Parse(typeof(SubEventTypeEnum), thisType.ToString());
			
			EventTypeEnum mainEvent = EventTypeEnum.Test;
			
			switch (objOper) {
				case ObjectOperation.Add:
					mainEvent = EventTypeEnum.OperatorActionAdd;
					EventAction.Description = "";
					break;
				case ObjectOperation.Change:
					mainEvent = EventTypeEnum.OperatorActionChange;
					EventAction.Description = (this.model == null)?"":this.GetDifferenceString(this.model.GetDatabaseObjectByID(this.GetType(), this.id));
					break;
				case ObjectOperation.Remove:
					mainEvent = EventTypeEnum.OperatorActionRemove;
					EventAction.Description = "";
					break;
				default:
					EventAction.Description = "";
					break;
			} // end of switch
			EventAction.SetEventTypeAndSubEventType( mainEvent, subEvent);
			EventAction.OperatorId = operatorId;
			EventAction.ExtSystemTypeID = extSystemTypeID;
			EventAction.Time = System.DateTime.Now;
		} //end of PrepareForSendToBD()

		public virtual OperationResult CheckSelf() {
			OperationResult res;
			DatabaseObject oldObj = getEntityByType(this.GetType(), this.id);
			if (	oldObj != null	&& this.GetDifferenceString(oldObj) == ""	)		{
				res = new OperationResult(true, CommonLibraryContext.lsResourse.Message_WrongData_NoDifference(this.ToString()));
			}
			else {
				res = new OperationResult(true);
			}
			return res;
		} //end of CheckSelf

		public virtual string GetDifferenceString(DatabaseObject oldObject) {
			string resultStr = "";
			if (oldObject != null) {
				if ( oldObject.GetType() != this.GetType()	) {
					Quest2Logger.Write("Try to compare DatabaseObjects of different types: this.GetType()=" + this.GetType().Name +								" oldObject.GetType()=" +oldObject.GetType().Name, LogEventCategory.Errors	);
				}
				if ( oldObject.id != this.id && this.id != -1	) {
					Quest2Logger.Write("Try to compare DatabaseObjects with different ID: this.id=" + this.id.ToString() +								" oldObject.id=" + oldObject.id.ToString(), LogEventCategory.Errors);
				}
			}
			return resultStr;
		} //end of GetDifferenceString

		public virtual void ChangePre(DatabaseObject obj) {}
				
		public virtual void ChangePost(DatabaseObject obj) {}

		public virtual void AddPost() {}
				
		public virtual void DelPre() {}

		public virtual string GetDescriptionString() {
			string resultStr = "";
			
			return resultStr;
		} //end of GetDescriptionString()

		#endregion

		protected DatabaseObject getEntityByType(Type type, int id) {
			DatabaseObject thisObj = null;
			
			if (model != null) {
				thisObj = model.GetDatabaseObjectByID(type, id);
			} else {
				Quest2Logger.Write(this.GetType().Name + ".model == null!!! object has not been initialized", LogEventCategory.Trace);
			}
			
			return thisObj;
		} //end of getEntityByType

		protected string getNameByType(Type type, int id) {
			string thisEntityName = null;
			
			DatabaseObjectWithName thisObj = getEntityByType(type, id) as DatabaseObjectWithName;
			if (thisObj != null) {
				if (thisObj.Name != "") {
					thisEntityName = thisObj.Name;
				}
			}			
			return thisEntityName;
		} //end of getName

		public virtual string getVisibleNameForDialogsByType(en_VisibleType visible) {
			string visibleName = null;
			
			DatabaseObjectWithName temp_this = this as DatabaseObjectWithName;
			if (temp_this != null) {
				visibleName = temp_this.Name;
			}
			
			if (visibleName == null) {
				visibleName = this.ToString();
			}
			
			return visibleName;
		} //end of getVisibleNameForDialogsByType

		public virtual string getVisibleNameForDialogsByType(Type type, int id, en_VisibleType visible) {
			string visibleName = null;
			
			if (this.model != null) {
				visibleName = getNameByType(type, id);
				
				if (visibleName == null) {
					DatabaseObject tempObj = this.model.GetDatabaseObjectByID(type, id);
					if (tempObj != null) {
						visibleName = tempObj.ToString();
					}
				}
			} else {
				Quest2Logger.Write(this.GetType().Name + ".model == null!!! object hasn't been initialized", LogEventCategory.Trace);
			}
			if (visibleName == "") { visibleName = null; }
			
			return visibleName;
		} //end of getVisibleNameForDialogsByType

		#region implementation of IComparable
		public virtual int CompareTo(object obj) {
			DatabaseObject dbo = obj as DatabaseObject;
			if (dbo == null) {
				throw new ArgumentException("DatabaseObject.CompareTo(object obj): (obj as DatabaseObject) is null");
			}
			return id.CompareTo(dbo.id);
		} //end of CompareTo
		#endregion

		#region ICloneable Members
		public virtual object Clone() {
			return  MemberwiseClone();
		}
		#endregion

		public DatabaseObjectType GetDatabaseObjectType() {
			DatabaseObjectType thisDatabaseObjectType = DatabaseObjectType.Unknown;
			
			try {
				thisDatabaseObjectType = (DatabaseObjectType)Enum.Parse(typeof(DatabaseObjectType), this.GetType().Name);
				} 
			catch (ArgumentException) {
			}
			return thisDatabaseObjectType;
		} //end of getDatabaseObjectType

		#region работа с событиями, поступающими с модели
		protected HandlerEvents HandlerEventsMy {
			get { return handlerEvents; }
			set { handlerEvents = value; }
		} //end of HandlerEventsMy

		/// <summary>
		/// работа с событиями, поступающими с модели
		/// </summary>
		public virtual OperationResult TreatEvent(Event ev, TreatEventResult result) {
			if ( !ShouldITreatEvent(ev) ) { 
				result.treated = false;
				return new OperationResult(OperationResultType.IShouldntTreatThatEvent);
			}
			HandlerEventsMy.TreatEvent(ev, result); 
			return new OperationResult(true);
		} //end of TreatEvent

		public Event.en_EntityType EntityTypeMy {
			get { 
				if ( this is DeviceServer ) { return CommonLibrary.Classes.Event.en_EntityType.DeviceServer; }
				if ( this is Item ) { return CommonLibrary.Classes.Event.en_EntityType.Item; }
				if ( this is BusinessLogicalServer ) { return CommonLibrary.Classes.Event.en_EntityType.SBL; }
				if ( this is User ) { return CommonLibrary.Classes.Event.en_EntityType.User; }
				if ( this is Key ) { return CommonLibrary.Classes.Event.en_EntityType.Key; }
				return CommonLibrary.Classes.Event.en_EntityType.Unknown;
			}
		} //end of EntityTypeMy
		#endregion
	} //end of class DatabaseObject

} //end of namespace Pribeza.Quest2.CommonLibrary.Classes

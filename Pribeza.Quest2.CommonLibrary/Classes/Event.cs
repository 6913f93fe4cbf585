/*
 * Represents one access event: a timestamp, a link to an event type/subtype pair, and a set of
 * optional object ids that tie the event to servers, devices, keys, users and configuration
 * objects, with -1 meaning no object. An entity type chooses which of those ids names the event's
 * own subject. SetEntity stores that id and copies related ids from the resolved object, and
 * GetMyDatabaseObject resolves the subject back through the model. Most display properties are
 * looked up in the attached model on each read rather than stored. A few storage slots are shared
 * by several views: Integer_01 backs order type, config error type and key type, String_01 backs
 * both host name and raw key code, and the additional payload is serialized into Parameters_XML.
 * GetSourceName, GetDescription and DescriptionForList each start from generic text and then, for
 * specific event types, replace it with something more targeted.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections;
using System.IO.Ports;
using System.Resources;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;

using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;
using Pribeza.Quest2.CommonLibrary.Interface;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
    [Serializable]
    public class Event : DatabaseObject
    {
        /// <summary>
        /// Free-form payload whose runtime type depends on the event. DescriptionForList reads it
        /// as PortsData_Description for Config/PortsInfo, as ItemsData_Quest_Description for
        /// Config/ItemsInfo and as StateTaken_Description for State/Taken. Parameters_XML turns it
        /// into text and back.
        /// </summary>
        protected object additional = null;

        /// <summary>
        /// Holds the id of a Link_EventTypeAndSubEventType row rather than the two enum values.
        /// EventType, SubEventType, their ids and their names are all derived from it through the
        /// model. It stays -1 until SetEventTypeAndSubEventType finds a matching link.
        /// </summary>
        int eventTypeAndSubEventTypeLinkId = -1;
        /// <summary>
        /// Id fields start at -1, which is the value the code tests for to mean no object;
        /// GetSourceName, GetDescription and KeyCode compare against it. OperatorId is the acting
        /// operator and is overwritten by PrepareForSendToBD. OperatorEntId is the operator that an
        /// operator action was applied to, which is why GetObjectIDForObjectOperation reads it for
        /// the Operator subtype.
        /// </summary>
        int operatorId = -1;
        int deviceServerId = -1;
        int businessLogicalServerId = -1;
        int deviceId = -1;
        int deviceManagerServerId = -1;
        int itemId = -1;
        /// <summary>
        /// Shared slot read and written by both HostName and KeyCode, so setting one changes what
        /// the other returns.
        /// </summary>
        string string_01 = "";
        string description = "";
        int operatorEntId = -1;

        int accessRightId = -1;
        int postId = -1;
        int roleId = -1;
        int baseWorkScheduleId = -1;
        int calendarId = -1;
        int departmentId = -1;
        int keyId = -1;
        int scheduleId = -1;
        int userId = -1;
        int workScheduleId = -1;
        int workTimeDoorGroupId = -1;
        int absenceTypeId = -1;
        int absenceId = -1;

        int eventReportTemplateId = -1;
        int workTimeReportTemplateId = -1;
        int securityPolicyId = -1;

        int accessPointGroup_APBId = -1;

        int badgeId = -1;
        int firmId = -1;

        /// <summary>
        /// Selects which id field names this event's subject. MyDatabaseObjectID,
        /// GetMyDatabaseObject, SetEntityID, SetFieldsByEntity and several source and description
        /// branches all switch on it.
        /// </summary>
        en_EntityType entityType = en_EntityType.Unknown;
        /// <summary>
        /// Every constructor sets this to the local DateTime.Now. GridDate, GridTime and Date are
        /// derived from it.
        /// </summary>
        DateTime time;
        /// <summary>
        /// Generic numeric slot reused by OrderType, ConfigErrorType and KeyTypeEnum; which meaning
        /// applies depends on the event type. SetFieldsByEntity writes a key type into it for key
        /// subjects.
        /// </summary>
        int integer_01 = -1;
        /// <summary>
        /// Backs OrderDoneErrorType, which DescriptionForList passes to the subject's state object
        /// for failed CommandDone events.
        /// </summary>
        int integer_02 = -1;
        int passageWindowId = -1;

        /// <summary>
        /// Starts at -1, which equals en_ExtSystemType.Unknown, so ExtSystemName stays empty until
        /// a system is assigned.
        /// </summary>
        int extSystemTypeID = -1;

        int car_id = -1;

        /// <summary>
        /// Connection used only by GetUserPhoto. Its property carries none of the DB or XML
        /// attributes, and Clone copies the same reference into the copy.
        /// </summary>
        ILogicServerForWorkStation logicServerConnection;

        [SetToDB()]
        [GetFromDB()]
        [SetToXML()]
        public int ExtSystemTypeID
        {
            get { return extSystemTypeID; }
            set { extSystemTypeID = value; }
        }

        [GetFromDB()]
        [SetToXML()]
        public int CarId
        {
            get { return car_id; }
            set { car_id = value; }
        }

        [SetToDB()]
        [GetFromDB()]
        protected int Integer_01
        {
            get { return integer_01; }
            set { integer_01 = value; }
        }

        [GetFromDB()]
        [SetToDB()]
        protected int Integer_02
        {
            get { return integer_02; }
            set { integer_02 = value; }
        }

        [GetFromDB()]
        [SetToXML()]
        [SetToDB()]
        protected int EntityTypeID
        {
            // Exposes the enum as an int for the attributed storage path. The setter casts any
            // integer without a range check, so an unknown number becomes an entity type that
            // falls to the default branch of every entity switch in this class.
            get { return (int)entityType; }
            set { entityType = (en_EntityType)value; }
        }
        public en_EntityType EntityType
        {
            get { return entityType; }
            set { entityType = value; }
        }

        [GetFromDB()]
        [SetToXML()]
        [SetToDB()]
        public int EventTypeAndSubEventTypeLinkId
        {
            get { return eventTypeAndSubEventTypeLinkId; }
            set { eventTypeAndSubEventTypeLinkId = value; }
        }
        /// <summary>
        /// Resolved from the model on each read, so it follows later changes to
        /// eventTypeAndSubEventTypeLinkId. It returns null when there is no model or when the
        /// lookup does not give a link object.
        /// </summary>
        public Link_EventTypeAndSubEventType EventTypeAndSubEventTypeLink
        {
            get { return model != null ? (model.GetDatabaseObjectByID(typeof(Link_EventTypeAndSubEventType), eventTypeAndSubEventTypeLinkId) as Link_EventTypeAndSubEventType) : null; }
        }

        [GetFromDB()]
        [SetToXML()]
        public int SecurityPolicyId
        {
            get { return securityPolicyId; }
            set { securityPolicyId = value; }
        }

        [SetToXML()]
        [GetFromDB()]
        [SetToDB()]
        public int DeviceServerId
        {
            get { return deviceServerId; }
            set { deviceServerId = value; }
        }
        [SetToXML()]
        [SetToDB()]
        [GetFromDB()]
        public DateTime Time
        {
            get { return this.time; }
            set { this.time = value; }
        }
        [SetToDB()]
        [GetFromDB()]
        [SetToXML()]
        public int UserId
        {
            get { return userId; }
            set { userId = value; }
        }
        [GetFromDB()]
        [SetToXML()]
        [SetToDB()]
        public int ItemId
        {
            get { return itemId; }
            set { itemId = value; }
        }
        [SetToDB()]
        [SetToXML()]
        [GetFromDB()]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        [GetFromDB()]
        [SetToDB()]
        [SetToXML()]
        protected string String_01
        {
            get { return string_01; }
            set { string_01 = value; }
        }
        [GetFromDB()]
        [SetToDB()]
        [SetToXML()]
        public int OperatorId
        {
            get { return operatorId; }
            set { operatorId = value; }
        }
        [SetToXML()]
        [GetFromDB()]
        public int OperatorEntId
        {
            get { return operatorEntId; }
            set { operatorEntId = value; }
        }
        [GetFromDB()]
        [SetToXML()]
        [SetToDB()]
        public int BusinessLogicalServerId
        {
            get { return businessLogicalServerId; }
            set { businessLogicalServerId = value; }
        }
        [SetToXML()]
        [SetToDB()]
        [GetFromDB()]
        public int DeviceId
        {
            get { return deviceId; }
            set { deviceId = value; }
        }
        [SetToXML()]
        [GetFromDB()]
        public int DeviceManagerServerId
        {
            get { return deviceManagerServerId; }
            set { deviceManagerServerId = value; }
        }
        [SetToXML()]
        [GetFromDB()]
        public int BadgeId
        {
            get { return badgeId; }
            set { badgeId = value; }
        }
        [SetToXML()]
        [GetFromDB()]
        public int FirmId
        {
            get { return firmId; }
            set { firmId = value; }
        }
        [SetToXML()]
        [GetFromDB()]
        public int AccessRightId
        {
            get { return accessRightId; }
            set { accessRightId = value; }
        }
        [SetToXML()]
        [GetFromDB()]
        public int PostId
        {
            get { return postId; }
            set { postId = value; }
        }
        [SetToXML()]
        [GetFromDB()]
        public int RoleId
        {
            get { return roleId; }
            set { roleId = value; }
        }
        [SetToXML()]
        [GetFromDB()]
        public int BaseWorkScheduleId
        {
            get { return baseWorkScheduleId; }
            set { baseWorkScheduleId = value; }
        }
        [SetToXML()]
        [GetFromDB()]
        public int CalendarId
        {
            get { return calendarId; }
            set { calendarId = value; }
        }
        [SetToXML()]
        [GetFromDB()]
        public int DepartmentId
        {
            get { return departmentId; }
            set { departmentId = value; }
        }
        [GetFromDB()]
        [SetToXML()]
        [SetToDB()]
        public int KeyId
        {
            get { return keyId; }
            set { keyId = value; }
        }
        [GetFromDB()]
        [SetToXML()]
        public int ScheduleId
        {
            get { return scheduleId; }
            set { scheduleId = value; }
        }
        [GetFromDB()]
        [SetToXML()]
        public int WorkScheduleId
        {
            get { return workScheduleId; }
            set { workScheduleId = value; }
        }
        [SetToXML()]
        [GetFromDB()]
        public int AbsenceTypeId
        {
            get { return absenceTypeId; }
            set { absenceTypeId = value; }
        }
        [GetFromDB()]
        [SetToXML()]
        public int AbsenceId
        {
            get { return absenceId; }
            set { absenceId = value; }
        }
        [GetFromDB()]
        [SetToXML()]
        public int EventReportTemplateId
        {
            get { return eventReportTemplateId; }
            set { eventReportTemplateId = value; }
        }
        [SetToXML()]
        [GetFromDB()]
        public int WorkTimeReportTemplateId
        {
            get { return workTimeReportTemplateId; }
            set { workTimeReportTemplateId = value; }
        }
        [GetFromDB()]
        [SetToXML()]
        public int WorkTimeDoorGroupId
        {
            get { return workTimeDoorGroupId; }
            set { workTimeDoorGroupId = value; }
        }
        [SetToXML()]
        [GetFromDB()]
        public int AccessPointGroup_APBId
        {
            get { return accessPointGroup_APBId; }
            set { accessPointGroup_APBId = value; }
        }
        [GetFromDB()]
        [SetToDB()]
        protected string Parameters_XML
        {
            // A null payload round-trips as an empty string. The getter writes an empty string for
            // null, and the setter turns an empty string back into null instead of deserializing
            // it.
            get { return additional != null ? SerializedObject.ToSerializedString(additional) : ""; }
            set { additional = (value == "") ? null : SerializedObject.DeserializeFrom(value); }
        }
        [SetToXML()]
        [GetFromDB()]
        public int PassageWindowId
        {
            get { return passageWindowId; }
            set { passageWindowId = value; }
        }

        public en_ExtSystemType ExtSystemType
        {
            get
            {
                // The cast does not check the value, so an id with no matching member still yields
                // an en_ExtSystemType holding that number.
                return (en_ExtSystemType)ExtSystemTypeID;
            }
            set
            {
                ExtSystemTypeID = (int)value;
            }
        }

        public string HostName
        {
            // Uses the same String_01 slot as KeyCode. DescriptionForList reads it for the
            // OperatorAction and ExtSystemAction texts.
            get { return String_01; }
            set { String_01 = value; }
        }

        public string KeyCode
        {
            // When a key id is set, the code comes from the resolved Key (empty if the key does
            // not resolve) and String_01 is ignored. Only events with KeyId -1 read the raw code
            // stored in String_01. Example: KeyId 15 whose key has code A1 gives A1, and KeyId -1
            // with String_01 holding A1 also gives A1.
            get { return KeyId != -1 ? (key != null ? key.KeyCode : "") : String_01; }
            // Assign KeyId before KeyCode. If a key id is already set, the value is discarded and
            // String_01 is cleared, which also clears HostName.
            set { String_01 = KeyId == -1 ? value : ""; }
        }

        public Order.en_Type OrderType
        {
            // OrderType, ConfigErrorType and KeyTypeEnum are three views of Integer_01. Writing
            // any one of them overwrites the others, so only one is meaningful per event.
            get { return (Order.en_Type)Integer_01; }
            set { Integer_01 = (int)value; }
        }
        public int ConfigErrorType
        {
            get { return Integer_01; }
            set { Integer_01 = value; }
        }
        public int OrderDoneErrorType
        {
            // Second numeric slot, used only as the CommandDone error code.
            get { return Integer_02; }
            set { Integer_02 = value; }
        }
        public KeyType.en_Type KeyTypeEnum
        {
            get { return (KeyType.en_Type)Integer_01; }
            set { Integer_01 = (int)value; }
        }

        /// <summary>
        /// Setting this replaces the payload that Parameters_XML serializes, and its type decides
        /// which DescriptionForList branch can use it.
        /// </summary>
        public object Additional
        {
            get { return additional; }
            set { additional = value; }
        }

        public DateTime GridDate
        {
            // Same value as Date; both drop the time of day from the stored timestamp.
            get { return time.Date; }
        }
        public TimeSpan GridTime
        {
            // Subtracts the millisecond part from the time of day, so 14:05:07.350 becomes
            // 14:05:07.
            get { return time.TimeOfDay - new TimeSpan(0, 0, 0, 0, time.Millisecond); }
        }

        public Event()
            : base()
        {
            // Stamps the event with the local time at construction.
            time = DateTime.Now;
        }
        public Event(ModelBase model)
            : base(model)
        {
            time = DateTime.Now;
        }
        public Event(EventTypeEnum eventType, SubEventTypeEnum subEventType, ModelBase model)
            : base(model)
        {
            time = DateTime.Now;
            // Runs after base(model), because the link lookup reads the model's list of
            // type/subtype links.
            SetEventTypeAndSubEventType(eventType, subEventType);
        }
        public bool SetEventTypeAndSubEventType(EventTypeEnum eventType, SubEventTypeEnum subEventType)
        {
            // Cleared before anything else, so a call that finds no match, or has no model, leaves
            // the event with no type link rather than the previous one.
            eventTypeAndSubEventTypeLinkId = -1;
            // Returns false only when there is no model. A model without a matching link still
            // returns true with the id left at -1, so the result does not tell whether a link was
            // found.
            if (model == null) return false;
            DatabaseObjectList dbobjectlist = model.GetDatabaseObjectList(typeof(Link_EventTypeAndSubEventType));
            if (dbobjectlist != null)
            {
                foreach (Link_EventTypeAndSubEventType link in dbobjectlist)
                {
                    // The first link whose event and subtype ids both equal the enum values wins.
                    // For example, an event type with value 3 and subtype 7 selects the first link
                    // with EventTypeId 3 and SubEventTypeId 7; null entries in the list are
                    // skipped.
                    if (link != null && link.EventTypeId == (int)eventType && link.SubEventTypeId == (int)subEventType)
                    {
                        eventTypeAndSubEventTypeLinkId = link.Id;
                        break;

                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Both casts go through the link ids. With no resolved link they yield the enum holding
        /// -1, which falls to the default branch of every event-type switch in this class.
        /// </summary>
        public EventTypeEnum EventType { get { return (EventTypeEnum)(EventTypeId); } }
        public SubEventTypeEnum SubEventType { get { return (SubEventTypeEnum)(SubEventTypeId); } }
        /// <summary>
        /// Resolves the type and subtype rows by the ids taken from the link, not by the enum
        /// values.
        /// </summary>
        public EventType EventTypeRet { get { return getEntityByType(typeof(EventType), EventTypeId) as EventType; } }
        public SubEventType SubEventTypeRet { get { return getEntityByType(typeof(SubEventType), SubEventTypeId) as SubEventType; } }
        /// <summary>
        /// Resolved as AccessPointBase, while ItemName and GetMyDatabaseObject use Item for the
        /// same itemId.
        /// </summary>
        public AccessPointBase Item { get { return getEntityByType(typeof(AccessPointBase), itemId) as AccessPointBase; } }


        public override string ToString()
        {
            // Builds a Russian-language summary with the id, time, type-link id and device server
            // id.
            string descr = "Событие: ID=" + id + "; время=" + time + "; связь тип-подтип=" + eventTypeAndSubEventTypeLinkId + "; СУ=" + deviceServerId;
            return descr;
        }
        public int EventTypeId 
        {
            get 
            {
                // -1 here means no resolved link. EventType, EventTypeRet and EventTypeName all
                // inherit that value.
                Link_EventTypeAndSubEventType link = EventTypeAndSubEventTypeLink;
                if (link == null) return -1;
                return link.EventTypeId; 
            }
        }
        public int SubEventTypeId { get 
        {
            Link_EventTypeAndSubEventType link = EventTypeAndSubEventTypeLink;
            if (link == null) return -1;
            return link.SubEventTypeId; 
        } }
        /// <summary>
        /// Name of the event type resolved through the link, used by GetEventName as the first part
        /// of EventName.
        /// </summary>
        public string EventTypeName { get { return getVisibleNameForDialogsByType(typeof(EventType), EventTypeId, en_VisibleType.ForList); } }
        public string KindName
        {
            get
            {
                Link_EventTypeAndSubEventType link = EventTypeAndSubEventTypeLink;
                // Text of the link itself rather than of the type or subtype. DescriptionForES
                // puts it first.
                return link!= null? link.ToString():"";
            }
        }
        public string SubEventTypeName { get { return getVisibleNameForDialogsByType(typeof(SubEventType), SubEventTypeId, en_VisibleType.ForList); } }
        /// <summary>
        /// OperatorName is the acting operator; OperatorEntName below names the operator that was
        /// acted on.
        /// </summary>
        public string OperatorName { get { return getVisibleNameForDialogsByType(typeof(Operator), operatorId, en_VisibleType.ForList); } }
        public string ExtSystemName 
        {
            get
            {
                // Only LanviTo has a display name. Unknown and any other value give an empty
                // string, which the OperatorAction source text then trims away.
                switch (ExtSystemTypeID)
                {
                    case (int)en_ExtSystemType.LanviTo: return "Lanvito";
                    default: return "";
                }
            }
        }
        public string OperatorEntName { get { return getVisibleNameForDialogsByType(typeof(Operator), operatorEntId, en_VisibleType.ForList); } }
        /// <summary>
        /// The *Name properties pass the type and stored id to the inherited name lookups, so each
        /// read queries the model again.
        /// </summary>
        public string DeviceServerName { get { return getNameByType(typeof(DeviceServer), deviceServerId); } }
        public string SecurityPolicyName { get { return getNameByType(typeof(SecurityPolicy), SecurityPolicyId); } }
        public string BusinessLogicalServerName { get { return getNameByType(typeof(BusinessLogicalServer), businessLogicalServerId); } }
        public string DeviceName { get { return getNameByType(typeof(Device), deviceId); } }
        public string DeviceManagerServerName { get { return getNameByType(typeof(DeviceManagerServer), deviceManagerServerId); } }
        public string ItemName { get { return getNameByType(typeof(Item), itemId); } }
        public string AccessRightName { get { return getNameByType(typeof(AccessRight), accessRightId); } }
        public string BadgeName { get { return getNameByType(typeof(Badge), badgeId); } }
        public string FirmName { get { return getNameByType(typeof(Firm), firmId); } }
        public string CarNumber { get { return getVisibleNameForDialogsByType(typeof(Car), car_id, en_VisibleType.ForList); } }
        public string PostName { get { return getNameByType(typeof(Post), PostId); } }
        public string RoleName { get { return getNameByType(typeof(Role), RoleId); } }
        public string BaseWorkScheduleName { get { return getNameByType(typeof(BaseWorkSchedule), baseWorkScheduleId); } }
        /// <summary>
        /// Resolved on each read; no reference to the calendar object is kept.
        /// </summary>
        public Calendar calendar { get { return getEntityByType(typeof(Calendar), calendarId) as Calendar; } }
        public string CalendarName { get { return getVisibleNameForDialogsByType(typeof(Calendar), calendarId, en_VisibleType.ForList); } }
        public string AbsenceTypeName { get { return getVisibleNameForDialogsByType(typeof(AbsenceType), absenceTypeId, en_VisibleType.ForList); } }
        public string AbsenceName { get { return getVisibleNameForDialogsByType(typeof(Absence), absenceId, en_VisibleType.ForList); } }
        public string PassageWindowName { get { return getVisibleNameForDialogsByType(typeof(PassageWindow), passageWindowId, en_VisibleType.ForList); } }
        public string EventReportTemplateName { get { return getVisibleNameForDialogsByType(typeof(EventReportTemplate), eventReportTemplateId, en_VisibleType.ForList); } }
        public string DepartmentName { get { return getNameByType(typeof(Department), departmentId); } }
        /// <summary>
        /// Resolved on each read. KeyCode depends on it when KeyId is set.
        /// </summary>
        public Key key { get { return getEntityByType(typeof(Key), keyId) as Key; } }
        public string KeyName { get { return getVisibleNameForDialogsByType(typeof(Key), keyId, en_VisibleType.ForList); } }
        public string ScheduleName { get { return getNameByType(typeof(Schedule), scheduleId); } }
        public string UserName { get { return getVisibleNameForDialogsByType(typeof(User), userId, en_VisibleType.ForList); } }
        /// <summary>
        /// Resolved on each read. GetUserPhoto uses it to load the photo.
        /// </summary>
        public User UserRet { get { return getEntityByType(typeof(User), userId) as User; } }

        public Image Photo
        {
            get
            {
                // Always asks for a 40 by 60 thumbnail. Other sizes go through GetUserPhoto
                // directly.
                return GetUserPhoto(new Size(40,60));
            }
        }

        public Image GetUserPhoto(Size imageSize)
        {
            // Returns null unless the user resolves, LogicServerConnection has been set and
            // LoadUserPhoto returns a photo. LoadUserPhoto is called again on each call.
            Image image=null;

            User user = UserRet;

            ILogicServerForWorkStation logicServerForWorkStation = LogicServerConnection;
            if (user != null && logicServerForWorkStation != null)
            {
                UserPhoto userPhoto = user.LoadUserPhoto(logicServerForWorkStation);
                if (userPhoto != null) image = userPhoto.GetThumbnailImage(imageSize);
            }

            return image;
        }

        /// <summary>
        /// Must be set by the caller before Photo or GetUserPhoto can return an image; nothing in
        /// this class assigns it.
        /// </summary>
        public ILogicServerForWorkStation LogicServerConnection
        {
            get { return logicServerConnection; }
            set { logicServerConnection = value; }
        }
        public string WorkScheduleName { get { return getNameByType(typeof(WorkSchedule), workScheduleId); } }
        public string WorkTimeDoorGroupName { get { return getNameByType(typeof(WorkTimeDoorGroup), workTimeDoorGroupId); } }
        public string AccessPointGroup_APBName { get { return getNameByType(typeof(AccessPointGroup_APB), accessPointGroup_APBId); } }
        public string WorkTimeReportTemplateName { get { return getVisibleNameForDialogsByType(typeof(WorkTimeReportTemplate), workTimeReportTemplateId, en_VisibleType.ForList); } }
        public DateTime Date { get { return time.Date; } }

        public Type GetObjectTypeForObjectOperation
        {
            get
            {
                // Only operator add, change and remove events name an edited object; every other
                // event type returns null. The subtype picks the class, and
                // GetObjectIDForObjectOperation must map the same subtype to the matching id
                // field, so a new subtype needs a case in both switches.
                if (GetObjectOperation == ObjectOperation.Add || GetObjectOperation == ObjectOperation.Change || GetObjectOperation == ObjectOperation.Remove)
                {
                    switch (this.SubEventType)
                    {
                        case SubEventTypeEnum.User: return typeof(User);
                        case SubEventTypeEnum.Post: return typeof(Post);
                        case SubEventTypeEnum.AccessPointQuest: return typeof(AccessPointQuest);
                        case SubEventTypeEnum.AccessPointQuest2: return typeof(AccessPointQuest2);
                        case SubEventTypeEnum.AccessRight: return typeof(AccessRight);
                        case SubEventTypeEnum.BaseWorkSchedule: return typeof(BaseWorkSchedule);
                        case SubEventTypeEnum.BusinessLogicalServer: return typeof(BusinessLogicalServer);
                        case SubEventTypeEnum.Calendar: return typeof(Calendar);
                        case SubEventTypeEnum.Department: return typeof(Department);
                        case SubEventTypeEnum.Device: return typeof(Device);
                        case SubEventTypeEnum.DeviceManagerServer: return typeof(DeviceManagerServer);
                        case SubEventTypeEnum.DeviceServer: return typeof(DeviceServer);
                        case SubEventTypeEnum.Key: return typeof(Key);
                        case SubEventTypeEnum.Badge: return typeof(Badge);
                        case SubEventTypeEnum.Operator: return typeof(Operator);
                        case SubEventTypeEnum.Role: return typeof(Role);
                        case SubEventTypeEnum.Schedule: return typeof(Schedule);
                        case SubEventTypeEnum.WorkSchedule: return typeof(WorkSchedule);
                        case SubEventTypeEnum.WorkTimeDoorGroup: return typeof(WorkTimeDoorGroup);
                        case SubEventTypeEnum.AbsenceType: return typeof(AbsenceType);
                        case SubEventTypeEnum.Absence: return typeof(Absence);
                        case SubEventTypeEnum.EventReportTemplate: return typeof(EventReportTemplate);
                        case SubEventTypeEnum.WorkTimeReportTemplate: return typeof(WorkTimeReportTemplate);
                        case SubEventTypeEnum.Controller_Quest: return typeof(Controller_Quest);
                        case SubEventTypeEnum.Device_Quest: return typeof(Device_Quest);
                        case SubEventTypeEnum.QuestConfig: return typeof(QuestConfig);
                        case SubEventTypeEnum.SecurityPolicy: return typeof(SecurityPolicy);
                        case SubEventTypeEnum.PassageWindow: return typeof(PassageWindow);
                        case SubEventTypeEnum.AccessPointGroup_APB: return typeof(AccessPointGroup_APB);
                        case SubEventTypeEnum.Firm: return typeof(Firm);
                        case SubEventTypeEnum.Car: return typeof(Car);
                        default: return null;
                    }
                }
                return null;
            }

        }
        /// <summary>
        /// Companion to GetObjectTypeForObjectOperation. It returns -1 both for non-operator events
        /// and for subtypes without a case here.
        /// </summary>
        public int GetObjectIDForObjectOperation
        {
            get
            {
                if (GetObjectOperation == ObjectOperation.Add || GetObjectOperation == ObjectOperation.Change || GetObjectOperation == ObjectOperation.Remove)
                {
                    switch (this.SubEventType)
                    {
                        // Several subtypes share one id field: both access point subtypes and
                        // Controller_Quest read ItemId, Device_Quest reads DeviceId, and Operator
                        // reads OperatorEntId rather than OperatorId. Example: an
                        // OperatorActionRemove event with subtype Key returns KeyId.
                        case SubEventTypeEnum.User: return this.UserId;
                        case SubEventTypeEnum.Post: return this.PostId;
                        case SubEventTypeEnum.AccessPointQuest: return this.ItemId;
                        case SubEventTypeEnum.AccessPointQuest2: return this.ItemId;
                        case SubEventTypeEnum.Controller_Quest: return this.ItemId;
                        case SubEventTypeEnum.AccessRight: return this.AccessRightId;
                        case SubEventTypeEnum.BaseWorkSchedule: return this.BaseWorkScheduleId;
                        case SubEventTypeEnum.BusinessLogicalServer: return this.BusinessLogicalServerId;
                        case SubEventTypeEnum.Calendar: return this.CalendarId;
                        case SubEventTypeEnum.Department: return this.DepartmentId;
                        case SubEventTypeEnum.Device: return this.DeviceId;
                        case SubEventTypeEnum.Device_Quest: return this.DeviceId;
                        case SubEventTypeEnum.DeviceManagerServer: return this.DeviceManagerServerId;
                        case SubEventTypeEnum.DeviceServer: return this.DeviceServerId;
                        case SubEventTypeEnum.Key: return this.KeyId;
                        case SubEventTypeEnum.Operator: return this.OperatorEntId;
                        case SubEventTypeEnum.Role: return this.RoleId;
                        case SubEventTypeEnum.Schedule: return this.ScheduleId;
                        case SubEventTypeEnum.WorkSchedule: return this.WorkScheduleId;
                        case SubEventTypeEnum.WorkTimeDoorGroup: return this.WorkTimeDoorGroupId;
                        case SubEventTypeEnum.AbsenceType: return this.AbsenceTypeId;
                        case SubEventTypeEnum.Absence: return this.AbsenceId;
                        case SubEventTypeEnum.EventReportTemplate: return this.EventReportTemplateId;
                        case SubEventTypeEnum.WorkTimeReportTemplate: return this.WorkTimeReportTemplateId;
                        case SubEventTypeEnum.PassageWindow: return this.PassageWindowId;
                        case SubEventTypeEnum.AccessPointGroup_APB: return this.AccessPointGroup_APBId;
                        case SubEventTypeEnum.Badge: return this.BadgeId;
                        case SubEventTypeEnum.Firm: return this.FirmId;
                        case SubEventTypeEnum.Car: return this.CarId;
                        default: return -1;
                    }
                }
                return -1;
            }
        }
        public override object Clone()
        {
            // Shallow copy. The additional payload and logicServerConnection are shared with the
            // original, so a change made to the payload through one copy shows in the other.
            return this.MemberwiseClone();
        }

        public override string GetDifferenceString(DatabaseObject oldObject)
        {
            // Returns the same fixed Russian status text whatever oldObject holds; no fields are
            // compared.
            string status = "Изменен";

            return status;
        }

        // событие, добавленное оператором (Editor_EventExt), само запись журнала: события о его добавлении нет
        public override void PrepareForSendToBD(ObjectOperation objOper, int operatorId, int extSystemTypeID)
        {
            // Stamps the acting operator id on the event before it is sent.
            OperatorId = operatorId;
        }

        public int MyDatabaseObjectID
        {
            get
            {
                // Maps the entity type to the id field that names the subject. B_Operator reads
                // OperatorId here, but SetEntityID has no B_Operator case, so that pairing is only
                // reached by assigning OperatorId and EntityType directly.
                switch (this.EntityType)
                {
                    case en_EntityType.DeviceServer: return this.DeviceServerId;
                    case en_EntityType.Item: return this.ItemId;
                    case en_EntityType.Key: return this.KeyId;
                    case en_EntityType.SBL: return this.BusinessLogicalServerId;
                    case en_EntityType.User: return this.UserId;
                    case en_EntityType.B_Operator: return this.OperatorId;
                    default: return -1;
                }
            }

        }
        protected override bool ShouldITreatEvent(Event ev)
        {
            // Events never react to other events through the base class hook.
            return false;
        }
        public DatabaseObject GetMyDatabaseObject()
        {
            // Both the class and the id come from EntityType. Unknown entity types return null
            // before the model is touched; any other type reads the model.
            Type type = null;
            int objid = MyDatabaseObjectID;

            switch (this.EntityType)
            {
                case en_EntityType.DeviceServer: type = typeof(DeviceServer); break;
                case en_EntityType.Item: type = typeof(Item); break;
                case en_EntityType.Key: type = typeof(Key); break;
                case en_EntityType.SBL: type = typeof(BusinessLogicalServer); break;
                case en_EntityType.User: type = typeof(User); break;
                case en_EntityType.B_Operator: type = typeof(Operator); break;
                default: return null;
            }

            return this.model.GetDatabaseObjectByID(type, objid);
        }
        /// <summary>
        /// Source text for the event list: it starts from generic names, and the switch below may
        /// replace them.
        /// </summary>
        private string GetSourceName()
        {
            string descr = null;

            // First builds generic source text from the operator name, the external system name
            // and the device-side names from GetDescriptionTemp. The switch then replaces this
            // text for the listed event types when a more specific source resolves, and leaves it
            // unchanged otherwise.
            descr = Utils.AddWithSeparator(descr, OperatorName);
            descr = Utils.AddWithSeparator(descr, ExtSystemName);
            descr = Utils.AddWithSeparator(descr, GetDescriptionTemp());

            switch (this.EventType)
            {
                case EventTypeEnum.OperatorActionAdd:
                    switch (this.SubEventType)
                    {
                        case SubEventTypeEnum.Error:
                            {
                                // For an operator-added error entry, the business logic server is
                                // reported as the source.
                                DatabaseObject db_obj = model.GetDatabaseObjectByID(typeof(BusinessLogicalServer), BusinessLogicalServerId);
                                if (db_obj != null)
                                    descr = db_obj.getVisibleNameForDialogsByType(en_VisibleType.ForEvent);
                            }
                            break;
                    }
                    break;

                case EventTypeEnum.Connect:
                case EventTypeEnum.Disconnect:
                case EventTypeEnum.CommandStart:
                case EventTypeEnum.CommandDone:
                case EventTypeEnum.State:
                    switch (this.EntityType)
                    {
                        case en_EntityType.DeviceServer:
                            {
                                // A device server subject reports its business logic server as the
                                // source, not itself.
                                DatabaseObject dbobj = model.GetDatabaseObjectByID(typeof(BusinessLogicalServer), BusinessLogicalServerId);
                                if (dbobj != null)
                                    descr = dbobj.getVisibleNameForDialogsByType(en_VisibleType.ForEvent);
                            }
                            break;
                        case en_EntityType.Item:
                            {
                                // For item events, the source is the item's own device server. If
                                // the item no longer resolves, the stored DeviceServerId is tried,
                                // then BusinessLogicalServerId. An item that resolves but has no
                                // device server gives an empty source instead of the generic text.
                                Item item = GetMyDatabaseObject() as Item;
                                if (item != null)
                                {
                                    DeviceServer devServ = item.DeviceServerMy;
                                    descr = devServ != null ? devServ.getVisibleNameForDialogsByType(en_VisibleType.ForEvent) : "";
                                }
                                else
                                {
                                    DatabaseObject db_obj = model.GetDatabaseObjectByID(typeof(DeviceServer), DeviceServerId);
                                    if (db_obj == null)
                                        db_obj = model.GetDatabaseObjectByID(typeof(BusinessLogicalServer), BusinessLogicalServerId);
                                    if (db_obj != null)
                                        descr = db_obj.getVisibleNameForDialogsByType(en_VisibleType.ForEvent);
                                }
                            }
                            break;
                    }

                    break;

                case EventTypeEnum.ExtSystemAction:
                    // External system events use only the system name, which is empty for systems
                    // other than LanviTo.
                    descr = ExtSystemName;
                    break;

                case EventTypeEnum.OperatorAction:
                    // Example: operator name admin with no external system gives "admin " and Trim
                    // turns it into "admin".
                    descr = OperatorName + " " + ExtSystemName;
                    descr = descr.Trim();
                    break;

                case EventTypeEnum.Entrance:
                case EventTypeEnum.Exit:
                case EventTypeEnum.AccessGranted:
                case EventTypeEnum.AccessDenied:
                case EventTypeEnum.UnknownKey:
                case EventTypeEnum.LeaveOpen:
                    {
                        // Access events name the subject itself (item, key, user and so on) as the
                        // source.
                        DatabaseObject dbobj = GetMyDatabaseObject();
                        if (dbobj != null)
                            descr = dbobj.getVisibleNameForDialogsByType(en_VisibleType.ForEvent);
                    }
                    break;

                case EventTypeEnum.NeedLoad:
                    // Replaces the generic text only when a business logic server id is set.
                    if (this.BusinessLogicalServerId != -1) descr = BusinessLogicalServerName;
                    break;

                case EventTypeEnum.Config:
                    switch (SubEventType)
                    {
                        case SubEventTypeEnum.Ok:
                        case SubEventTypeEnum.Error:
                            switch (this.EntityType)
                            {
                                case en_EntityType.DeviceServer:
                                case en_EntityType.Item:
                                    // Both checks run in order, so when both ids are set the
                                    // device server name wins over the business logic server name.
                                    if (this.BusinessLogicalServerId != -1) descr = BusinessLogicalServerName;
                                    if (this.DeviceServerId != -1) descr = DeviceServerName;
                                    break;
                            }
                            break;
                        case SubEventTypeEnum.PortsInfo:
                        case SubEventTypeEnum.ItemsInfo:
                            // Port and item scans report the device server as the source only when
                            // its id is set; otherwise the generic text stays.
                            if (this.DeviceServerId != -1) descr = DeviceServerName;
                            break;
                    }
                    break;
            }

            return descr;
        }
        /// <summary>
        /// Event type name followed by subtype name, each added with Utils.AddWithSeparator,
        /// exposed through EventName.
        /// </summary>
        private string GetEventName()
        {
            string descr = null;

            descr = Utils.AddWithSeparator(descr, EventTypeName);
            descr = Utils.AddWithSeparator(descr, SubEventTypeName);

            return descr;
        }
        public string EventName
        {
            get
            {
                return GetEventName();
            }
        }
        private string GetDescriptionTemp()
        {
            string descr = null;

            // Device-side names, used in the source text and, when OperatorName is not null, in
            // the note text.
            descr = Utils.AddWithSeparator(descr, BusinessLogicalServerName);
            descr = Utils.AddWithSeparator(descr, DeviceName);
            descr = Utils.AddWithSeparator(descr, DeviceManagerServerName);
            descr = Utils.AddWithSeparator(descr, DeviceServerName);
            descr = Utils.AddWithSeparator(descr, ItemName);

            return descr;
        }
        /// <summary>
        /// Builds the note text behind Note and DescriptionName: a generic list of linked object
        /// names, which the switch below may replace.
        /// </summary>
        private string GetDescription()
        {
            string descr = null;

            // Collects the names of the linked objects in a fixed order as the generic note. Each
            // name comes from an inherited lookup keyed by the matching id field.
            descr = Utils.AddWithSeparator(descr, AccessRightName);
            descr = Utils.AddWithSeparator(descr, OperatorEntName);
            descr = Utils.AddWithSeparator(descr, PostName);
            descr = Utils.AddWithSeparator(descr, RoleName);
            descr = Utils.AddWithSeparator(descr, BaseWorkScheduleName);
            descr = Utils.AddWithSeparator(descr, CalendarName);
            descr = Utils.AddWithSeparator(descr, DepartmentName);
            descr = Utils.AddWithSeparator(descr, KeyName);
            descr = Utils.AddWithSeparator(descr, ScheduleName);
            descr = Utils.AddWithSeparator(descr, UserName);
            descr = Utils.AddWithSeparator(descr, WorkScheduleName);
            descr = Utils.AddWithSeparator(descr, WorkTimeDoorGroupName);
            descr = Utils.AddWithSeparator(descr, AbsenceName);
            descr = Utils.AddWithSeparator(descr, AbsenceTypeName);
            descr = Utils.AddWithSeparator(descr, EventReportTemplateName);
            descr = Utils.AddWithSeparator(descr, WorkTimeReportTemplateName);
            descr = Utils.AddWithSeparator(descr, SecurityPolicyName);
            descr = Utils.AddWithSeparator(descr, PassageWindowName);
            descr = Utils.AddWithSeparator(descr, AccessRightName);
            descr = Utils.AddWithSeparator(descr, AccessPointGroup_APBName);
            descr = Utils.AddWithSeparator(descr, BadgeName);
            descr = Utils.AddWithSeparator(descr, FirmName);
            descr = Utils.AddWithSeparator(descr, CarNumber);

            if (OperatorName != null)
                descr = Utils.AddWithSeparator(descr, GetDescriptionTemp());

            // For device, configuration, operator and state event types, the generic list is
            // replaced by the subject object's name. The list is kept only when the subject does
            // not resolve.
            switch (this.EventType)
            {
                case EventTypeEnum.Connect:
                case EventTypeEnum.Disconnect:
                case EventTypeEnum.CommandStart:
                case EventTypeEnum.CommandDone:
                case EventTypeEnum.Config:
                case EventTypeEnum.OperatorAction:
                case EventTypeEnum.NeedLoad:
                case EventTypeEnum.State:
                case EventTypeEnum.ExtSystemAction:
                    {
                        DatabaseObject dbobj = GetMyDatabaseObject();
                        if (dbobj != null)
                            descr = dbobj.getVisibleNameForDialogsByType(en_VisibleType.ForEvent);
                    }
                    break;

                case EventTypeEnum.Entrance:
                case EventTypeEnum.Exit:
                case EventTypeEnum.AccessGranted:
                case EventTypeEnum.AccessDenied:
                    // Access events name the user when one is set. Otherwise they fall back to
                    // KeyCode, which for an event with KeyId -1 returns the raw code in String_01.
                    if (this.UserId != -1)
                        descr = UserName;
                    else
                        descr = KeyCode;

                    break;

                case EventTypeEnum.UnknownKey:
                    // UnknownKey returns an empty note directly, skipping the generic text.
                    // DescriptionForList carries the key code for this case.
                    return "";

                case EventTypeEnum.OperatorActionAdd:

                    switch (this.SubEventType)
                    {
                        case SubEventTypeEnum.Error:
                            // An operator-added error entry shows the key code as its note.
                            descr = KeyCode;
                            break;
                    }
                    break;
            }

            return descr;
        }
        public string DescriptionName
        {
            get
            {
                return GetDescription();
            }
        }

        public void SetEntity(en_EntityType type, int entity_id)
        {
            // Order matters: the id must be stored and EntityType set before SetFieldsByEntity
            // runs, because that method resolves the subject through both.
            SetEntityID(type, entity_id);
            EntityType = type;
            SetFieldsByEntity();
        }
        protected bool SetFieldsByEntity()
        {
            // Returns false and copies nothing when there is no model, when the subject does not
            // resolve, or when the entity type has no case here, which includes B_Operator.
            if (model == null) return false;
            DatabaseObject entity = GetMyDatabaseObject();
            if (entity == null) return false;

            switch (entityType)
            {
                case en_EntityType.DeviceServer:
                    {
                        DeviceServer dev_ser = entity as DeviceServer;
                        if (dev_ser == null) return false;

                        // A device server subject contributes only its business logic server id.
                        businessLogicalServerId = dev_ser.BusinessLogicServerID;
                    }
                    break;

                case en_EntityType.Item:
                    {
                        Item item = entity as Item;
                        if (item == null) return false;

                        // An item subject contributes its device, device server and business logic
                        // server ids, so later name and source lookups work from the item alone.
                        DeviceId = item.DeviceID;
                        DeviceServerId = item.DeviceServerID;
                        businessLogicalServerId = item.BusinessLogicServerID;
                    }
                    break;

                case en_EntityType.Key:
                    {
                        Key key = entity as Key;
                        if (key == null) return false;

                        // Writes the key type into Integer_01, the same slot as OrderType and
                        // ConfigErrorType.
                        KeyTypeEnum = key.MyKeyTypeEnum;
                        UserId = key.UserID;
                    }
                    break;

                case en_EntityType.User:
                    {
                        User user = entity as User;
                        if (user == null) return false;

                        // A user subject contributes its department and post ids, which
                        // GetDescription then names.
                        DepartmentId = user.DepartmentId;
                        PostId = user.PostId;
                    }
                    break;

                // A business logic server subject has no related ids to copy but still counts as
                // success.
                case en_EntityType.SBL:
                    break;

                default: return false;
            }
            return true; ;
        }
        public bool SetEntityID(en_EntityType type, int entity_id)
        {
            // Stores entity_id in the field that MyDatabaseObjectID reads back for the same type.
            // Returns false for Unknown, B_Operator and any other value, leaving all ids
            // unchanged.
            switch (type)
            {
                case en_EntityType.DeviceServer: DeviceServerId = entity_id; break;
                case en_EntityType.Item: ItemId = entity_id; break;
                case en_EntityType.Key: KeyId = entity_id; break;
                case en_EntityType.SBL: BusinessLogicalServerId = entity_id; break;
                case en_EntityType.User: UserId = entity_id; break;
                default: return false;
            }
            return true;
        }
        public ObjectOperation GetObjectOperation
        {
            get
            {
                // Only the three operator action event types map to an operation. Anything else,
                // including an unresolved type, gives None.
                if (this.EventType == EventTypeEnum.OperatorActionAdd) return ObjectOperation.Add;
                if (this.EventType == EventTypeEnum.OperatorActionChange) return ObjectOperation.Change;
                if (this.EventType == EventTypeEnum.OperatorActionRemove) return ObjectOperation.Remove;

                return ObjectOperation.None;
            }
        }


        public string DescriptionForList
        {
            get
            {
                // Starts from the stored Description and replaces it with resource text for the
                // event types below. Types with no case, and cases whose lookups fail, keep the
                // stored text.
                string description = Description;

                switch (this.EventType)
                {
                    case EventTypeEnum.OperatorAction:
                    case EventTypeEnum.ExtSystemAction:

                        string orderName = Order.GetOrderName(OrderType);

                        // When the order name equals the unknown-order resource text, the variant
                        // without a command name is used. HostName supplies the host in both
                        // variants.
                        if (orderName != CommonLibraryContext.resResource.Order_Type_Unknown)
                            description = CommonLibraryContext.resEvent.OperatorAction_With_Command_Description(HostName, orderName);
                        else
                            description = CommonLibraryContext.resEvent.OperatorAction_Description(HostName);

                        break;

                    case EventTypeEnum.CommandStart:
                        // The start text names only the order taken from OrderType; the subtype is
                        // not consulted.
                        description = CommonLibraryContext.resEvent.СommandStart_Description(Order.GetOrderName(OrderType));
                        break;

                    case EventTypeEnum.CommandDone:

                        // Any subtype other than Ok is treated as a failure. The error text comes
                        // from the subject's state object using OrderDoneErrorType, or is empty
                        // when the subject does not resolve or has no state.
                        if (this.SubEventType != SubEventTypeEnum.Ok)
                        {
                            DatabaseObjectWithState dbobj = GetMyDatabaseObject() as DatabaseObjectWithState;
                            if (dbobj == null)
                                description = CommonLibraryContext.resEvent.СommandDone_Error_Description(Order.GetOrderName(OrderType), "");
                            else
                                description = CommonLibraryContext.resEvent.СommandDone_Error_Description(Order.GetOrderName(OrderType), dbobj.GetCommandDoneErrorTypeDescription(OrderDoneErrorType));
                        }
                        else
                        {
                            description = CommonLibraryContext.resEvent.СommandDone_OK_Description(Order.GetOrderName(OrderType));
                        }

                        break;

                    case EventTypeEnum.Exit:
                        {
                            // These access cases look the key up by KeyId and change the text only
                            // when it resolves, so an event with no key keeps its stored
                            // Description.
                            Key key = model.GetDatabaseObjectByID(typeof(Key), KeyId) as Key;
                            if (key != null) description = CommonLibraryContext.resEvent.Exit_Description(key.KeyCode);
                        }
                        break;
                    case EventTypeEnum.Entrance:
                        {
                            Key key = model.GetDatabaseObjectByID(typeof(Key), KeyId) as Key;
                            if (key != null) description = CommonLibraryContext.resEvent.Entrance_Description(key.KeyCode);
                        }
                        break;
                    case EventTypeEnum.UnknownKey:
                        // Uses KeyCode, which with KeyId -1 returns the raw code stored in
                        // String_01.
                        description = CommonLibraryContext.resEvent.UnknownKey_Description(KeyCode);
                        break;

                    case EventTypeEnum.Config:
                        switch (this.SubEventType)
                        {
                            case SubEventTypeEnum.Ok:
                                // A successful configuration keeps the stored Description.
                                break;

                            case SubEventTypeEnum.Error:
                                {
                                    // The error text needs the subject to carry state; otherwise
                                    // the stored Description stays.
                                    DatabaseObjectWithState dbobj = GetMyDatabaseObject() as DatabaseObjectWithState;
                                    if (dbobj != null)
                                        description = CommonLibraryContext.resEvent.Config_Description(dbobj.GetConfigErrorTypeDescription(ConfigErrorType));
                                }
                                break;

                            case SubEventTypeEnum.PortsInfo:
                                PortsData_Description port_des = additional as PortsData_Description;
                                if (port_des != null)
                                {
                                    // Example: two ports give the title line followed by two
                                    // lines, one per PortInfo. An empty list gives the not-found
                                    // title, and a payload of another type leaves the stored
                                    // Description.
                                    if (port_des.ports.Count == 0)
                                        description = CommonLibraryContext.resEvent.Config_PortsInfo_Description_Title_NotFound;
                                    else
                                    {
                                        description = CommonLibraryContext.resEvent.Config_PortsInfo_Description_Title;
                                        foreach (PortInfo i in port_des.ports)
                                            if (i != null) description += "\n" + i.ToString();
                                    }
                                }
                                break;

                            case SubEventTypeEnum.ItemsInfo:
                                ItemsData_Quest_Description item_des = additional as ItemsData_Quest_Description;
                                if (item_des != null)
                                {
                                    // Same pattern as the port list, with one line per
                                    // ControllerInfo and null entries skipped.
                                    if (item_des.items.Count == 0)
                                        description = CommonLibraryContext.resEvent.Config_ItemsInfo_Description_Title_NotFound;
                                    else
                                    {
                                        description = CommonLibraryContext.resEvent.Config_ItemsInfo_Description_Title;
                                        foreach (ControllerInfo i in item_des.items)
                                            if (i != null) description += "\n" + i.ToString();
                                    }
                                }
                                break;
                        }
                        break;

                    case EventTypeEnum.AccessDenied:
                        {
                            Key key = model.GetDatabaseObjectByID(typeof(Key), KeyId) as Key;
                            if (key != null) description = CommonLibraryContext.resEvent.AccessDenied_Description(key.KeyCode);
                        }
                        break;

                    case EventTypeEnum.AccessGranted:
                        {
                            Key key = model.GetDatabaseObjectByID(typeof(Key), KeyId) as Key;
                            if (key != null) description = CommonLibraryContext.resEvent.AccessGranted_Description(key.KeyCode);
                        }
                        break;

                    case EventTypeEnum.State:
                        switch (this.SubEventType)
                        {
                            case SubEventTypeEnum.Taken:
                                {
                                    DatabaseObjectWithState dbobj = GetMyDatabaseObject() as DatabaseObjectWithState;
                                    if (dbobj != null)
                                        description = dbobj.GetEventDescrtion_StateTake(Additional as StateTaken_Description);
                                }
                                break;
                        }
                        break;
                }

                // An empty result is returned as null, so callers see null both for no text and
                // for empty text.
                if (description == "") description = null;

                return description;
            }
        }
        public string Note
        {
            // Recomputed on each read, with every linked name looked up again.
            get { return GetDescription(); }
        }
        public string SourceName
        {
            // Recomputed on each read through GetSourceName.
            get { return GetSourceName(); }
        }
        public string DescriptionForES
        {
            get
            {
                string description = "";
                // Without a model the result is empty. Otherwise kind, source and note are joined
                // in that order.
                if (model != null)
                {
                    description = Utils.AddWithSeparator(description, KindName);
                    description = Utils.AddWithSeparator(description, SourceName);
                    description = Utils.AddWithSeparator(description, Note);
                }
                return description;
            }
        }

        [Serializable]
        public class PortsData_Description
        {
            /// <summary>
            /// Holds PortInfo entries, listed one per line by DescriptionForList.
            /// </summary>
            public System.Collections.ArrayList ports = new System.Collections.ArrayList();
        }
        [Serializable]
        public class ItemsData_Quest_Description
        {
            /// <summary>
            /// Holds ControllerInfo entries, listed one per line by DescriptionForList.
            /// </summary>
            public System.Collections.ArrayList items = new System.Collections.ArrayList();
        }
        [Serializable]
        public class StateTaken_Description
        {
            /// <summary>
            /// Both states default to Unknown. This object is the payload read for State/Taken
            /// events.
            /// </summary>
            public DatabaseObjectState_AlarmOpen.State alarm_open = DatabaseObjectState_AlarmOpen.State.Unknown;
            public DatabaseObjectState_Blocked.State blocked = DatabaseObjectState_Blocked.State.Unknown;
        }



        /// <summary>
        /// Unknown is -1, so the default ExtSystemTypeID maps to it.
        /// </summary>
        public enum en_ExtSystemType { Unknown = -1, LanviTo = 1 };
        /// <summary>
        /// AccessPoint, ServerLogic and BLServer are aliases with the same values as Item and SBL,
        /// so every switch case on Item or SBL also handles them. B_Operator (6) has no alias.
        /// </summary>
        public enum en_EntityType { Unknown = -1, SBL = 1, DeviceServer = 2, Item = 3, Key = 4, User = 5, AccessPoint = Item, ServerLogic = SBL, BLServer = SBL, B_Operator = 6 };
    }
}

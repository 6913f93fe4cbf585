/*
 * Models one door of a Quest controller as an access point. Its door timings, per-reader pass
 * event types and contact number live in the base Integer_01..Integer_06 slots, and its address
 * and door parameters come from the parent Controller_Quest found by ParentID. The constructor
 * sets the starting object states and wires three event handlers: a Connect event triggers a
 * GetState order, an Alarm becomes a Pass while the open-alarm state is Open, and a successful
 * LoadTables raises a Config Ok event when the config state is Error. ChangePost raises NeedLoad
 * when a door timing changes, and GetDifferenceString builds the change-log text.
 */
using System;
using System.Data;
using Pribeza.Quest2.CommonLibrary.Classes.Devices;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;
using Pribeza.Quest2.CommonLibrary.Classes.ConfigData;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	[Serializable]
	public class AccessPointQuest : AccessPointBase, IItemQuest
	{
		/// <summary>
		/// Result codes arrive as int in GetCommandDoneErrorTypeDescription and are cast straight
		/// to this enum, so the numeric values are what the lookup matches.
		/// </summary>
		public enum en_ErrorType
		{
			Unknown = 0, Ok = 1, RejectedConfig = 2, RejectedDisconnect = 3, CommandError = 4,
			ExecutionError = 5, RejectedAddress = 6, ConfigError = 7, RejectedServerBusy = 8, 
			CancelledLongTermOperation = 9
		};

		public enum en_ConfigError
		{
			Unknown = 0,
			TooMuchKeysAssigned = 1,
			TooMuchTimeZonesAssigned = 2,
			ControllerConfigError = 3,
		};

		/// <summary>
		/// конструктор-констурктор
		/// </summary>
		public AccessPointQuest()
		{
            // Each state is looked up by type and set only when the object holds it, so a missing
            // state is skipped without error. A new access point starts with defect and alarm
            // Normal, no load needed and config Ok.
            DatabaseObjectState_Defect state_Defect = GetStateByType(typeof(DatabaseObjectState_Defect)) as DatabaseObjectState_Defect;
            if (state_Defect != null)
                state_Defect.CurrentState = DatabaseObjectState_Defect.State.Normal;
			DatabaseObjectState_Alarm state_Alarm = GetStateByType(typeof(DatabaseObjectState_Alarm)) as DatabaseObjectState_Alarm;
            if (state_Alarm != null)
                state_Alarm.CurrentState = DatabaseObjectState_Alarm.State.Normal;

			DatabaseObjectState_NeedLoad state_NeedLoad = GetStateByType(typeof(DatabaseObjectState_NeedLoad)) as DatabaseObjectState_NeedLoad;
			if (state_NeedLoad != null)
			{
				state_NeedLoad.CurrentState = DatabaseObjectState_NeedLoad.State.NotNeed;
				// TreatEvent_CommandDone is attached to the NeedLoad state's CommandDone handler,
				// while the Alarm and Connect handlers below are registered through
				// HandlerEventsMy.
				DatabaseObjectState.TreatEventFunctions tef = state_NeedLoad.GetTreatEventFunctions(EventTypeEnum.CommandDone);
				if (tef != null)
				{
					tef.treatEvent +=new DatabaseObjectState.DTreatEvent(TreatEvent_CommandDone);
				}
			}

            DatabaseObjectState_Config state_Config = GetStateByType(typeof(DatabaseObjectState_Config)) as DatabaseObjectState_Config;
            if (state_Config != null)
                state_Config.CurrentState = DatabaseObjectState_Config.State.Ok;
	
			//обработчики обрабатывают события коннекта и тревоги в каждом контроллере			
			HandlerEventsMy.AddTreatEventFunction(EventTypeEnum.Alarm, new HandlerEvents.DTreatEvent(TreatEvent_Alarm));
			HandlerEventsMy.AddTreatEventFunction(EventTypeEnum.Connect, new HandlerEvents.DTreatEvent(TreatEvent_Connect));
		}

		/// <summary>
		/// Reacts to every Connect event, whatever the current connect state, by sending a GetState
		/// order through the model, built from this access point's entity type and ID.
		/// </summary>
		protected void TreatEvent_Connect(Event ev, DatabaseObject.TreatEventResult res)
		{
			if (ev.EventType != EventTypeEnum.Connect)
				return;

			DatabaseObjectState_Connect state_Connect = GetStateByType(typeof(DatabaseObjectState_Connect)) as DatabaseObjectState_Connect;
			DatabaseObjectState_Connect.State connectState = state_Connect == null ? DatabaseObjectState_Connect.State.Unknown : state_Connect.CurrentState;
			switch(connectState)
			{
				case DatabaseObjectState_Connect.State.Unknown:
				case DatabaseObjectState_Connect.State.Connect:
				case DatabaseObjectState_Connect.State.Disconnect:
					break;
			}
			//запрос всей точке доступа
			Order order = new Order();
			order.CommandType = Order.en_Type.GetState;
			order.EntityType = EntityTypeMy;
			order.ItemID = ID;
			model.SendOrder(order);
		}

		/// <summary>
		/// Rewrites an Alarm event in place into a Pass event with subtype NotDefined, but only
		/// when the AlarmOpen state is Open. With no AlarmOpen state, or with state Unknown or
		/// Normal, the alarm is left as it is.
		/// </summary>
		private void TreatEvent_Alarm(Event ev, DatabaseObject.TreatEventResult res)
		{
			if (ev.EventType != EventTypeEnum.Alarm)
				return;
			DatabaseObjectState_AlarmOpen state_AlarmOpen = GetStateByType(typeof(DatabaseObjectState_AlarmOpen)) as DatabaseObjectState_AlarmOpen;
			DatabaseObjectState_AlarmOpen.State curState = state_AlarmOpen != null ? state_AlarmOpen.CurrentState : DatabaseObjectState_AlarmOpen.State.Unknown;
			switch(curState)
			{
				case DatabaseObjectState_AlarmOpen.State.Unknown:
				case DatabaseObjectState_AlarmOpen.State.Normal:
					return;
				case DatabaseObjectState_AlarmOpen.State.Open:
					break;
				default:
					return;
			}
			ev.SetEventTypeAndSubEventType(EventTypeEnum.Pass,SubEventTypeEnum.NotDefined);
		}

		/// <summary>
		/// Acts only on a CommandDone event with subtype Ok for a LoadTables order. If the config
		/// state is Error at that moment, a Config/Ok event for this item is passed to
		/// model.TreatEvent.
		/// </summary>
		protected void TreatEvent_CommandDone(Event ev, DatabaseObject.TreatEventResult res)
		{
			if (ev.EventType != EventTypeEnum.CommandDone)
				return;
			if (ev.SubEventType != SubEventTypeEnum.Ok)
				return;
			if (ev.OrderType != Order.en_Type.LoadTables)
				return;
			DatabaseObjectState_Config config = GetStateByType(typeof(DatabaseObjectState_Config)) as DatabaseObjectState_Config;
			if (config != null && config.CurrentState == DatabaseObjectState_Config.State.Error)
			{
				Event evt = new Event(EventTypeEnum.Config, SubEventTypeEnum.Ok, model);
				evt.SetEntity(Classes.Event.en_EntityType.Item,ID);
				model.TreatEvent(evt);
			}
		}

		/// <summary>
		/// Resolves the parent by ParentID as a Controller_Quest. Returns null when no model is
		/// attached or when the parent is not of that type.
		/// </summary>
		public Controller_Quest Controller
		{
			get
			{
				if (model == null)
					return null;
				return model.GetDatabaseObjectByID(typeof(Controller_Quest), ParentID) as Controller_Quest;
			}
		}

		/// <summary>
		/// DoorNumber and ContactNumber both read and write Integer_01, so setting one also changes
		/// the other.
		/// </summary>
		public int DoorNumber{get{return Integer_01;}set{Integer_01 = value;}}
		/// <summary>
		/// Builds a new address on each read from the parent controller's baud rate, line number
		/// and port. doorNumber is 0 on a one-door controller and ContactNumber otherwise:
		/// DoorCount 2 with ContactNumber 2 gives 2, while DoorCount 1 gives 0. Without a
		/// controller the address keeps its defaults.
		/// </summary>
		public QuestAddress AddressForDS
		{
			get
			{
				QuestAddress questAddress = new QuestAddress();
				Controller_Quest controller = Controller;
				if (controller != null)
				{
					questAddress.baudRate = controller.BaudRate;
					questAddress.number = controller.NumberInLine;
					questAddress.portNumber = controller.ComPortNumber;
					questAddress.doorNumber = controller.DoorCount == 1 ? 0 : ContactNumber;
				}
				return questAddress;
			}
		}

		public int ContactNumber{get{return Integer_01;}set{Integer_01 = value;}}
		public int TimeWaitOpenDoor{get{return Integer_02;}set{Integer_02 = value;}}
		public int TimeWaitCloseDoor{get{return Integer_03;}set{Integer_03 = value;}}
		public int TimeControlImpulse{get{return Integer_04;}set{Integer_04 = value;}}
		/// <summary>
		/// Pass event types are stored as int casts of EventTypeEnum, reader 1 in Integer_05 and
		/// reader 2 in Integer_06.
		/// </summary>
		protected int PassEventByFirst { get { return Integer_05; } set { Integer_05 = value; } }
		protected int PassEventBySecond { get { return Integer_06; } set { Integer_06 = value; } }
		/// <summary>
		/// Reader numbers other than 1 and 2 change nothing.
		/// </summary>
		public void SetPassEventType(int reader_num, EventTypeEnum newValue) 
		{ 
			switch(reader_num)
			{
				case 1: PassEventByFirst = (int)newValue; break;
				case 2: PassEventBySecond = (int)newValue; break;
			}
		}
		/// <summary>
		/// Any reader number other than 1 or 2 yields Unknown.
		/// </summary>
		public EventTypeEnum GetPassEventType(int reader_num) 
		{ 
			switch(reader_num)
			{
				case 1: return (EventTypeEnum)PassEventByFirst;
				case 2: return (EventTypeEnum)PassEventBySecond;
				default: return EventTypeEnum.Unknown;
			}
		}
		public string GetPassEventTypeName(int reader_num) 
		{ 
			return Utils.GetResourceByEnum(GetPassEventType(reader_num));
		}

		/// <summary>
		/// Packs AddressForDS and the three door timings into a new SetDoorsParamDescription.Door
		/// record on every read.
		/// </summary>
		public QuestCommand.SetDoorsParamDescription.Door ParamForDS
		{
			get
			{
				QuestCommand.SetDoorsParamDescription.Door param = new QuestCommand.SetDoorsParamDescription.Door();
				param.address = AddressForDS;
				param.timeControlImpulse = TimeControlImpulse;
				param.timeWaitCloseDoor = TimeWaitCloseDoor;
				param.timeWaitOpenDoor = TimeWaitOpenDoor;
				return param;
			}
		}

		//контроллер точки доступа
		public Controller_Quest MyController
		{
			get
			{
				// Unlike Controller, this looks the parent up as Item and then casts it to
				// Controller_Quest.
				return model.GetDatabaseObjectByID(typeof(Item), ParentID) as Controller_Quest;
			}
		}

		//одна дверь?
		public bool IsSingle
		{
			get
			{
				Controller_Quest _contr = MyController;
				// A parent that cannot be resolved counts as single-door.
				return _contr == null || _contr.DoorCount == 1;
			}
		}

		//возвращает QuestAdress
		public QuestAddress GetQuestAddress()
		{
			return AddressForDS;
		}

		public override string GetCommandDoneErrorTypeDescription(int type)
		{
			// Codes outside the enum reach the fallback and get the Unknown text. For example, 5
			// gives the ExecutionError text and 42 gives the Unknown text.
			en_ErrorType code = (en_ErrorType)type;
			switch(code)
			{
				case en_ErrorType.CommandError : return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_CommandError;
				case en_ErrorType.ExecutionError : return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_ExecutionError;
				case en_ErrorType.Ok : return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_Ok;
				case en_ErrorType.RejectedConfig : return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_RejectedConfig;
				case en_ErrorType.RejectedDisconnect : return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_RejectedDisconnect;
				case en_ErrorType.RejectedAddress : return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_RejectedAddress;
				case en_ErrorType.ConfigError : return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_ConfigError;
				case en_ErrorType.RejectedServerBusy : return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_RejectedServerBusy;
                case en_ErrorType.CancelledLongTermOperation: return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_CancelledLongTermOperation;
				case en_ErrorType.Unknown : return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_Unknown;
			}
			return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_Unknown;
		}

		//вернуть описание ошибки конфигурации по коду
		public override string GetConfigErrorTypeDescription(int type)
		{
			// Unknown (0) and any unlisted code return an empty string instead of a resource text.
			en_ConfigError code = (en_ConfigError)type;
			switch(code)
			{
				case en_ConfigError.TooMuchKeysAssigned : return CommonLibraryContext.resResource.ConfigError_Type_APQ_TooMuchKeysAssigned;
				case en_ConfigError.TooMuchTimeZonesAssigned : return CommonLibraryContext.resResource.ConfigError_Type_APQ_TooMuchTimeZonesAssigned;
				case en_ConfigError.ControllerConfigError : return CommonLibraryContext.resResource.ConfigError_Type_APQ_ControllerConfigError;
				default: return "";
			}
		}

		//чем отличается от объекта
		public override string GetDifferenceString(DatabaseObject oldObject)
		{
			// Appends to the base text one formatted old/new entry for each changed door timing,
			// then compares reader settings according to the door layout of both versions.
			string s = base.GetDifferenceString (oldObject);
			AccessPointQuest _old = oldObject as AccessPointQuest;
			if (_old != null)
			{
				if (TimeWaitOpenDoor != _old.TimeWaitOpenDoor)
					s += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_TimeWaitOpenDoor, _old.TimeWaitOpenDoor.ToString(), TimeWaitOpenDoor.ToString());
				if (TimeWaitCloseDoor != _old.TimeWaitCloseDoor)
					s += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_TimeWaitCloseDoor, _old.TimeWaitCloseDoor.ToString(), TimeWaitCloseDoor.ToString());
				if (TimeControlImpulse != _old.TimeControlImpulse)
					s += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_TimeControlImpulse, _old.TimeControlImpulse.ToString(), TimeControlImpulse.ToString());
				// When both versions are single-door, both readers' pass types are compared. When
				// both are multi-door, an unchanged contact number leads to comparing the pass
				// type stored under that number, where a number other than 1 or 2 reads as Unknown
				// on both sides; a changed number is reported on its own. When the layouts differ,
				// only the IsSingle change is reported.
				if (IsSingle && _old.IsSingle)
				{
					if (GetPassEventType(1) != _old.GetPassEventType(1))
						s += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_PassEventType1, _old.GetPassEventTypeName(1), GetPassEventTypeName(1));
					if (GetPassEventType(2) != _old.GetPassEventType(2))
						s += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_PassEventType2, _old.GetPassEventTypeName(2), GetPassEventTypeName(2));
				}
				else if(!IsSingle && !_old.IsSingle)
				{
					if (ContactNumber == _old.ContactNumber)
					{
						if (GetPassEventType(ContactNumber) != _old.GetPassEventType(_old.ContactNumber))
							s += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_PassEventType, _old.GetPassEventTypeName(_old.ContactNumber), GetPassEventTypeName(ContactNumber));
					}
					else
						s += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_ContactNumber, _old.ContactNumber.ToString(), ContactNumber.ToString());
				}
				else
					s += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_IsSingle, _old.IsSingle.ToString(), IsSingle.ToString());

			}
			return s;
		}

		//перед изменением
		public override void ChangePre(DatabaseObject obj)
		{
		}

		//после изменением
		public override void ChangePost(DatabaseObject obj)
		{
			AccessPointQuest apOld = obj as AccessPointQuest;
			if (apOld == null)
				return;
			// noEqual is true when TimeControlImpulse, TimeWaitCloseDoor and TimeWaitOpenDoor all
			// match the previous object, and then no reload is requested.
			bool noEqual = apOld.TimeControlImpulse == TimeControlImpulse && 
				apOld.TimeWaitCloseDoor == TimeWaitCloseDoor && apOld.TimeWaitOpenDoor == TimeWaitOpenDoor;

			if (noEqual)
				return;
			// A NeedLoad event for this item goes through model.TreatEvent whenever any of the
			// three timings has changed.
			Event ev = new Event(EventTypeEnum.NeedLoad,SubEventTypeEnum.NotDefined,model);			
			ev.SetEntity(Classes.Event.en_EntityType.Item, Id);
			model.TreatEvent(ev);
		}

		//после добавления
		public override void AddPost()
		{
		}

		//перед удалением
		public override void DelPre()
		{
			base.DelPre ();
		}

		//события состояний в описании события ARM
		public override string GetEventDescrtion_StateTake(Event.StateTaken_Description descr)
		{
			// The base text is computed first but is replaced whenever descr is not null. On_Short
			// or Off_Short marks whether the alarm-open state is Open and whether the point is
			// Blocked.
			string s = base.GetEventDescrtion_StateTake (descr);
			if (descr == null)
				return s;

			s = CommonLibraryContext.resEvent.State_Taken_Description_APQ(descr.alarm_open == DatabaseObjectState_AlarmOpen.State.Open ? CommonLibraryContext.resEvent.On_Short : CommonLibraryContext.resEvent.Off_Short,
				descr.blocked == DatabaseObjectState_Blocked.State.Blocked ? CommonLibraryContext.resEvent.On_Short : CommonLibraryContext.resEvent.Off_Short);
			return s;			
		}

		//контроллер точки доступа поддерживает APB?
		public override bool SupportAPB
		{
			get
			{
				Controller_Quest controller = Controller;
				// True only when the parent resolves to a Controller_Quest whose ControllerType is
				// APB.
				return controller != null && controller.ControllerType == ControllerInfo.ControllerType.APB;
			}
		}
    }
}

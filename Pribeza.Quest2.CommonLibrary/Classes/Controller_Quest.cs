/*
 * Models a controller item attached to a Quest device and keeps its settings in the base class's
 * generic integer slots. It also wires itself into connection and configuration state handling.
 * The parameterless constructor registers the connect and config states and their handlers. Each
 * handler fans an incoming event out to the children as a new event on the same model. The device
 * constructors fill defaults that CheckSelf still rejects until a nonzero door count is set.
 * Adding, deleting, or changing the address or type snapshot raises a NeedLoad event for the
 * owning device server.
 */
using System;



using System.Runtime.Serialization.Formatters.Soap;


using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;

namespace Pribeza.Quest2.CommonLibrary.Classes  
{
	[Serializable]
	public class Controller_Quest :  Item, IItemQuest
	{   
		/// <summary>
		/// Every other constructor chains here, so each instance gets the connect and config states
		/// and their event handlers before any settings are assigned.
		/// </summary>
		public Controller_Quest() : base 
			(CommonLibraryContext.lsResourse.DefaultValue_ControllerQuest_Name ,64)
		{
			DatabaseObjectState_Connect.TreatEventFunctions tef;
			DatabaseObjectState_Connect stateC = new DatabaseObjectState_Connect(this,null);
			states.Add(stateC);
			// The state may expose no handler set for an event type, so the null check avoids
			// subscribing to nothing.
			tef = stateC.GetTreatEventFunctions(EventTypeEnum.Connect);
			if(tef != null)
				tef.treatEvent += new DatabaseObjectState.DTreatEvent(TreatEvent_ConnectDisconnect);

			tef = stateC.GetTreatEventFunctions(EventTypeEnum.Disconnect);
			if(tef != null)
				tef.treatEvent += new DatabaseObjectState.DTreatEvent(TreatEvent_ConnectDisconnect);

			DatabaseObjectState_Config stateConf = new DatabaseObjectState_Config(this);
			states.Add(stateConf);

			// Config events go through the item's own event handler list rather than through the
			// config state object.
			HandlerEventsMy.AddTreatEventFunction(EventTypeEnum.Config, 
				new HandlerEvents.DTreatEvent(TreatEvent_Config));
		}
		/// <summary>
		/// Relays a non-Ok config event to each child, and marks the original as treated and not
		/// journaled so only the child events carry the outcome.
		/// </summary>
		protected void TreatEvent_Config(Event ev, TreatEventResult res)
		{
			if(ev.EventType != EventTypeEnum.Config)
				return;
			if(ev.SubEventType == SubEventTypeEnum.Ok)
				return;
			
			res.treated = true;
			res.journal = false;
			DatabaseObjectList dbList = Children;
			Event evN;
			foreach(DatabaseObject db in dbList)
			{
				// Children with a null entry are skipped.
				if(db == null)
					continue;
				evN = new Event(ev.EventType,ev.SubEventType,model);
				evN.SetEntity(db.EntityTypeMy,db.Id);
				
				switch(ev.SubEventType)
				{
					// An Error on the controller is reported to each child as WrongBankSize,
					// whatever error code the original event carried.
					case SubEventTypeEnum.Error:
						evN.ConfigErrorType = (int)en_ConfigError.WrongBankSize;
						break;
					case SubEventTypeEnum.Ok:
					case SubEventTypeEnum.NeedRestartDS:
					// Every other subtype passes the parent's ConfigErrorType through unchanged.
					default:
						// тут не должно быть... потому что это не прямая команда, а подкоманды владельца))
						evN.ConfigErrorType = ev.ConfigErrorType;
						break;
				}

				model.TreatEvent(evN);
			}
		}
		/// <summary>
		/// Binds the controller to the device and fills starting values: bank size 1, Normal type,
		/// Proximity reader, line number 1, and no doors.
		/// </summary>
		public Controller_Quest(Device_Quest dq) : this()
		{
			deviceID = dq.Id;
			TempDeviceID = dq.Id;
			model = dq.Model;
			itemTypeId = 4;
			BankSize = 1;
			ControllerType = ControllerInfo.ControllerType.Normal;
			ReaderType = ControllerInfo.ReaderType.Proximity;
			DoorCount = 0;
			NumberInLine = 1;
		}
		/// <summary>
		/// With temp set, deviceID becomes -1 so the controller is not tied to the device, but
		/// TempDeviceID still records the device id.
		/// </summary>
		public Controller_Quest(Device_Quest dq, bool temp) : this()
		{
			deviceID = temp ? -1 : dq.Id;
			TempDeviceID = dq.Id;
			model = dq.Model;
			itemTypeId = 4;
			BankSize = 1;
			ControllerType = ControllerInfo.ControllerType.Normal;
			ReaderType = ControllerInfo.ReaderType.Proximity;
			DoorCount = 0;
			NumberInLine = 1;
		}
		/// <summary>
		/// Re-issues the same connect or disconnect event type and subtype for every child item,
		/// targeting each child by its ID. Each child is enumerated as an Item.
		/// </summary>
		protected void TreatEvent_ConnectDisconnect(Event ev, TreatEventResult res)
		{
			DatabaseObjectList children = Children;
			Event evN;
			foreach(Item item in children)
			{
				evN = new Event(ev.EventType,ev.SubEventType,model);
				evN.SetEntity(Classes.Event.en_EntityType.Item,item.ID);
				model.TreatEvent(evN);
			}
		}

		#region Get&Set
		/// <summary>
		/// Worked example: BankSize 1 gives 1 * 1024 - 24 = 1000 keys, and BankSize 2 gives 2024.
		/// </summary>
		public int KeyNumberAvailable
		{
			get
			{
				return BankSize * 1024 - 24;
			}
		}
		/// <summary>
		/// BankSize, ControllerType, ReaderType, NumberInLine and DoorCount are views over the base
		/// slots Integer_01, 02, 03, 05 and 07, so they persist wherever those slots do.
		/// </summary>
		public int BankSize
		{
			get
			{
				return Integer_01;
			}
			set
			{ 
				Integer_01 = value;
			}
		}
		public ControllerInfo.ControllerType ControllerType
		{
			get 
			{
				return (ControllerInfo.ControllerType)Integer_02;
			}
			set
			{
				Integer_02 = (int)value;
			}
		}
		public ControllerInfo.ReaderType ReaderType
		{
			get 
			{
				return (ControllerInfo.ReaderType)Integer_03;
			}
			set
			{
				Integer_03 = (int)value;
			}
		}
		/// <summary>
		/// BaudRate and ComPortNumber are read from the owning device and require DeviceMy to be a
		/// Device_Quest.
		/// </summary>
		public int BaudRate
		{
			get 
			{
				return (DeviceMy as Device_Quest).BaudRate;
			}
		}
		public int NumberInLine
		{
			get 
			{
				return Integer_05;
			}
			set
			{
				Integer_05 = value;
			}
		}
		public int ComPortNumber
		{
			get 
			{
				return (DeviceMy as Device_Quest).PortNumber;
			}
		}
		public int DoorCount
		{
			get 
			{
				return Integer_07;
			}
			set
			{
				Integer_07 = value;
			}
		}
		/// <summary>
		/// Marked for XML export, so DatabaseObjectList.ToXmlString writes it as an attribute even
		/// for a temp controller whose deviceID is -1.
		/// </summary>
		[SetToXML]
		public int TempDeviceID
		{
			get
			{
				return tempDeviceID;
			}
			set
			{
				tempDeviceID = value;
			}
		}
		private int tempDeviceID = -1;

		/// <summary>
		/// Builds a new snapshot on each read, combining the controller's own settings with the
		/// device's port and baud rate. ChangePost compares two such snapshots.
		/// </summary>
		public ControllerInfo ControllerInfo
		{
			get
			{
				ControllerInfo ci = new ControllerInfo();
				ci.bankSize = BankSize;
				ci.controllerType = ControllerType;
				ci.readerType = ReaderType;
				ci.address.baudRate = BaudRate;
				ci.address.number = NumberInLine;
				ci.address.portNumber = ComPortNumber;
				return ci;
			}
		}


		public string ConnectState
		{
			get
			{
				return getStateNameByType(typeof(DatabaseObjectState_Connect));
			}
		}
		public string ConfigState
		{
			get
			{
				return getStateNameByType(typeof(DatabaseObjectState_Config));
			}
		}

		#endregion

		#region QuestFunctions

		/// <summary>
		/// WrongBankSize is the code TreatEvent_Config assigns to children when the controller
		/// reports an Error.
		/// </summary>
		public enum en_ConfigError
		{
			Unknown = 0,
			WrongReaderType = 1,
			WrongType = 2,
			WrongBankSize = 3
		}

		public QuestAddress GetQuestAddress()
		{
			QuestAddress qa = new QuestAddress();
			qa.baudRate = BaudRate;
			qa.number = NumberInLine;
			qa.portNumber = ComPortNumber;
			return qa;
		}

		#endregion
		
		#region ErrorMessages
		/// <summary>
		/// Maps a config error code to its localized text.
		/// </summary>
		public override string GetConfigErrorTypeDescription(int type)
		{
			en_ConfigError et = (en_ConfigError)type;
			switch(et)
			{
				case en_ConfigError.WrongBankSize:
					return CommonLibraryContext.resResource.ConfigError_Type_CQ_WrongBankSize;
				case en_ConfigError.WrongReaderType:
					return CommonLibraryContext.resResource.ConfigError_Type_CQ_WrongReaderType;
				case en_ConfigError.WrongType:
					return CommonLibraryContext.resResource.ConfigError_Type_CQ_WrongType;
				// Unknown and any unlisted code yield an empty string.
				default:
					return "";		
			}
		}
		#endregion

		#region override methods

		/// <summary>
		/// Always false for this item type.
		/// </summary>
		public override bool CanAdd{get{return false;}}

		/// <summary>
		/// Appends one formatted line per changed field to the base difference text. Fields are
		/// skipped when the old object is not a Controller_Quest.
		/// </summary>
		public override string GetDifferenceString(DatabaseObject oldObject)
		{
			string res = base.GetDifferenceString (oldObject);
			Controller_Quest dOld = oldObject as Controller_Quest;
			if(dOld != null)
			{
				if(Description != dOld.Description)
					res += CommonLibraryContext.resEvent.Difference_Format
					(CommonLibraryContext.resEvent.Difference_Description,
					 dOld.Description,
					 Description);
				if(ControllerType != dOld.ControllerType)
					res += CommonLibraryContext.resEvent.Difference_Format
					(CommonLibraryContext.resEvent.Difference_ControllerType,
					 dOld.ControllerType.ToString(),
					 ControllerType.ToString());
				if(ReaderType != dOld.ReaderType)
					res += CommonLibraryContext.resEvent.Difference_Format
					(CommonLibraryContext.resEvent.Difference_ReaderType,
					 dOld.ReaderType.ToString(),
					 ReaderType.ToString());
				// Bank size is shown multiplied by 1000, so a change from 1 to 2 reads as 1000 to
				// 2000.
				if(BankSize != dOld.BankSize)
					res += CommonLibraryContext.resEvent.Difference_Format
					(CommonLibraryContext.resEvent.Difference_BankSize,
					 (dOld.BankSize*1000).ToString(),
					 (BankSize*1000).ToString());
				if(DoorCount != dOld.DoorCount)
					res += CommonLibraryContext.resEvent.Difference_Format
					(CommonLibraryContext.resEvent.Difference_DoorCount,
					 dOld.DoorCount.ToString(),
					 DoorCount.ToString());
				if(NumberInLine != dOld.NumberInLine)
					res += CommonLibraryContext.resEvent.Difference_Format
					(CommonLibraryContext.resEvent.Difference_NumberInLine,
					 dOld.NumberInLine.ToString(),
					 NumberInLine.ToString());
				
			}
			return res;
		}


		/// <summary>
		/// Runs the checks in order and returns the first failure. Each later check is guarded by
		/// the result so far, and nothing here runs if the base check fails.
		/// </summary>
		public override OperationResult CheckSelf()
		{
			OperationResult result = base.CheckSelf ();
			if((bool)result == false)
				return result;

			DatabaseObjectList dbList = model.GetDatabaseObjectList(typeof(Item));
			Controller_Quest item;
			foreach(Item i in dbList)
			{
				item = i as Controller_Quest;
				// A line number must be unique among Quest controllers on the same device. For
				// example, a second controller on device 5 with NumberInLine 1 fails when another
				// already uses 1. The Id comparison keeps the object from matching itself.
				if(item != null && item.Id != Id && item.NumberInLine == NumberInLine && item.DeviceID == DeviceID)
				{
					result = new OperationResult(false,
						CommonLibraryContext.lsResourse.Message_WrongData_NumberInLine_Exist(NumberInLine.ToString(),item.Name));
					break;
				}
			}

			if((bool)result && ControllerType == ControllerInfo.ControllerType.Unknown)
			{
				result = new OperationResult(false,
					CommonLibraryContext.lsResourse.Message_WrongData_NoControllerType);
			}

			if((bool)result && ReaderType == ControllerInfo.ReaderType.Unknown)
			{
				result = new OperationResult(false,
					CommonLibraryContext.lsResourse.Message_WrongData_NoReaderType);
			}

			// A new controller from the device constructors has DoorCount 0, so it fails here
			// until a door count is set.
			if((bool)result && DoorCount == 0)
			{
				result = new OperationResult(false,
					CommonLibraryContext.lsResourse.Message_WrongData_NoDoorCount);
			}

			// An APB controller must have exactly one door.
			if(((bool)result) && ControllerType == ControllerInfo.ControllerType.APB && DoorCount != 1)
			{
				result = new OperationResult(false,
					CommonLibraryContext.lsResourse.Message_WrongData_APBOnlySingle);
			}
			return result;
		}

		/// <summary>
		/// обработка Изменение объекта
		/// </summary>
		/// <param name="obj">прежнее состояние объекта</param>
		public override void ChangePost(DatabaseObject obj)
		{
			base.ChangePost (obj);
			Controller_Quest dOld = obj as Controller_Quest;
			// The device server is told to reload only when the controller's type, reader, bank
			// size or address differs from the old object. A null or non-controller old object
			// always triggers the reload.
			if(dOld != null && dOld.ControllerInfo.IsEquals(ControllerInfo))
				return ;
			Event  evNL = new Event(EventTypeEnum.NeedLoad,SubEventTypeEnum.NotDefined,model);
			evNL.SetEntity(Classes.Event.en_EntityType.DeviceServer,DeviceServerID);
			model.TreatEvent(evNL);
		}
		/// <summary>
		/// After a controller is added, its device server receives a NeedLoad event.
		/// </summary>
		public override void AddPost()
		{
			base.AddPost ();
			Event  evNL = new Event(EventTypeEnum.NeedLoad,SubEventTypeEnum.NotDefined,model);
			evNL.SetEntity(Classes.Event.en_EntityType.DeviceServer,DeviceServerID);
			model.TreatEvent(evNL);
		}

		/// <summary>
		/// DelPre sends the same NeedLoad event to the device server from the delete pre-step.
		/// </summary>
		public override void DelPre()
		{
			base.DelPre ();
			Event  evNL = new Event(EventTypeEnum.NeedLoad,SubEventTypeEnum.NotDefined,model);
			evNL.SetEntity(Classes.Event.en_EntityType.DeviceServer,DeviceServerID);
			model.TreatEvent(evNL);
		}

		public override string GetDescriptionString()
		{
			return String.Format("{0}; тип: {1}",name,Utils.GetResourceByEnum(ControllerType));
		}

		#endregion

		/// <summary>
		/// Unrecognised codes fall through the default label to the Unknown text.
		/// </summary>
		public override string GetCommandDoneErrorTypeDescription(int type)
		{
			AccessPointQuest.en_ErrorType et = (AccessPointQuest.en_ErrorType)type;
			switch (et)
			{
				default:
				case AccessPointQuest.en_ErrorType.Unknown:
					return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_Unknown;
				case AccessPointQuest.en_ErrorType.CommandError:
					return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_CommandError;
				case AccessPointQuest.en_ErrorType.ExecutionError:
					return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_ExecutionError;
				case AccessPointQuest.en_ErrorType.Ok:
					return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_Ok;
				case AccessPointQuest.en_ErrorType.RejectedConfig:
					return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_RejectedConfig;
				case AccessPointQuest.en_ErrorType.RejectedDisconnect:
					return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_RejectedDisconnect;
				case AccessPointQuest.en_ErrorType.RejectedAddress:
					return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_RejectedAddress;
				case AccessPointQuest.en_ErrorType.ConfigError:
					return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_ConfigError;
				case AccessPointQuest.en_ErrorType.RejectedServerBusy:
					return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_RejectedServerBusy;
				case AccessPointQuest.en_ErrorType.CancelledLongTermOperation:
					return CommonLibraryContext.resResource.CommandDoneError_Type_APQ_CancelledLongTermOperation;
			}
		}
	}
}

/*
 * Turns orders aimed at access points, controllers or device servers into QuestCommand objects on
 * each device server's QueueOrderForDM, and turns events reported by device servers back into
 * model Events sent through dmMediator. PostOrderToQueue picks the queue via DSforLS_ByID, maps
 * the order type to a command code and queues it; TreatCommand later hands each queued command to
 * the device server interface. TreatEvent finds the queue by the event's URI and dispatches by
 * event code to handlers that resolve the item with GetItem and the key with GetKey. A
 * GetConfiguration event with a matching version queues the whole setup for that server.
 */
using System;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes.ConfigData;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;
using Pribeza.Quest2.CommonLibrary.Interface;

namespace Pribeza.Quest2.LogicServer
{
	public partial class DeviceManager_Quest : DeviceManager
	{
		public DeviceManager_Quest(int dev_type, ModelBase model, ISend mediator, VersionComponent ds_ver) : base(dev_type, model, mediator, ds_ver)
		{
		}

		/// <summary>
		/// Builds the ping with a null order, so TreatCommand skips its SetConfig check and sends
		/// the Ping code straight to the device server.
		/// </summary>
		public override object CreatePingCommand()
		{
			DeviceManager_Quest.QueueCommand queueCommand = new DeviceManager_Quest.QueueCommand();
			queueCommand.order = null;
			queueCommand.command = new QuestCommand();
			queueCommand.command.cmdCode = QuestCmdCode.Ping;
			return queueCommand;
		}

		/// <summary>
		/// Executes one dequeued command: obj must be a QueueCommand and i the device server
		/// connection. A SetConfig order is never sent; a CommandDone event for the order's device
		/// server is raised at once instead, and that is how the codeless SetConfig command queued
		/// by PostOrderToQueue completes. Any exception from SendCommand is reported as a WCF_ERROR
		/// result rather than thrown.
		/// </summary>
		public override OperationResult TreatCommand(object obj, object i, QueueOrderForDM order)
		{
			DeviceManager_Quest.QueueCommand queueCommand = obj as DeviceManager_Quest.QueueCommand;
			if (queueCommand == null)
			{
				Quest2Logger.Write("DeviceManager_Quest.TreatCommand(object obj, object i) : command == null", LogEventCategory.Error);
				return new OperationResult(false, "DeviceManager_Quest.TreatCommand(object obj, object i) : command == null");
			}
			if (queueCommand.order != null)
			{
				Order.en_Type en_Type = queueCommand.order.CommandType;
				if (en_Type == Order.en_Type.SetConfig)
				{
					// For a SetConfig order the order's ItemID is used as a device server ID.
					Event ev = new Event(EventTypeEnum.CommandDone, SubEventTypeEnum.NotDefined, this.model);
					ev.SetEntity(Event.en_EntityType.DeviceServer, queueCommand.order.ItemID);
					return this.dmMediator.SendEvent(ev);
				}
			}
			// A wrong connection object fails without a log entry, unlike a wrong command object
			// above.
			IDeviceServerForLogicServer_Quest deviceServerForLogicServer_Quest = i as IDeviceServerForLogicServer_Quest;
			if (deviceServerForLogicServer_Quest == null)
			{
				return new OperationResult(false, "DeviceManager_Quest.TreatCommand(object obj, object i) : ids == null");
			}
			OperationResult result;
			try
			{
				result = deviceServerForLogicServer_Quest.SendCommand(queueCommand.command);
			}
			catch (Exception)
			{
				result = new OperationResult(OperationResultType.WCF_ERROR);
			}
			return result;
		}

		/// <summary>
		/// Lists the order types this manager accepts. Listing a type here is not enough:
		/// PostOrderToQueue needs a matching case too, otherwise such an order reaches its default
		/// branch, is logged as an error and fails.
		/// </summary>
		public override bool IsMyCommand(Order order)
		{
			switch (order.CommandType)
			{
			case Order.en_Type.SetWorkType_Card:
			case Order.en_Type.LoadTables:
			case Order.en_Type.SetWorkType_Manual:
			case Order.en_Type.ResetWorkType:
			case Order.en_Type.AlarmOpenDoor:
			case Order.en_Type.CancelAlarmOpenDoor:
			case Order.en_Type.BlockDoor:
			case Order.en_Type.SetConfig:
			case Order.en_Type.ResetNormalOpenMode:
			case Order.en_Type.WatchControllers_Off:
			case Order.en_Type.SetWorkType_Lock:
			case Order.en_Type.GetState:
			case Order.en_Type.SetWorkType_GroupTZ:
			case Order.en_Type.DeleteControllersData:
			case Order.en_Type.RestoreControllers:
			case Order.en_Type.GetItems:
			case Order.en_Type.UnblockDoor:
			case Order.en_Type.APBFlag_ResetAll:
			case Order.en_Type.APB_Off:
			case Order.en_Type.APBFlag_Set:
			case Order.en_Type.APBFlag_Reset:
			case Order.en_Type.SetNormalOpenMode:
			case Order.en_Type.WatchControllers_On:
			case Order.en_Type.GetPorts:
			case Order.en_Type.OpenDoor:
			case Order.en_Type.Test:
			case Order.en_Type.APB_On:
			case Order.en_Type.Restart:
			case Order.en_Type.CancelLongTermOperation:
			case Order.en_Type.Reset:
				return true;
			default:
				return false;
			}
		}

		/// <summary>
		/// Fills a SetAPBFlag or ResetAPBFlag command for one key, sent at door number -1 with
		/// DelayUntilConnect. The QuestKey is attached before the order description and the key are
		/// checked, so on a false return the command already carries a code and an empty key;
		/// PostOrderToQueue then returns success without queuing it. The key's type and ASCII code
		/// are copied from the model's Key record named by keyID.
		/// </summary>
		protected bool PrepareQuestCommand_APBFlag_SetReset(DeviceManager_Quest.QueueCommand command, bool set_flag)
		{
			command.command.cmdCode = (set_flag ? QuestCmdCode.SetAPBFlag : QuestCmdCode.ResetAPBFlag);
			// Only the door number of the address already assigned by PostOrderToQueue changes, so
			// the address must be set before this call.
			command.command.address.doorNumber = -1;
			command.command.execType = QuestCommand.ExecType.DelayUntilConnect;
			QuestKey questKey = new QuestKey();
			command.command.additional = questKey;
			Order.Additional_APB_SetReset_Description additional_APB_SetReset_Description = command.order.Additional as Order.Additional_APB_SetReset_Description;
			if (additional_APB_SetReset_Description == null)
			{
				Quest2Logger.Write("DM_Quest.PrepareQuestCommand_APBFlag_Set : order_descr == null", LogEventCategory.Error);
				return false;
			}
			Key key = this.model.GetDatabaseObjectByID(typeof(Key), additional_APB_SetReset_Description.keyID) as Key;
			if (key == null)
			{
				Quest2Logger.Write("DM_Quest.PrepareQuestCommand_APBFlag_Set : key == null", LogEventCategory.Error);
				return false;
			}
			questKey.keyType = key.MyKeyTypeEnum;
			questKey.SetAscii(key.KeyCode);
			return true;
		}

		/// <summary>
		/// Fills a GetControllers command with the ports listed in the order's description; an
		/// empty port list yields a command with no ports. On a missing description the command
		/// keeps its code and an empty description, but the caller does not queue it.
		/// </summary>
		protected bool PrepareQuestCommand_GetItems(DeviceManager_Quest.QueueCommand command)
		{
			command.command.cmdCode = QuestCmdCode.GetControllers;
			QuestCommand.GetControllersDescription getControllersDescription = new QuestCommand.GetControllersDescription();
			command.command.additional = getControllersDescription;
			Order.Additional_GetItems_Description additional_GetItems_Description = command.order.Additional as Order.Additional_GetItems_Description;
			if (additional_GetItems_Description == null)
			{
				Quest2Logger.Write("DM_Quest.PrepareQuestCommand_GetItems : order_descr == null", LogEventCategory.Error);
				return false;
			}
			foreach (PortInfo item in additional_GetItems_Description.ports)
			{
				getControllersDescription.ports.Add(item);
			}
			return true;
		}

		/// <summary>
		/// Fills a SetDoorsParam command with the parameters of the single access point named by
		/// order.ItemID. Returns false without logging when that ID is not an AccessPointQuest. The
		/// address is not set here; each caller assigns it itself.
		/// </summary>
		protected bool PrepareQuestCommand_LoadParams(DeviceManager_Quest.QueueCommand command)
		{
			command.command.cmdCode = QuestCmdCode.SetDoorsParam;
			QuestCommand.SetDoorsParamDescription setDoorsParamDescription = new QuestCommand.SetDoorsParamDescription();
			command.command.additional = setDoorsParamDescription;
			AccessPointQuest accessPointQuest = this.model.GetDatabaseObjectByID(typeof(AccessPointQuest), command.order.ItemID) as AccessPointQuest;
			if (accessPointQuest == null)
			{
				return false;
			}
			setDoorsParamDescription.doors.Add(accessPointQuest.ParamForDS);
			return true;
		}

		/// <summary>
		/// Resolves the order's target, finds that device server's queue and appends the matching
		/// command. The recursive call below passes param 1 for each per-door copy of a controller
		/// order, and LoadTables then forces the table load. Most prepare failures still return
		/// success with nothing queued, while an unknown target, a missing queue, a busy queue or
		/// an unmapped order type end with false or BUSY_GENERAL and nothing queued.
		/// </summary>
		protected override OperationResult PostOrderToQueue(Order order, int param)
		{
			// itemID and key receive the business logic server ID and the device server ID of the
			// target; both stay -1 when a device server order names an unknown server.
			int itemID = -1;
			AccessPointQuest accessPointQuest = null;
			DeviceManager_Quest.QueueCommand queueCommand = new DeviceManager_Quest.QueueCommand();
			queueCommand.order = order;
			// Copied before the type switch, so the main command made from this order carries both
			// flags; the extra parameters command built for LoadTables does not.
			queueCommand.command.needAnswer = order.NeedAcknowledge;
			queueCommand.command.canBeRejected = order.CanBeRejected;
			int key = -1;
			switch (order.EntityType)
			{
			case Event.en_EntityType.Item:
			{
				// The Item lookup is tried as an access point first, then the same ID is tried as
				// a controller.
				accessPointQuest = (this.model.GetDatabaseObjectByID(typeof(Item), order.ItemID) as AccessPointQuest);
				if (accessPointQuest != null)
				{
					key = accessPointQuest.DeviceServerID;
					itemID = accessPointQuest.BusinessLogicServerID;
					// Commands to an access point take its device server address; device server
					// orders keep the address of a new QuestCommand.
					queueCommand.command.address = accessPointQuest.AddressForDS;
				}
				else
				{
					Controller_Quest controller_Quest = this.model.GetDatabaseObjectByID(typeof(Item), order.ItemID) as Controller_Quest;
					if (controller_Quest != null)
					{
						// Example: a controller with child items 11 and 12 produces two cloned
						// orders with ItemID 11 and 12, each posted with param 1. The first
						// failing child stops the loop and its result is returned, while children
						// already handled stay queued. A controller with no children returns
						// success and queues nothing.
						foreach (Item item in controller_Quest.Children)
						{
							// Cloning leaves the caller's order unchanged while each copy gets its
							// own ItemID.
							Order doorOrder = (Order)order.Clone();
							doorOrder.ItemID = item.ID;
							OperationResult operationResult = this.PostOrderToQueue(doorOrder, 1);
							if (!operationResult)
							{
								return operationResult;
							}
						}
						return new OperationResult(true);
					}
					return new OperationResult(false, "DeviceManager_Quest.PrepareCommand(QuestCommand command, Order order) : item doesnt exist");
				}
				break;
			}
			case Event.en_EntityType.DeviceServer:
			{
				DeviceServer deviceServer = this.model.GetDatabaseObjectByID(typeof(DeviceServer), order.ItemID) as DeviceServer;
				if (deviceServer != null)
				{
					key = deviceServer.Id;
					itemID = deviceServer.BusinessLogicServerID;
				}
				break;
			}
			default:
				return new OperationResult(false, "DeviceManager_Quest.PrepareCommand(QuestCommand command, Order order) : item doesnt exist");
			}
			// DSforLS_ByID is keyed by device server ID; when nothing usable is stored for the key
			// the order fails with no message.
			QueueOrderForDM queueOrderForDM = this.DSforLS_ByID[key] as QueueOrderForDM;
			if (queueOrderForDM == null)
			{
				return new OperationResult(false);
			}
			// A busy queue is reported at once as a failed CommandDone of error type DSDisconnect
			// on the business logic server, and the order is dropped.
			if (queueOrderForDM.State == QueueOrderForDM.en_State.Busy)
			{
				Event event_ = new Event(EventTypeEnum.CommandDone, SubEventTypeEnum.Error, this.model);
				event_.SetEntity(Event.en_EntityType.BLServer, itemID);
				event_.OrderType = order.CommandType;
				event_.OrderDoneErrorType = (int)BusinessLogicalServer.en_ErrorType.DSDisconnect;
				this.dmMediator.SendEvent(event_);
				return new OperationResult(OperationResultType.BUSY_GENERAL);
			}
			switch (order.CommandType)
			{
			// SetTTime bypasses the queue: SendTables sends the tables of every access point of
			// this server immediately, with empty set to true, and its combined result becomes the
			// order's result.
			case Order.en_Type.SetTTime:
				return new OperationResult(this.SendTables(queueOrderForDM, true, true));
			case Order.en_Type.DeleteControllersData:
				queueCommand.command.cmdCode = QuestCmdCode.DeleteAllData;
				break;
			case Order.en_Type.Test:
			case Order.en_Type.GetState:
				queueCommand.command.cmdCode = QuestCmdCode.GetState;
				break;
			case Order.en_Type.SetWorkType_GroupTZ:
				queueCommand.command.cmdCode = QuestCmdCode.SetGroupTZ;
				break;
			case Order.en_Type.SetWorkType_Card:
				queueCommand.command.cmdCode = QuestCmdCode.SetCardMode;
				break;
			case Order.en_Type.SetWorkType_Manual:
				queueCommand.command.cmdCode = QuestCmdCode.SetOpenRequestMode;
				break;
			case Order.en_Type.CancelAlarmOpenDoor:
				queueCommand.command.cmdCode = QuestCmdCode.CancelAlarmOpenDoor;
				break;
			case Order.en_Type.BlockDoor:
				queueCommand.command.cmdCode = QuestCmdCode.BlockDoor;
				break;
			case Order.en_Type.ResetWorkType:
				queueCommand.command.cmdCode = QuestCmdCode.SetClosingMode;
				break;
			case Order.en_Type.AlarmOpenDoor:
				queueCommand.command.cmdCode = QuestCmdCode.AlarmOpenDoor;
				break;
			case Order.en_Type.APB_On:
			case Order.en_Type.APB_Off:
				// APB on and off are sent at door number -1 with DelayUntilConnect, like the APB
				// flag commands.
				queueCommand.command.cmdCode = (order.CommandType == Order.en_Type.APB_On) ? QuestCmdCode.AntiPassBackOn : QuestCmdCode.AntiPassBackOff;
				queueCommand.command.execType = QuestCommand.ExecType.DelayUntilConnect;
				queueCommand.command.address.doorNumber = -1;
				break;
			case Order.en_Type.APBFlag_ResetAll:
				queueCommand.command.cmdCode = QuestCmdCode.ResetAPBFlagAll;
				queueCommand.command.execType = QuestCommand.ExecType.DelayUntilConnect;
				queueCommand.command.address.doorNumber = -1;
				break;
			case Order.en_Type.WatchControllers_On:
				queueCommand.command.address.doorNumber = -1;
				queueCommand.command.cmdCode = QuestCmdCode.GiveControllersData;
				break;
			case Order.en_Type.SetNormalOpenMode:
				queueCommand.command.cmdCode = QuestCmdCode.NormalOpenMode;
				queueCommand.command.address.doorNumber = -1;
				break;
			case Order.en_Type.APBFlag_Set:
				// On false the prepare method has already logged; success is still returned and
				// nothing is queued.
				if (this.PrepareQuestCommand_APBFlag_SetReset(queueCommand, true))
				{
					break;
				}
				return new OperationResult(true);
			case Order.en_Type.APBFlag_Reset:
				if (this.PrepareQuestCommand_APBFlag_SetReset(queueCommand, false))
				{
					break;
				}
				return new OperationResult(true);
			case Order.en_Type.LoadTables:
			{
				// PrepareQuestCommand_LoadTables fills the tables command; for a per-door copy of
				// a controller order (param 1) loadForced is then set on its KeyAndTimeTable.
				if (!this.PrepareQuestCommand_LoadTables(queueCommand, false))
				{
					return new OperationResult(true);
				}
				if (param == 1)
				{
					QuestCommand.KeyAndTimeTable keyAndTimeTable = queueCommand.command.additional as QuestCommand.KeyAndTimeTable;
					if (keyAndTimeTable != null)
					{
						keyAndTimeTable.loadForced = true;
					}
				}
				// A second command carries the door parameters; it gets its own cloned order and
				// is queued before the tables command, so the parameters reach the queue first.
				// accessPointQuest is set only by the Item branch above, so this case expects an
				// access point order.
				DeviceManager_Quest.QueueCommand loadParamsCommand = new DeviceManager_Quest.QueueCommand();
				loadParamsCommand.order = (order.Clone() as Order);
				loadParamsCommand.command.address = accessPointQuest.AddressForDS;
				if (!this.PrepareQuestCommand_LoadParams(loadParamsCommand))
				{
					return new OperationResult(true);
				}
				queueOrderForDM.AddCommand(loadParamsCommand);
				break;
			}
			case Order.en_Type.GetItems:
				if (this.PrepareQuestCommand_GetItems(queueCommand))
				{
					break;
				}
				return new OperationResult(true);
			case Order.en_Type.UnblockDoor:
				queueCommand.command.cmdCode = QuestCmdCode.UnblockDoor;
				break;
			case Order.en_Type.OpenDoor:
				queueCommand.command.cmdCode = QuestCmdCode.OpenDoor;
				break;
			case Order.en_Type.Restart:
				queueCommand.command.cmdCode = QuestCmdCode.Restart;
				break;
			case Order.en_Type.Start:
				queueCommand.command.cmdCode = QuestCmdCode.Start;
				break;
			case Order.en_Type.Stop:
			case Order.en_Type.TreatTrialStop:
				queueCommand.command.cmdCode = QuestCmdCode.Stop;
				break;
			case Order.en_Type.CancelLongTermOperation:
				queueCommand.command.cmdCode = QuestCmdCode.CancelLongTermOperation;
				break;
			case Order.en_Type.RestoreControllers:
				queueCommand.command.cmdCode = QuestCmdCode.RestoreControllersFromBackUp;
				break;
			case Order.en_Type.GetPorts:
				queueCommand.command.cmdCode = QuestCmdCode.GetPorts;
				break;
			case Order.en_Type.LoadParams:
				if (this.PrepareQuestCommand_LoadParams(queueCommand))
				{
					break;
				}
				return new OperationResult(true);
			// SetConfig gets no command code; TreatCommand recognises it by its order and raises
			// CommandDone instead of sending anything.
			case Order.en_Type.SetConfig:
				break;
			case Order.en_Type.Reset:
			{
				// сброс тревоги точки доступа: событие Reset (DatabaseObjectState_Alarm), без команды серверу устройств
				Event event_reset = new Event(EventTypeEnum.Reset, SubEventTypeEnum.ByCommand, this.model);
				event_reset.SetEntity(Event.en_EntityType.Item, order.ItemID);
				event_reset.OperatorId = order.OperatorID;
				// The busy check above still applies here, although no command is queued for
				// Reset.
				return this.dmMediator.SendEvent(event_reset);
			}
			default:
				Quest2Logger.Write("the command hasnt been implemented in DeviceManager_Quest.PostOrderToQueue()", LogEventCategory.Error);
				return new OperationResult(false, "the command hasnt been implemented in DeviceManager_Quest.PostOrderToQueue()");
			}
			// Reached by every case that broke out of the switch; the command joins the end of the
			// server's queue.
			queueOrderForDM.AddCommand(queueCommand);
			return new OperationResult(true);
		}

		/// <summary>
		/// Returns a failure result for every event.
		/// </summary>
		protected override OperationResult SendEventMy(Event ev)
		{
			return new OperationResult(false, "DeviceManager_Quest.SendEventMy(Event ev) : the hasnt been developed");
		}

		/// <summary>
		/// Handles a device server announcing itself: the VersionComponent it sends must match
		/// deviceServerVersion by general version number. On a mismatch an
		/// IncorrectComponentVersion config event is raised for the server, a warning names the
		/// server host (or "???" when its record is missing), and nothing is queued. On a match the
		/// controller configuration, door parameters, key tables and anti-passback setup are queued
		/// in that order.
		/// </summary>
		protected OperationResult TreatQuestEvent_GetConfiguration(QueueOrderForDM queue, QuestEvent ev_q)
		{
			VersionComponent versionComponent = ev_q.additional as VersionComponent;
			if (versionComponent == null)
			{
				Quest2Logger.Write("DM_Quest.TreatQuestEvent_GetConfiguration : Quest event corrupt!!!\n" + ev_q.ToString(), LogEventCategory.Error);
				return new OperationResult(false, "Quest event corrupt!!!");
			}

			if(!this.deviceServerVersion.IsEqualGeneralVersionNumber(versionComponent))
			{
				Event event_ = new Event(EventTypeEnum.Config, SubEventTypeEnum.IncorrectComponentVersion, this.model);
				event_.SetEntity(Event.en_EntityType.DeviceServer, queue.ds_id);
				event_.Time = ev_q.eventTime;
				this.dmMediator.SendEvent(event_);
				DeviceServer deviceServer = this.model.GetDatabaseObjectByID(typeof(DeviceServer), queue.ds_id) as DeviceServer;
				if (deviceServer == null)
				{
					Quest2Logger.Write(CommonLibraryContext.lsResourse.Quest2LoggerMsg_IncorrectComponentVersion_DS_Quest("???"), LogEventType.Warning);
				}
				else
				{
					Quest2Logger.Write(CommonLibraryContext.lsResourse.Quest2LoggerMsg_IncorrectComponentVersion_DS_Quest(deviceServer.Detail.host), LogEventType.Warning);
				}
				return new OperationResult(OperationResultType.WRONG_CONFIGURATION);
			}
			// The results of the four steps are not checked; SendTables queues here instead of
			// sending immediately, so it returns true in this call.
			this.SendConfiguration(queue);
			this.SendParams(queue);
			this.SendTables(queue, false, false);
			this.SendAPB(queue);
			return new OperationResult(true);
		}

		/// <summary>
		/// Queues one SetDoorsParam command, with no order and no answer requested, holding the
		/// parameters of every access point of this server; with no access points the doors list
		/// goes out empty.
		/// </summary>
		private void SendParams(QueueOrderForDM queue)
		{
			QuestCommand questCommand = new QuestCommand();
			questCommand.needAnswer = false;
			questCommand.cmdCode = QuestCmdCode.SetDoorsParam;
			DatabaseObjectList databaseObjectList = this.model.GetDatabaseObjectList(typeof(AccessPointQuest));
			QuestCommand.SetDoorsParamDescription setDoorsParamDescription = new QuestCommand.SetDoorsParamDescription();
			foreach (AccessPointQuest accessPointQuest in databaseObjectList)
			{
				if (accessPointQuest != null && accessPointQuest.DeviceServerID == queue.ds_id)
				{
					setDoorsParamDescription.doors.Add(accessPointQuest.ParamForDS);
				}
			}
			questCommand.additional = setDoorsParamDescription;
			DeviceManager_Quest.QueueCommand queueCommand = new DeviceManager_Quest.QueueCommand();
			queueCommand.command = questCommand;
			queue.AddCommand(queueCommand);
		}

		/// <summary>
		/// Builds one SetTables command per access point of this server. With immediately set, each
		/// command goes straight through TreatCommandImmediately and the results are ANDed;
		/// otherwise the commands are queued and true is returned. needAnswer, cmdCode and address
		/// are set after PrepareQuestCommand_LoadTables, so they override anything it set.
		/// </summary>
		private bool SendTables(QueueOrderForDM queue, bool empty, bool immediately)
		{
			bool result = true;
			DatabaseObjectList databaseObjectList = this.model.GetDatabaseObjectList(typeof(AccessPointQuest));
			// One Order object is shared by every command built here; only its ItemID changes
			// before each prepare call, so after the loop all these commands refer to an order
			// holding the last access point's ID.
			Order order = new Order();
			foreach (AccessPointQuest accessPointQuest in databaseObjectList)
			{
				if (accessPointQuest != null && accessPointQuest.DeviceServerID == queue.ds_id)
				{
					order.ItemID = accessPointQuest.ID;
					DeviceManager_Quest.QueueCommand queueCommand = new DeviceManager_Quest.QueueCommand();
					queueCommand.order = order;
					this.PrepareQuestCommand_LoadTables(queueCommand, empty);
					queueCommand.command.needAnswer = false;
					queueCommand.command.cmdCode = QuestCmdCode.SetTables;
					queueCommand.command.address = accessPointQuest.AddressForDS;
					if (immediately)
					{
						// Because of short-circuit evaluation, once an immediate send returns
						// false the remaining access points are skipped: with three access points
						// and the second failing, the third is never sent and false is returned.
						result = (result && queue.TreatCommandImmediately(queueCommand));
					}
					else
					{
						queue.AddCommand(queueCommand);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Sets up anti-passback for this server in two passes. Each APB group is first asked to
		/// send its own initialisation for the server. Then every access point of the server that
		/// supports APB but belongs to no group gets an AntiPassBackOff command at door number -1
		/// that expects an answer. Example: access points A in a group and B in none, both
		/// supporting APB, give a single AntiPassBackOff, for B.
		/// </summary>
		private void SendAPB(QueueOrderForDM queue)
		{
			DatabaseObjectList databaseObjectList = this.model.GetDatabaseObjectList(typeof(AccessPointGroup_APB));
			foreach (AccessPointGroup_APB accessPointGroup_APB in databaseObjectList)
			{
				accessPointGroup_APB.SendInitCommandToDevice(queue.ds_id);
			}
			DatabaseObjectList accessPointList = this.model.GetDatabaseObjectList(typeof(AccessPointQuest));
			foreach (AccessPointQuest accessPointQuest in accessPointList)
			{
				if (accessPointQuest.DeviceServerID == queue.ds_id && accessPointQuest.SupportAPB)
				{
					bool withoutGroup = true;
					// databaseObjectList is still the APB group list fetched above, reused here to
					// test membership.
					foreach (AccessPointGroup_APB group in databaseObjectList)
					{
						if (group.ContainsEntityById(accessPointQuest.ID))
						{
							withoutGroup = false;
							break;
						}
					}
					if (withoutGroup)
					{
						QuestCommand questCommand = new QuestCommand();
						questCommand.needAnswer = true;
						questCommand.cmdCode = QuestCmdCode.AntiPassBackOff;
						questCommand.address = accessPointQuest.AddressForDS;
						questCommand.address.doorNumber = -1;
						DeviceManager_Quest.QueueCommand obj = new DeviceManager_Quest.QueueCommand();
						obj.command = questCommand;
						queue.AddCommand(obj);
					}
				}
			}
		}

		/// <summary>
		/// Queues one SetConfiguration command listing the ControllerInfo of every controller of
		/// this server and expecting an answer; after a matching GetConfiguration event it is the
		/// first command queued.
		/// </summary>
		private void SendConfiguration(QueueOrderForDM queue)
		{
			QuestCommand questCommand = new QuestCommand();
			questCommand.needAnswer = true;
			questCommand.cmdCode = QuestCmdCode.SetConfiguration;
			DatabaseObjectList databaseObjectList = this.model.GetDatabaseObjectList(typeof(Controller_Quest));
			QuestCommand.SetConfigurationDescription setConfigurationDescription = new QuestCommand.SetConfigurationDescription();
			foreach (Controller_Quest controller_Quest in databaseObjectList)
			{
				if (controller_Quest != null && controller_Quest.DeviceServerID == queue.ds_id)
				{
					setConfigurationDescription.controllers.Add(controller_Quest.ControllerInfo);
				}
			}
			questCommand.additional = setConfigurationDescription;
			DeviceManager_Quest.QueueCommand queueCommand = new DeviceManager_Quest.QueueCommand();
			queueCommand.command = questCommand;
			queue.AddCommand(queueCommand);
		}

		/// <summary>
		/// Raises Connect or Disconnect for the item found at the event's address; an unmatched
		/// address fails with no event. TreatEvent discards this result.
		/// </summary>
		protected OperationResult TreatQuestEvent_ConnectDisconnec(QuestEvent q_ev, int ds_id, bool connect)
		{
			Event ev = new Event(connect ? EventTypeEnum.Connect : EventTypeEnum.Disconnect, SubEventTypeEnum.NotDefined, this.model);
			Item item = this.GetItem(q_ev, ds_id);
			if (item == null)
			{
				return new OperationResult(false, "Item hasnt been found");
			}
			ev.Time = q_ev.eventTime;
			ev.SetEntity(Event.en_EntityType.Item, item.ID);
			return this.dmMediator.SendEvent(ev);
		}

		/// <summary>
		/// Scans every Item of the given device server that implements IItemQuest and returns the
		/// first whose address matches the event's. Two rules match: EqualsWithoutBR, or
		/// EqualsWithoutDoorNumberBR when the stored door number is 0 and the event's is above 0.
		/// Example: an item stored at door 0 matches an event from door 2 with the other address
		/// fields equal; an item stored at door 1 does not. Returns null when nothing matches or
		/// the list is missing.
		/// </summary>
		protected Item GetItem(QuestEvent q_ev, int ds_id)
		{
			DatabaseObjectList databaseObjectList = this.model.GetDatabaseObjectList(typeof(Item));
			if (databaseObjectList == null)
			{
				return null;
			}
			foreach (Item item in databaseObjectList)
			{
				if (item.DeviceServerID == ds_id)
				{
					IItemQuest itemQuest = item as IItemQuest;
					if (itemQuest != null)
					{
						QuestAddress questAddress = itemQuest.GetQuestAddress();
						if (questAddress != null)
						{
							if (questAddress.EqualsWithoutBR(q_ev.address))
							{
								return item;
							}
							if (questAddress.EqualsWithoutDoorNumberBR(q_ev.address) && questAddress.doorNumber == 0 && q_ev.address.doorNumber > 0)
							{
								return item;
							}
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Linear scan returning the first Key whose KeyCode equals the event key's ASCII form;
		/// null key info, a missing list or no match give null, which the event handlers turn into
		/// user -1 and key -1.
		/// </summary>
		protected Key GetKey(QuestKey q_key)
		{
			if (q_key == null)
			{
				return null;
			}
			DatabaseObjectList databaseObjectList = this.model.GetDatabaseObjectList(typeof(Key));
			if (databaseObjectList == null)
			{
				return null;
			}
			foreach (Key key in databaseObjectList)
			{
				if (q_key.IsEqualASCII(key.KeyCode))
				{
					return key;
				}
			}
			return null;
		}

		/// <summary>
		/// Reports that the device server started a command. The event's entity is the device
		/// server itself or the item found by address, chosen by the address's entity type; any
		/// other type fails. The order type is recovered from the command code by
		/// QuestCommand.ConvertToOrderType.
		/// </summary>
		protected OperationResult TreatQuestEvent_CommandStart(QuestEvent q_ev, int ds_id)
		{
			QuestEvent.CommandStartDescription commandStartDescription = q_ev.additional as QuestEvent.CommandStartDescription;
			if (commandStartDescription == null)
			{
				Quest2Logger.Write("DM_Quest.TreatQuestEvent_CommandStart : Quest event corrupt!!!\n" + q_ev.ToString(), LogEventCategory.Error);
				return new OperationResult(false, "Quest event corrupt!!!");
			}
			Event ev = new Event(EventTypeEnum.CommandStart, SubEventTypeEnum.Ok, this.model);
			int entityId = -1;
			switch (q_ev.address.EntityType)
			{
			case Event.en_EntityType.DeviceServer:
				entityId = ds_id;
				break;
			case Event.en_EntityType.Item:
			{
				Item item = this.GetItem(q_ev, ds_id);
				if (item == null)
				{
					return new OperationResult(false, "Item hasnt been found");
				}
				entityId = item.ID;
				break;
			}
			default:
				return new OperationResult(false, "Receiver hasnt been recognized");
			}
			ev.SetEntity(q_ev.address.EntityType, entityId);
			ev.OrderType = QuestCommand.ConvertToOrderType(commandStartDescription.cmd.cmdCode);
			ev.Time = q_ev.eventTime;
			return this.dmMediator.SendEvent(ev);
		}

		/// <summary>
		/// Same shape as TreatQuestEvent_CommandStart but for completion: return code Done becomes
		/// Ok and Error becomes Error, and any other code fails with no event. The kind of error
		/// from ReturnType_APQ is passed on as OrderDoneErrorType.
		/// </summary>
		protected OperationResult TreatQuestEvent_CommandDone(QuestEvent q_ev, int ds_id)
		{
			QuestEvent.CommandDoneDescription commandDoneDescription = q_ev.additional as QuestEvent.CommandDoneDescription;
			if (commandDoneDescription == null)
			{
				Quest2Logger.Write("DM_Quest.TreatQuestEvent_CommandDone : Quest event corrupt!!!\n" + q_ev.ToString(), LogEventCategory.Error);
				return new OperationResult(false, "Quest event corrupt!!!");
			}
			SubEventTypeEnum eventType;
			switch (commandDoneDescription.returnCode)
			{
			case QuestEvent.CommandDoneDescription.ReturnCode.Done:
				eventType = SubEventTypeEnum.Ok;
				break;
			case QuestEvent.CommandDoneDescription.ReturnCode.Error:
				eventType = SubEventTypeEnum.Error;
				break;
			default:
				return new OperationResult(false, "TreatQuestEvent_CommandDone : I couldnt recognize descr.returnCode");
			}
			Event ev = new Event(EventTypeEnum.CommandDone, eventType, this.model);
			int entityId = -1;
			switch (q_ev.address.EntityType)
			{
			case Event.en_EntityType.DeviceServer:
				entityId = ds_id;
				break;
			case Event.en_EntityType.Item:
			{
				Item item = this.GetItem(q_ev, ds_id);
				if (item == null)
				{
					return new OperationResult(false, "Item hasnt been found");
				}
				entityId = item.ID;
				break;
			}
			default:
				return new OperationResult(false, "Receiver hasnt been recognized");
			}
			ev.SetEntity(q_ev.address.EntityType, entityId);
			ev.Time = q_ev.eventTime;
			ev.OrderType = QuestCommand.ConvertToOrderType(commandDoneDescription.cmd.cmdCode);
			ev.OrderDoneErrorType = (int)commandDoneDescription.ReturnType_APQ;
			return this.dmMediator.SendEvent(ev);
		}

		/// <summary>
		/// Sends an UnknownKey event with the key's raw ASCII code and key type; fails with no
		/// event when the event carries no key. item must be non-null, which the caller has already
		/// checked.
		/// </summary>
		protected OperationResult CreateUnknownKeyEvent(QuestEvent q_ev, Item item)
		{
			if (q_ev.keyInfo == null)
			{
				return new OperationResult(false);
			}
			Event ev = new Event(EventTypeEnum.UnknownKey, SubEventTypeEnum.ByKey, this.model);
			ev.Time = q_ev.eventTime;
			ev.KeyCode = q_ev.keyInfo.GetAscii();
			ev.SetEntity(Event.en_EntityType.Item, item.ID);
			ev.KeyTypeEnum = q_ev.keyInfo.keyType;
			return this.dmMediator.SendEvent(ev);
		}

		/// <summary>
		/// The item is checked before the description, so an unmatched address fails even with a
		/// valid description. An unknown key gives user -1 and key -1, and the key's text form goes
		/// into KeyCode instead. Sources ByButton, ByCommand and ByKey map to the sub-type of the
		/// same name; any other source fails with no event.
		/// </summary>
		protected OperationResult TreatQuestEvent_AccessGranted(QuestEvent q_ev, int ds_id)
		{
			Item item = this.GetItem(q_ev, ds_id);
			if (item == null)
			{
				Quest2Logger.Write("DM_Quest.TreatQuestEvent_AccessGranted : Item hasnt been found\n" + q_ev.ToString(), LogEventCategory.Error);
				return new OperationResult(false, "Item hasnt been found");
			}
			QuestEvent.AccessGrantedDescription accessGrantedDescription = q_ev.additional as QuestEvent.AccessGrantedDescription;
			if (accessGrantedDescription == null)
			{
				Quest2Logger.Write("DM_Quest.TreatQuestEvent_AccessGranted : Quest event corrupt!!!\n" + q_ev.ToString(), LogEventCategory.Error);
				return new OperationResult(false, "Quest event corrupt!!!");
			}
			Key key = this.GetKey(q_ev.keyInfo);
			int userId = (key == null) ? -1 : key.UserID;
			SubEventTypeEnum eventType;
			switch (accessGrantedDescription.source)
			{
			case QuestEvent.AccessGrantedDescription.Source.ByButton:
				eventType = SubEventTypeEnum.ByButton;
				break;
			case QuestEvent.AccessGrantedDescription.Source.ByCommand:
				eventType = SubEventTypeEnum.ByCommand;
				break;
			case QuestEvent.AccessGrantedDescription.Source.ByKey:
				eventType = SubEventTypeEnum.ByKey;
				break;
			default:
				return new OperationResult(false, "TreatQuestEvent_AccessGranted:unsupported source");
			}
			Event ev = new Event(EventTypeEnum.AccessGranted, eventType, this.model);
			ev.Time = q_ev.eventTime;
			ev.SetEntity(Event.en_EntityType.Item, item.ID);
			ev.UserId = userId;
			ev.KeyId = ((key == null) ? -1 : key.Id);
			if (key == null && q_ev.keyInfo != null)
			{
				ev.KeyCode = q_ev.keyInfo.ToString();
			}
			return this.dmMediator.SendEvent(ev);
		}

		/// <summary>
		/// Maps a denial reason to an event. For reason UnknownKey there are three paths: with no
		/// matching Key, CreateUnknownKeyEvent sends the event (or fails when the event has no key)
		/// and its result is returned, so no second event follows; with a Key whose UserID is -1,
		/// an UnknownKey event is built below carrying that key's ID; with a Key bound to a user,
		/// an AccessDenied event of sub-type AccessPoint is sent.
		/// </summary>
		protected OperationResult TreatQuestEvent_AccessDenied(QuestEvent q_ev, int ds_id)
		{
			Item item = this.GetItem(q_ev, ds_id);
			if (item == null)
			{
				Quest2Logger.Write("DM_Quest.TreatQuestEvent_AccessDenied : Item hasnt been found\n" + q_ev.ToString(), LogEventCategory.Error);
				return new OperationResult(false, "Item hasnt been found");
			}
			QuestEvent.AccessDeniedDescription accessDeniedDescription = q_ev.additional as QuestEvent.AccessDeniedDescription;
			if (accessDeniedDescription == null)
			{
				Quest2Logger.Write("DM_Quest.TreatQuestEvent_AccessDenied : Quest event corrupt!!!\n" + q_ev.ToString(), LogEventCategory.Error);
				return new OperationResult(false, "Quest event corrupt!!!");
			}
			Key key = this.GetKey(q_ev.keyInfo);
			int userId = (key == null) ? -1 : key.UserID;
			OperationResult operationResult = null;
			if (key == null && accessDeniedDescription.reason == QuestEvent.AccessDeniedDescription.Reason.UnknownKey)
			{
				operationResult = this.CreateUnknownKeyEvent(q_ev, item);
			}
			EventTypeEnum eventType;
			SubEventTypeEnum eventSubType;
			// The other listed reasons become AccessDenied with sub-type Blocked,
			// Disallowed_ByValidity_Key, Time or APB; unlisted reasons fail with no event.
			switch (accessDeniedDescription.reason)
			{
			case QuestEvent.AccessDeniedDescription.Reason.Blocked:
				eventSubType = SubEventTypeEnum.Blocked;
				eventType = EventTypeEnum.AccessDenied;
				break;
			case QuestEvent.AccessDeniedDescription.Reason.KeyExpiryDate:
				eventSubType = SubEventTypeEnum.Disallowed_ByValidity_Key;
				eventType = EventTypeEnum.AccessDenied;
				break;
			case QuestEvent.AccessDeniedDescription.Reason.Schedule:
				eventSubType = SubEventTypeEnum.Time;
				eventType = EventTypeEnum.AccessDenied;
				break;
			case QuestEvent.AccessDeniedDescription.Reason.APB:
				eventSubType = SubEventTypeEnum.APB;
				eventType = EventTypeEnum.AccessDenied;
				break;
			case QuestEvent.AccessDeniedDescription.Reason.UnknownKey:
				if (userId == -1)
				{
					eventSubType = SubEventTypeEnum.ByKey;
					eventType = EventTypeEnum.UnknownKey;
					if (operationResult != null)
					{
						return operationResult;
					}
				}
				else
				{
					eventSubType = SubEventTypeEnum.AccessPoint;
					eventType = EventTypeEnum.AccessDenied;
				}
				break;
			default:
				return new OperationResult(false, "TreatQuestEvent_AccessDenied:unsupported reason");
			}
			Event ev = new Event(eventType, eventSubType, this.model);
			ev.Time = q_ev.eventTime;
			ev.UserId = userId;
			ev.SetEntity(Event.en_EntityType.Item, item.ID);
			ev.KeyId = ((key == null) ? -1 : key.Id);
			if (key == null && q_ev.keyInfo != null)
			{
				ev.KeyCode = q_ev.keyInfo.ToString();
			}
			return this.dmMediator.SendEvent(ev);
		}

		/// <summary>
		/// Only an AccessPointQuest can take this event. The event type comes from GetPassEventType
		/// for the event's door number, except that a door opened by command is always reported as
		/// Pass. The key is handled as for access granted.
		/// </summary>
		protected OperationResult TreatQuestEvent_DoorOpened(QuestEvent q_ev, int ds_id)
		{
			AccessPointQuest accessPointQuest = this.GetItem(q_ev, ds_id) as AccessPointQuest;
			if (accessPointQuest == null)
			{
				Quest2Logger.Write("DM_Quest.TreatQuestEvent_DoorOpened : Item hasnt been found\n" + q_ev.ToString(), LogEventCategory.Error);
				return new OperationResult(false, "Item hasnt been found");
			}
			Key key = this.GetKey(q_ev.keyInfo);
			int userId = (key == null) ? -1 : key.UserID;
			QuestEvent.DoorOpenedDescription doorOpenedDescription = q_ev.additional as QuestEvent.DoorOpenedDescription;
			if (doorOpenedDescription == null)
			{
				Quest2Logger.Write("DM_Quest.TreatQuestEvent_DoorOpened : Quest event corrupt!!!\n" + q_ev.ToString(), LogEventCategory.Error);
				return new OperationResult(false, "Quest event corrupt!!!");
			}
			EventTypeEnum eventType = accessPointQuest.GetPassEventType(q_ev.address.doorNumber);
			SubEventTypeEnum eventSubType;
			switch (doorOpenedDescription.source)
			{
			case QuestEvent.DoorOpenedDescription.Source.ByButton:
				eventSubType = SubEventTypeEnum.ByButton;
				break;
			case QuestEvent.DoorOpenedDescription.Source.ByCommand:
				eventType = EventTypeEnum.Pass;
				eventSubType = SubEventTypeEnum.ByCommand;
				break;
			case QuestEvent.DoorOpenedDescription.Source.ByKey:
				eventSubType = SubEventTypeEnum.ByKey;
				break;
			default:
				return new OperationResult(false, "TreatQuestEvent_AccessGranted:unsupported source");
			}
			Event ev = new Event(eventType, eventSubType, this.model);
			ev.Time = q_ev.eventTime;
			ev.SetEntity(Event.en_EntityType.Item, accessPointQuest.ID);
			ev.UserId = userId;
			ev.KeyId = ((key == null) ? -1 : key.Id);
			if (key == null && q_ev.keyInfo != null)
			{
				ev.KeyCode = q_ev.keyInfo.ToString();
			}
			return this.dmMediator.SendEvent(ev);
		}

		/// <summary>
		/// Reported as a LeaveOpen event on the matching item.
		/// </summary>
		protected OperationResult TreatQuestEvent_CloseTimeout(QuestEvent q_ev, int ds_id)
		{
			Item item = this.GetItem(q_ev, ds_id);
			if (item == null)
			{
				Quest2Logger.Write("DM_Quest.TreatQuestEvent_CloseTimeout : Item hasnt been found\n" + q_ev.ToString(), LogEventCategory.Error);
				return new OperationResult(false, "Item hasnt been found");
			}
			Event ev = new Event(EventTypeEnum.LeaveOpen, SubEventTypeEnum.NotDefined, this.model);
			ev.Time = q_ev.eventTime;
			ev.SetEntity(Event.en_EntityType.Item, item.ID);
			return this.dmMediator.SendEvent(ev);
		}

		/// <summary>
		/// Reported as Alarm with sub-type Broken on the matching item; an unmatched address fails
		/// with no event.
		/// </summary>
		protected OperationResult TreatQuestEvent_Broken(QuestEvent q_ev, int ds_id)
		{
			Event ev = new Event(EventTypeEnum.Alarm, SubEventTypeEnum.Broken, this.model);
			ev.Time = q_ev.eventTime;
			Item item = this.GetItem(q_ev, ds_id);
			if (item == null)
			{
				Quest2Logger.Write("DM_Quest.TreatQuestEvent_Broken : Item hasnt been found\n" + q_ev.ToString(), LogEventCategory.Error);
				return new OperationResult(false, "Item hasnt been found");
			}
			ev.SetEntity(Event.en_EntityType.Item, item.ID);
			return this.dmMediator.SendEvent(ev);
		}

		/// <summary>
		/// Forwards the controller list reported by the device server as a Config ItemsInfo event
		/// on that server; a missing description fails and nothing is sent.
		/// </summary>
		protected OperationResult TreatQuestEvent_ControllersData(QuestEvent q_ev, int ds_id)
		{
			Event ev = new Event(EventTypeEnum.Config, SubEventTypeEnum.ItemsInfo, this.model);
			ev.Time = q_ev.eventTime;
			ev.SetEntity(Event.en_EntityType.DeviceServer, ds_id);
			Event.ItemsData_Quest_Description itemsData_Quest_Description = new Event.ItemsData_Quest_Description();
			ev.Additional = itemsData_Quest_Description;
			QuestEvent.ControllersDataDescription controllersDataDescription = q_ev.additional as QuestEvent.ControllersDataDescription;
			if (controllersDataDescription == null)
			{
				Quest2Logger.Write("DM_Quest.TreatQuestEvent_ControllersData : q_ev_descr == null", LogEventCategory.Error);
				return new OperationResult(false);
			}
			foreach (ControllerInfo item in controllersDataDescription.controllers)
			{
				itemsData_Quest_Description.items.Add(item);
			}
			return this.dmMediator.SendEvent(ev);
		}

		/// <summary>
		/// Unlike the other handlers, a missing description does not fail here: ConfigErrorType is
		/// then 0. The device server ID is also set on the event.
		/// </summary>
		protected OperationResult TreatQuestEvent_ConfigError(QuestEvent q_ev, int ds_id)
		{
			Item item = this.GetItem(q_ev, ds_id);
			if (item == null)
			{
				Quest2Logger.Write("DM_Quest.TreatQuestEvent_ConfigError : Item hasnt been found\n" + q_ev.ToString(), LogEventCategory.Error);
				return new OperationResult(false, "Item hasnt been found");
			}
			Event ev = new Event(EventTypeEnum.Config, SubEventTypeEnum.Error, this.model);
			ev.Time = q_ev.eventTime;
			ev.DeviceServerId = ds_id;
			ev.SetEntity(Event.en_EntityType.Item, item.ID);
			QuestEvent.ConfigErrorDescription configErrorDescription = q_ev.additional as QuestEvent.ConfigErrorDescription;
			ev.ConfigErrorType = ((configErrorDescription == null) ? 0 : ((int)configErrorDescription.ErrorType));
			return this.dmMediator.SendEvent(ev);
		}

		/// <summary>
		/// Copies the AlarmOpen and Blocked flags into a State Taken event for the matching item.
		/// </summary>
		protected OperationResult TreatQuestEvent_StateData(QuestEvent q_ev, int ds_id)
		{
			Item item = this.GetItem(q_ev, ds_id);
			if (item == null)
			{
				Quest2Logger.Write("DM_Quest.TreatQuestEvent_StateData : Item hasnt been found\n" + q_ev.ToString(), LogEventCategory.Error);
				return new OperationResult(false, "Item hasnt been found");
			}
			QuestEvent.StateDataDescription stateDataDescription = q_ev.additional as QuestEvent.StateDataDescription;
			if (stateDataDescription == null)
			{
				Quest2Logger.Write("DM_Quest.TreatQuestEvent_StateData : q_ev_descr == null", LogEventCategory.Error);
				return new OperationResult(false);
			}
			Event ev = new Event(EventTypeEnum.State, SubEventTypeEnum.Taken, this.model);
			ev.Time = q_ev.eventTime;
			ev.DeviceServerId = ds_id;
			ev.SetEntity(Event.en_EntityType.Item, item.ID);
			Event.StateTaken_Description stateTaken_Description = new Event.StateTaken_Description();
			stateTaken_Description.alarm_open = stateDataDescription.AlarmOpen;
			stateTaken_Description.blocked = stateDataDescription.Blocked;
			ev.Additional = stateTaken_Description;
			return this.dmMediator.SendEvent(ev);
		}

		/// <summary>
		/// Forwards the reported port list as a Config PortsInfo event on the device server; a
		/// missing description fails and nothing is sent.
		/// </summary>
		protected OperationResult TreatQuestEvent_PortsData(QuestEvent q_ev, int ds_id)
		{
			Event ev = new Event(EventTypeEnum.Config, SubEventTypeEnum.PortsInfo, this.model);
			ev.Time = q_ev.eventTime;
			ev.SetEntity(Event.en_EntityType.DeviceServer, ds_id);
			Event.PortsData_Description portsData_Description = new Event.PortsData_Description();
			ev.Additional = portsData_Description;
			QuestEvent.PortsDataDescription portsDataDescription = q_ev.additional as QuestEvent.PortsDataDescription;
			if (portsDataDescription == null)
			{
				Quest2Logger.Write("DM_Quest.TreatQuestEvent_PortsData : q_ev_descr == null", LogEventCategory.Error);
				return new OperationResult(false);
			}
			foreach (PortInfo item in portsDataDescription.ports)
			{
				portsData_Description.ports.Add(item);
			}
			return this.dmMediator.SendEvent(ev);
		}

		/// <summary>
		/// SensorAlarm events become Alarm with sub-type ByTamper on the matching item.
		/// </summary>
		protected OperationResult TreatQuestEvent_SensorAlarm(QuestEvent q_ev, int ds_id)
		{
			Event ev = new Event(EventTypeEnum.Alarm, SubEventTypeEnum.ByTamper, this.model);
			ev.Time = q_ev.eventTime;
			Item item = this.GetItem(q_ev, ds_id);
			if (item == null)
			{
				Quest2Logger.Write("DM_Quest.TreatQuestEvent_SensorAlarm : Item hasnt been found\n" + q_ev.ToString(), LogEventCategory.Error);
				return new OperationResult(false, "Item hasnt been found");
			}
			ev.SetEntity(Event.en_EntityType.Item, item.ID);
			return this.dmMediator.SendEvent(ev);
		}

		/// <summary>
		/// Entry point for events from device servers. The queue is looked up by the signature URI
		/// in upper case, then by URI_IP in upper case, so the map's keys must be stored upper
		/// case. Only the GetConfiguration result is returned; the other handlers' results are
		/// discarded, so success is returned even when they fail. Event codes with no case also
		/// return success and do nothing.
		/// </summary>
		public OperationResult TreatEvent(QuestEvent ev_q)
		{
			QueueOrderForDM queueOrderForDM = this.DSforLS_ByURI[ev_q.signature.URI.ToUpper()] as QueueOrderForDM;
			if (queueOrderForDM == null)
			{
				queueOrderForDM = (this.DSforLS_ByURI[ev_q.signature.URI_IP.ToUpper()] as QueueOrderForDM);
			}
			if (queueOrderForDM == null)
			{
				return new OperationResult(OperationResultType.UNKNOWN_DEVICE_SERVER);
			}
			OperationResult result = new OperationResult(true);
			switch (ev_q.eventCode)
			{
			case QuestEventCode.GetConfiguration:
				result = this.TreatQuestEvent_GetConfiguration(queueOrderForDM, ev_q);
				break;
			case QuestEventCode.Connect:
				this.TreatQuestEvent_ConnectDisconnec(ev_q, queueOrderForDM.ds_id, true);
				break;
			case QuestEventCode.Disconnect:
				this.TreatQuestEvent_ConnectDisconnec(ev_q, queueOrderForDM.ds_id, false);
				break;
			case QuestEventCode.CommandStart:
				this.TreatQuestEvent_CommandStart(ev_q, queueOrderForDM.ds_id);
				break;
			case QuestEventCode.CommandDone:
				this.TreatQuestEvent_CommandDone(ev_q, queueOrderForDM.ds_id);
				break;
			case QuestEventCode.AccessGranted:
				this.TreatQuestEvent_AccessGranted(ev_q, queueOrderForDM.ds_id);
				break;
			case QuestEventCode.AccessDenied:
				this.TreatQuestEvent_AccessDenied(ev_q, queueOrderForDM.ds_id);
				break;
			case QuestEventCode.DoorOpened:
				this.TreatQuestEvent_DoorOpened(ev_q, queueOrderForDM.ds_id);
				break;
			case QuestEventCode.CloseTimeout:
				this.TreatQuestEvent_CloseTimeout(ev_q, queueOrderForDM.ds_id);
				break;
			case QuestEventCode.Broken:
				this.TreatQuestEvent_Broken(ev_q, queueOrderForDM.ds_id);
				break;
			case QuestEventCode.SensorAlarm:
				this.TreatQuestEvent_SensorAlarm(ev_q, queueOrderForDM.ds_id);
				break;
			case QuestEventCode.PortsData:
				this.TreatQuestEvent_PortsData(ev_q, queueOrderForDM.ds_id);
				break;
			case QuestEventCode.ControllersData:
				this.TreatQuestEvent_ControllersData(ev_q, queueOrderForDM.ds_id);
				break;
			case QuestEventCode.ConfigError:
				this.TreatQuestEvent_ConfigError(ev_q, queueOrderForDM.ds_id);
				break;
			case QuestEventCode.StateData:
				this.TreatQuestEvent_StateData(ev_q, queueOrderForDM.ds_id);
				break;
			}
			return result;
		}

		/// <summary>
		/// Entry of a device server queue: the command to send plus the order it came from. command
		/// is created with the object, so callers set its fields directly; order stays null for
		/// commands built by the manager itself, such as ping, parameters, configuration and
		/// anti-passback commands.
		/// </summary>
		protected class QueueCommand
		{
			/// <summary>
			/// TreatCommand reads it to recognise SetConfig; null skips that check.
			/// </summary>
			public Order order;

			public QuestCommand command = new QuestCommand();
		}
	}
}

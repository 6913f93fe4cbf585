/*
 * Exposes a remote endpoint, as a MarshalByRefObject, for database access, login and logout,
 * commands, events, ping, licence and version queries. Nearly every method forwards to static
 * members of LogicServerContext. Reads build an empty container, a list or an instance of the
 * requested type, and pass it to LogicServerContext.idp to fill. Commands and events go to
 * dmMediator, and login and logout become Event objects handed to model.TreatEvent. The class
 * keeps no state of its own, so LogicServerContext must be populated before calls arrive; only
 * GetAuthorizationInfo and Ping check LogicServerContext.Initialized.
 */
using System;

namespace Pribeza.Quest2.LogicServer
{
	using System.Runtime.Remoting.Lifetime;
	using Pribeza.Quest2.CommonLibrary;
	using Pribeza.Quest2.CommonLibrary.Classes;
    using Pribeza.Quest2.CommonLibrary.Classes.ConfigData;
	using Pribeza.Quest2.CommonLibrary.Interface;

	public class LSforWS : MarshalByRefObject, ILogicServerForWorkStation, IAuthorization, ISend, IPing
	{
		#region IDatabaseProvider implementation

		public OperationResult GetObjectListByFilter(DatabaseRequest request, out DatabaseObjectList dbObjList)
		{
			// The out list is typed by request.DestType before idp fills it, so the caller gets a
			// list object even when the returned result is a failure.
			dbObjList = new DatabaseObjectList(request.DestType);

			return LogicServerContext.idp.GetObjectListByFilter(request, dbObjList);
		}

		public OperationResult GetDatabaseObjectList(Type dbObjType, out DatabaseObjectList dbObjList)
		{
			dbObjList = new DatabaseObjectList(dbObjType);
			return LogicServerContext.idp.GetDatabaseObjectList(dbObjList);
		}

		public OperationResult GetDatabaseObjectListTop(Type dbObjType, int topCount, out DatabaseObjectList dbObjList)
		{
			dbObjList = new DatabaseObjectList(dbObjType);
			return LogicServerContext.idp.GetDatabaseObjectListTop(dbObjList, topCount);
		}

		public OperationResult GetDatabaseObjectListLast(Type dbObjType, int lastID, out DatabaseObjectList dbObjList)
		{
			dbObjList = new DatabaseObjectList(dbObjType);
			return LogicServerContext.idp.GetDatabaseObjectListLast(dbObjList, lastID);
		}

		public OperationResult GetDatabaseObjectDeletedList(Type dbObjType, out DatabaseObjectList dbObjList)
		{
			dbObjList = new DatabaseObjectList(dbObjType);

			return LogicServerContext.idp.GetDatabaseObjectDeletedList(dbObjList);
		}

		public OperationResult GetDatabaseObjectById(Type dbObjType, int id, out DatabaseObject dbObj)
		{
			// dbObjType needs a public parameterless constructor and must derive from
			// DatabaseObject; otherwise Activator throws or the cast fails before idp is called.
			dbObj = (DatabaseObject)Activator.CreateInstance(dbObjType);

			return LogicServerContext.idp.GetDatabaseObjectById(id, dbObj);
		}

		public OperationResult SetDatabaseObjectById(DatabaseObject dbObj)
		{
			return LogicServerContext.idp.SetDatabaseObjectById(dbObj);
		}

		/// <summary>
		/// Saves a batch one object at a time and folds the per-object results into a single
		/// OperationResult.
		/// </summary>
		public OperationResult SetDatabaseObjectById(DatabaseObjectList dbObjList)
		{
			OperationResult operationResultOne = null;
			OperationResult operationResultMany = null;
			OperationResult opRes = null;
			User user;
			foreach (DatabaseObject dbObj in dbObjList)
			{
				if (dbObj is User)
				{
					user = dbObj as User;
					if (user != null)
					{
						// Users in the batch are flagged with GroupUpdateFlag = 1 before being
						// saved.
						user.GroupUpdateFlag = 1; // 1 - помечается пользователь для обновления, 0 - не помечается
					}
				}

				// A failed save does not stop the loop, so later objects are still written.
				opRes = LogicServerContext.idp.SetDatabaseObjectById(dbObj);
				// Only the first success and the first failure are kept; later results are
				// discarded.
				if (opRes && operationResultOne == null)       // Если все ок
				{
					operationResultOne = opRes;
				}
				if (!opRes && operationResultMany == null)     // Если нет результата и был как минимим один результат 
				{
					operationResultMany = opRes;
				}
			}

			// With no failures, the first success is returned; an empty list leaves both null and
			// returns null.
			if (operationResultMany == null) // Если нет результата и не был получен нигде результат 
			{
				return operationResultOne;
			}

			// If every save failed, the first failure is returned as is.
			if (operationResultOne == null) // Если есть результат  но нигде не был получен успешный результат 
			{
				return operationResultMany;
			}

			// Mixed outcome, e.g. results ok, fail, ok: both fields are set, so a new error is
			// built carrying the text of the first failure.
			opRes = new OperationResult(false, OperationResultType.Error_WS_AddingObject_LastOneCanceled, operationResultMany.Text);

			return opRes;
		}

		public OperationResult AddDatabaseObject(DatabaseObject dbObj, out int id)
		{
			OperationResult result = LogicServerContext.idp.AddDatabaseObject(dbObj);
			if (result)
			{
				// Id is read from dbObj after idp.AddDatabaseObject returns; -1 in the else branch
				// marks a failed add.
				id = dbObj.Id;
			}
			else
			{
				id = -1;
			}

			return result;
		}

		public OperationResult RemoveDatabaseObjectById(Type dbObjType, int id, string eventAction)
		{
			return LogicServerContext.idp.RemoveDatabaseObjectById(dbObjType, id, eventAction);
		}

		public OperationResult RemoveDatabaseObjectList(System.Collections.ArrayList item_list)
		{
			return LogicServerContext.idp.RemoveDatabaseObjectList(item_list);
		}

		public OperationResult RemoveDatabaseObjectList(Type dbObjType)
		{
			return LogicServerContext.idp.RemoveDatabaseObjectList(dbObjType);
		}

		public OperationResult GetSerializedObjectByType(Type objectType, out string serializedObject)
		{
			string result = "";

			OperationResult opRes = LogicServerContext.idp.GetSerializedObjectByType(objectType, ref result);

			// Для данного типа необходимо исключить позиции, которые не соответствую лицензии
			if (objectType == typeof(TaskConfig))
			{
				// TaskConfig is deserialized, filtered through SetAccordingLicence against the
				// current licence, and serialized again before it is returned.
				TaskConfig tc = (TaskConfig)SerializedObject.DeserializeFrom(result);

				tc.SetAccordingLicence(LogicServerContext.Licence);

				result = Quest2.CommonLibrary.Classes.SerializedObject.ToSerializedString(tc);
			}

			serializedObject = result;
			return opRes;
		}

		public OperationResult GetAuthorizationInfo(ref AuthorizationInfo info)
		{
			if (!LogicServerContext.Initialized)
			{
				return new OperationResult(OperationResultType.Error_LS_AuthorizationInitialization);
			}
			// The host must be accepted by wsMediator.ConnectWS before idp is asked to fill the
			// authorization info.
			if (!LogicServerContext.wsMediator.ConnectWS(info.HostName))
			{
				return new OperationResult(OperationResultType.Error_LS_IncorrectInstallWS);
			}

			OperationResult result = LogicServerContext.idp.GetAuthorizationInfo(ref info);

			// OperatorID of -1 after idp fills info returns idp's result unchanged, with no
			// version check and no Login event.
			if (info.OperatorID == -1)     // Если пользователь не авторизуется
			{
				return result;
			}
			// Если версия компонентов WS не совпадает с LS
			if (!LogicServerContext.versionComponentsData.VersionWS.IsEqualVersionNumber(info.ComponentVersion))
			{
				result = new OperationResult(OperationResultType.Error_LS_IncorrectComponentVersion);
				Quest2Logger.Write(CommonLibraryContext.lsResourse.Quest2LoggerMsg_IncorrectComponentVersion_WS(info.HostName),
					LogEventType.Warning);
				return result;
			}

			// PingPeriod is only set for an operator whose component version matches.
			info.PingPeriod = LogicServerContext.pingingComponentsData.PeriodPinging;

			// Login is recorded by handing an Event to model.TreatEvent, tagged with this server's
			// id, the operator and the host.
			Event ev = new Event(EventTypeEnum.SubsystemManaging, SubEventTypeEnum.Login, LogicServerContext.model);
			ev.BusinessLogicalServerId = LogicServerContext.id;
			ev.OperatorId = info.OperatorID;
			ev.EntityType = Event.en_EntityType.B_Operator;
			ev.HostName = info.HostName;
			LogicServerContext.model.TreatEvent(ev);

			return result;
		}

		public OperationResult SendCommand(Order order)
		{
			System.Console.WriteLine("SendCommand");
			OperationResult result = new OperationResult(true);		
	
			// When the order asks for journaling, the event is written through idp before anything
			// else; if that write fails, the command is never sent.
			if (order.NeedSaveInJournal)
			{
				Event ev = new Event(EventTypeEnum.SubsystemManaging, SubEventTypeEnum.Command, LogicServerContext.model);
				ev.OperatorId = order.OperatorID;
				ev.OrderType = order.CommandType;
				ev.EntityType = order.EntityType;
				ev.HostName = order.HostName;
				//BAPQPT_681 Добавлен ID в ev 
				ev.SetEntityID(ev.EntityType, order.ItemID);
				result = (OperationResult)LogicServerContext.idp.AddDatabaseObject(ev);
			}

			if (!result) return result;

			// If dmMediator reports shutdown, the command is refused, with a code that depends on
			// whether the licence is Demo. Any journal entry written above is kept.
			if (LogicServerContext.dmMediator.IsShutDown())
			{
				if (LogicServerContext.Licence.LicenceType == LicenceDescrition.en_Type.Demo)
				{
					result = new OperationResult(OperationResultType.Invalid_LS_CommandDemoExpired);
				}
				else
				{
					result = new OperationResult(OperationResultType.Invalid_LS_didTakenShutDown);
				}
			}
			else
			{
				result = LogicServerContext.dmMediator.SendCommand(order);
			}

			return result;
		}

		public OperationResult SendEvent(Event ev)
		{
			System.Console.WriteLine("SendEvent");
			return LogicServerContext.dmMediator.SendEvent(ev);
		}

		public OperationResult GetDatabaseObjectStatesById(Type dbObjType, int id, out System.Collections.ArrayList states)
		{
			// States is null when the model has no object with this id or the object is not a
			// DatabaseObjectWithState; the result is true either way.
			DatabaseObjectWithState stDevName = LogicServerContext.model.GetDatabaseObjectByID(dbObjType, id) as DatabaseObjectWithState;

			states = stDevName == null ? null : stDevName.States;

			return new OperationResult(true);
		}

		public OperationResult Logoff_Operator(LogoffOperatorInfo info)
		{
			// OperatorID of -1 yields false and records no Logout event.
			if (info.OperatorID == -1)
			{
				return new OperationResult(false);
			}

			Event ev = new Event(EventTypeEnum.SubsystemManaging, SubEventTypeEnum.Logout, LogicServerContext.model);
			ev.BusinessLogicalServerId = LogicServerContext.id;
			ev.OperatorId = info.OperatorID;
			ev.EntityType = Event.en_EntityType.B_Operator;
			ev.HostName = info.HostName;
			LogicServerContext.model.TreatEvent(ev);

			return new OperationResult(true);
		}

		public OperationResult Ping(string host)
		{
			// Before initialization, success is returned without contacting wsMediator.
			if (!LogicServerContext.Initialized)
			{
				return new OperationResult(true);
			}

			return LogicServerContext.wsMediator.PingWS(host);
		}

		public OperationResult GetCurrentLicence(out LicenceDescrition licence)
		{
			// A fresh LicenceDescrition receives the current licence's values through CopyValueTo
			// and is returned through the out parameter.
			licence = new LicenceDescrition();
			LogicServerContext.Licence.CopyValueTo(licence);

			return new OperationResult(true);
		}

		public OperationResult GetCurrentVersion(out VersionComponent ver)
		{
			// Version is taken from the assembly that contains this class.
			ver = new VersionComponent(System.Reflection.Assembly.GetExecutingAssembly());

			return new OperationResult(true);
		}

        /// <summary>
        /// Возвращает OperationResult.Result = false в случае если в ДМ ЗАВИСЛИ
        /// </summary>
		public OperationResult IsConfigOk()
		{
			OperationResult op_res;
			// Same shutdown check and Demo/non-Demo result codes as SendCommand, but nothing is
			// sent.
			if (LogicServerContext.dmMediator.IsShutDown())
			{
				if (LogicServerContext.Licence.LicenceType == LicenceDescrition.en_Type.Demo)
				{
					op_res = new OperationResult(OperationResultType.Invalid_LS_CommandDemoExpired);
				}
				else
				{
					op_res = new OperationResult(OperationResultType.Invalid_LS_didTakenShutDown);
				}
			}
			else 
            {
                op_res = new OperationResult(true);
            }
			return op_res;
		}
		#endregion
	}
}

/*
 * Exposes logic-server data and commands to an external system as a remotable object. The list and
 * command methods first check the licence's VN integration flag and, when it is off, return an
 * empty list or OperationNotAllowed without touching the server. Orders, access points and event
 * kinds are returned as parallel id and name arrays built from the shared LogicServerContext
 * model. Events are read incrementally with a cursor that the caller keeps and passes by ref to
 * GetQuestEventList. Commands are first journaled as an event through LogicServerContext.idp and
 * then handed to dmMediator.
 */
using System;
using Daldenor.Quest2.QuestExtLanvito;
using Pribeza.Quest2.LogicCommon;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Interface;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.LogicServer
{
    /// <summary>
    /// Because it derives from MarshalByRefObject, remote callers work through a proxy, and every
    /// call runs here against the server-wide LogicServerContext state.
    /// </summary>
    public class LSforES : MarshalByRefObject, Pribeza.Quest2.QuestExtCommonLibrary.ILSforES, ISend
    {
        public LSforES()
            : base()
        { }

        /// <summary>
        /// Returns a fixed set of five orders. Entry i of orderIdList and entry i of orderNameList
        /// describe the same order, so both arrays must stay in step when an order is added or
        /// removed.
        /// </summary>
        public Pribeza.Quest2.QuestExtCommonLibrary.QuestOrderList GetQuestOrderList()
        {
            Pribeza.Quest2.QuestExtCommonLibrary.QuestOrderList list = new Pribeza.Quest2.QuestExtCommonLibrary.QuestOrderList();
            // With the integration disabled, the list is returned without its arrays being filled.
            if (!LogicServerContext.Licence.IsIntegration_VN_Accessible())
                return list;
            list.orderIdList = new int[5];
            list.orderNameList = new string[5];
            list.orderIdList[0] = (int)Order.en_Type.GetState;
            list.orderNameList[0] = Order.GetOrderName(Order.en_Type.GetState);
            list.orderIdList[1] = (int)Order.en_Type.HardLock;
            list.orderNameList[1] = Order.GetOrderName(Order.en_Type.HardLock);
            list.orderIdList[2] = (int)Order.en_Type.ResetEvents;
            list.orderNameList[2] = Order.GetOrderName(Order.en_Type.ResetEvents);
            list.orderIdList[3] = (int)Order.en_Type.ResetNorm;
            list.orderNameList[3] = Order.GetOrderName(Order.en_Type.ResetNorm);
            list.orderIdList[4] = (int)Order.en_Type.SoftLock;
            list.orderNameList[4] = Order.GetOrderName(Order.en_Type.SoftLock);
            return list;
        }

        /// <summary>
        /// Journals the order as an ExtSystem event, then forwards it to dmMediator. The result is
        /// OperationNotAllowed when unlicensed, the write error if journaling fails,
        /// DemoModeShutdown for a demo licence with the mediator shut down, and otherwise whatever
        /// dmMediator.SendCommand returns.
        /// </summary>
        public OperationResult SendCommand(Order order) {
            if (! LogicServerContext.Licence.IsIntegration_VN_Accessible())
                return new OperationResult(OperationResultType.OperationNotAllowed);
            Event justSendEvent = new Event(
                EventTypeEnum.ExtSystem,
                SubEventTypeEnum.Common,
                LogicServerContext.model);
            justSendEvent.OperatorId = order.OperatorID;
            justSendEvent.OrderType = order.CommandType;
            justSendEvent.EntityType = order.EntityType;
            justSendEvent.HostName = order.HostName;
            justSendEvent.SetEntityID(justSendEvent.EntityType, order.ItemID);

            // The journal write comes before the shutdown check, so a command refused with
            // DemoModeShutdown still leaves an event record. A failed write stops here, and the
            // order is not sent.
            OperationResult res = LogicServerContext.idp.AddDatabaseObject(justSendEvent);
            if (!res)
                return res;

            //сделаем полную проверку - без этого могут пройти сообщения для тех АТ, которые в демо-режиме оборудованы доп. оборудованием,
            //но запущены в работу при недоступном сервере со стороны АТ (когда на каждую АТ запускалась отдельная копия программы)
            if ((LogicServerContext.Licence.LicenceType == LicenceDescrition.en_Type.Demo) && (LogicServerContext.dmMediator.IsShutDown()))
            {
                // Only a demo licence is checked for shutdown here; with any other licence type
                // the order goes to dmMediator regardless of its state.
                return new OperationResult(OperationResultType.DemoModeShutdown);
            }
            else
               return  LogicServerContext.dmMediator.SendCommand(order);


        }

        /// <summary>
        /// Not supported on this interface: it returns a failed result carrying a message and
        /// ignores the event.
        /// </summary>
        public OperationResult SendEvent(Event ev)
        {

            OperationResult opres = new OperationResult(false, "This method doesnt support");
            return opres;
        }

        /// <summary>
        /// Works as a cursor. A lastEventId of -1 only positions the cursor and returns an empty
        /// list. Any other value fetches the events that idp returns for that id, keeps the
        /// access-point events whose kind is published to the external system, and moves the cursor
        /// forward.
        /// </summary>
        public Pribeza.Quest2.QuestExtCommonLibrary.QuestEventList GetQuestEventList(ref int lastEventId) {

            Pribeza.Quest2.QuestExtCommonLibrary.QuestEventList list = new Pribeza.Quest2.QuestExtCommonLibrary.QuestEventList();
            if (!LogicServerContext.Licence.IsIntegration_VN_Accessible())
                return list;
            // On this first call lastEventId is set from the top event returned by
            // GetDatabaseObjectListTop(…, 1), or to 0 when there are none. If the query fails, it
            // stays -1 and the next call tries again.
            if (lastEventId == -1) {
                if (LogicServerContext.idp != null) {
                    DatabaseObjectList newList = new DatabaseObjectList(typeof(Event));
                    OperationResult res = LogicServerContext.idp.GetDatabaseObjectListTop(newList, 1);
                    if (res) {
                        if (newList.Count > 0) {
                            Event ev = (Event)newList.GetByIndex(0);
                            lastEventId = ev.Id;
                        }
                        else
                            lastEventId = 0;
                    }         
                }
                return list;
            }
            if (LogicServerContext.idp != null) {
                DatabaseObjectList newList = new DatabaseObjectList(typeof(Event));
                // When this query fails, lastEventId is left unchanged and the list comes back
                // with its arrays unfilled.
                OperationResult res = LogicServerContext.idp.GetDatabaseObjectListLast(newList, lastEventId);
                if (res) {
                    DatabaseObjectList modelList = new DatabaseObjectList(typeof(Event));
                    int count = 0;
                    foreach (Event ev in newList) {
                        if (ev != null) {
                            // An event is kept only when it concerns an access point and its
                            // type/subtype link id is listed in eventKindListForES.
                            if ((ev.EntityType == Event.en_EntityType.AccessPoint) && (LogicServerContext.eventKindListForES.ContainsId(ev.EventTypeAndSubEventTypeLinkId))) {
                                // The model is attached before Item is read, and events whose Item
                                // is still null are dropped.
                                ev.Model = LogicServerContext.model;
                                if (ev.Item == null)
                                    continue;
                                modelList.Add(ev);
                                count++;
                            }
                        }
                        // The cursor advances over every event read, including those filtered out.
                        // For example, with lastEventId 40 and events 41, 42 and 43, where 42 is
                        // filtered, the cursor ends at 43 and two entries are returned.
                        if (ev.Id > lastEventId)
                            lastEventId = ev.Id;
                    }
                    // The arrays are sized by the number of kept events, so every slot is filled
                    // by the loop below.
                    list.eventKindIdList = new int[count];
                    list.accessPointIdList = new int[count];
                    list.eventDescriptionList = new string[count];
                    int index = 0;
                    foreach (Event ev in modelList) {
                        list.eventKindIdList[index] = ev.EventTypeAndSubEventTypeLinkId;
                        list.accessPointIdList[index] = ev.ItemId;
                        list.eventDescriptionList[index] = ev.DescriptionForES;
                        index++;
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Lists every AccessPointBase object in the model as id/name pairs; a missing model or
        /// list leaves the arrays unset.
        /// </summary>
        public Pribeza.Quest2.QuestExtCommonLibrary.AccessPointList GetAccessPointList() {
            Pribeza.Quest2.QuestExtCommonLibrary.AccessPointList list = new Pribeza.Quest2.QuestExtCommonLibrary.AccessPointList();
            if (!LogicServerContext.Licence.IsIntegration_VN_Accessible())
                return list;
            if (LogicServerContext.model != null) {
                DatabaseObjectList acpList = LogicServerContext.model.GetDatabaseObjectList(typeof(AccessPointBase));
                if (acpList != null) {
                    // The arrays are sized by the full list count, while index advances only for
                    // non-null entries, so a null entry leaves a default slot at the end.
                    list.accessPointIdList = new int[acpList.Count];
                    list.accessPointNameList = new string[acpList.Count];
                    int index = 0;
                    foreach (DatabaseObjectWithName acp in acpList) {
                        if (acp != null) {
                            list.accessPointIdList[index] = acp.Id;
                            list.accessPointNameList[index] = acp.Name;
                            index++;
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Publishes only the event kinds that are both present in the model and listed in
        /// eventKindListForES, with ToString() used as the name.
        /// </summary>
        public Pribeza.Quest2.QuestExtCommonLibrary.EventKindList GetEventKindList() {
            Pribeza.Quest2.QuestExtCommonLibrary.EventKindList list = new Pribeza.Quest2.QuestExtCommonLibrary.EventKindList();
            if (!LogicServerContext.Licence.IsIntegration_VN_Accessible())
                return list;
            if (LogicServerContext.model != null) {
                DatabaseObjectList eventKindList = LogicServerContext.model.GetDatabaseObjectList(typeof(Link_EventTypeAndSubEventType));
                if (eventKindList != null) {
                    // The arrays are sized by eventKindListForES.Count and filled in model order.
                    // A kind listed for the external system but absent from the model leaves a
                    // default slot at the end.
                    list.eventKindIdList = new int[LogicServerContext.eventKindListForES.Count];
                    list.eventKindNameList = new string[LogicServerContext.eventKindListForES.Count];
                    int index = 0;
                    foreach (Link_EventTypeAndSubEventType eventKind in eventKindList) {
                        if ((eventKind != null) && (LogicServerContext.eventKindListForES.ContainsId(eventKind.Id))) {
                            list.eventKindIdList[index] = eventKind.Id;
                            list.eventKindNameList[index] = eventKind.ToString();
                            index++;

                        }
                    }
                }
            }
            return list;

        }
    }
}

/*
 * Groups database entities through link objects. The abstract base finds the links whose GroupId
 * matches its own Id and caches them. From that cache it resolves entities, checks membership,
 * builds change descriptions and serialises the links to XML for storage. AccessPointGroup_APB
 * applies this to access points for anti-passback. On add, change, delete and the InitFinished
 * system event it sends APB on/off and flag set/reset orders to each member point that supports
 * APB. A daily amnesty timer, active only in an SBL-type model, resets all flags at the configured
 * time of day.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
    [Serializable]
    public abstract class EntityGroup_Base : DatabaseObjectWithName
    {
        [NonSerialized]
        private static int max_len_desc = 256;

        /// <summary>
        /// XML form of the link list written to the database. It is filled lazily by Links or
        /// refreshed by PrepareForSendToBD.
        /// </summary>
        protected string links = null; //Для хранения в БД

        //Body
        private string description;

        #region DefProperties

        [SetToDB]
        public string Links
        {
            // Once links is non-null this returns the stored string unchanged, so later changes to
            // the link list appear here only after PrepareForSendToBD rebuilds it.
            get
            {
                if (links == null)//вытащили не автоматом а программно поэтому надлюдать за порядком вызова - вызываеться в последнюю очередь
                    links = Link_EntityAndGroupList.ToXmlString();
                return links;
            }
        }

        [GetFromDB]
        [SetToDB]
        public string Description
        {
            get { return description; }
            set
            {
                description = value;
            }
        }

        public string GridDescription
        {
            // Maps an empty description to null for grid display, so "" shows as an empty cell
            // while any other text is passed through.
            get { return Description == "" ? null : Description; }
        }

        /// <summary>
        /// Кол-во элементов, входящих в группу.
        /// Используется в тригерном триборе "Клавиатура"
        /// </summary>
        public int EntityCount
        {
            get { return Link_EntityAndGroupList.Count; }
        }

        #endregion

        #region Link_EntityAndGroupList

        /// <summary>
        /// Cached links of this group. It is null until first read and reset to null on Clone.
        /// </summary>
        [NonSerialized]
        protected DatabaseObjectList link_EntityAndGroupList = null;
        protected Type typeOfLink = null;
        protected Type typeOfEntity = null;

        /// <summary>
        /// typeOfLink selects which model list holds the links, and typeOfEntity selects the list
        /// that link EntityIds are resolved against.
        /// </summary>
        public EntityGroup_Base(string name, int maxNameLenght, Type typeOfLink, Type typeOfEntity) : base(name, maxNameLenght)
        {
            this.typeOfLink = typeOfLink;
            this.typeOfEntity = typeOfEntity;
        }

        public virtual DatabaseObjectList Link_EntityAndGroupList
        {
            // Built once on first access from the model's list of typeOfLink, keeping the links
            // whose GroupId equals Id. If Model is null, a fresh empty list is returned and not
            // cached, so a later call retries. A group with Id -1 caches an empty list. Links
            // added to the model after the cache was built are not picked up.
            get
            {
                if (link_EntityAndGroupList == null)
                {
                    if (Model == null)  //Не должно происходить
                    {
                        return new DatabaseObjectList(typeOfLink);
                    }

                    link_EntityAndGroupList = new DatabaseObjectList(typeOfLink);

                    DatabaseObjectList listLinks = model.GetDatabaseObjectList(typeOfLink);
                    if (listLinks != null)
                    {
                        if (Id != -1) //для вновь создаваемых не имеет смысла искать
                        {
                            // Every element of the model list is cast to
                            // Link_EntityAndEntityGroup, so typeOfLink must name a type derived
                            // from it.
                            foreach (Link_EntityAndEntityGroup linkElement in listLinks)
                            {
                                if (linkElement.GroupId == Id)
                                {
                                    link_EntityAndGroupList.Add(linkElement);
                                }
                            }
                        }
                    }
                }
                
                return link_EntityAndGroupList;
            }
        }

        /// <summary>
        /// Есть ли в группе сущность с заданным id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool ContainsEntityById(int id)
        {
            if (Link_EntityAndGroupList != null)
            {
                foreach (Link_EntityAndEntityGroup linkElement in Link_EntityAndGroupList)
                {
                    if (linkElement.EntityId == id)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Удалить сущность с заданным id из группы
        /// </summary>
        /// <param name="id"></param>
        public void RemoveEntityById(int id)
        {
            if (Link_EntityAndGroupList != null)
            {
                // Iterates backwards so that RemoveAt does not shift elements that are still to be
                // visited. Every link with the id is removed, duplicates included. Only the cached
                // list is changed, and the Links XML follows on the next PrepareForSendToBD.
                for (int i = Link_EntityAndGroupList.Count - 1; i >= 0; i--)
                {
                    Link_EntityAndEntityGroup linkElement = Link_EntityAndGroupList[i] as Link_EntityAndEntityGroup;
                    if (linkElement.EntityId == id)
                    {
                        Link_EntityAndGroupList.RemoveAt(i);
                    }
                }
            }
        }

        #endregion

        public DatabaseObjectList EntityList
        {
            // Builds a new list on every call by resolving each link's EntityId in the model under
            // typeOfEntity. Links whose entity is not found are skipped, and null is returned when
            // there is no model.
            get
            {
                if (model == null) return null;

                DatabaseObjectList listEntity = new DatabaseObjectList(typeOfEntity);
                foreach (Link_EntityAndEntityGroup linkElement in Link_EntityAndGroupList)
                {
                    DatabaseObject entity = model.GetDatabaseObjectByID(typeOfEntity, linkElement.EntityId);
                    if (entity != null)
                    {
                        listEntity.Add(entity);
                    }
                }
                return listEntity;
            }
        }
        
        #region Funcs

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Two groups are equal when the lists returned by EntityList compare equal. Any object
            // that is not an EntityGroup_Base gives false.
            bool result = false;

            EntityGroup_Base group = obj as EntityGroup_Base;

            if (group != null)
            {
                result = EntityList.Equals(group.EntityList);
            }

            return result;
        }

        public override void PrepareForSendToBD(ObjectOperation objOper, int operatorId, int extSystemTypeID)
        {
            base.PrepareForSendToBD(objOper, operatorId, extSystemTypeID);

            // Re-serialises the current link list into links for every operation except Remove.
            if (objOper != ObjectOperation.Remove) //При удалении не нужны эти данные
            {
                links = Link_EntityAndGroupList.ToXmlString();
            }
        }

        /// <summary>
        /// After the base text and any description change, it lists links in this group whose
        /// EntityId is absent from the old group as added, and then links in the old group absent
        /// from this one as removed. Each run starts with Difference_Added or Difference_Removed,
        /// continues with Difference_Next, and ends with ";". For example, old entities {1,2} and
        /// current {2,3} give "added 3;" then "removed 1;". The lists are compared pairwise, so
        /// cost grows with the product of their sizes.
        /// </summary>
        public override string GetDifferenceString(DatabaseObject oldObject)
        {
            string difference = base.GetDifferenceString(oldObject);

            EntityGroup_Base oldEntityGroup = oldObject as EntityGroup_Base;
            if (oldEntityGroup != null)
            {
                if (Description != oldEntityGroup.Description)
                    difference += CommonLibraryContext.resEvent.Difference_Format(
                        CommonLibraryContext.resEvent.Difference_Description, 
                        oldEntityGroup.Description, Description);

                // oldList holds this group's links and newList holds the previous object's links,
                // so the first loop finds additions and the second finds removals.
                DatabaseObjectList oldList = Link_EntityAndGroupList;
                DatabaseObjectList newList = oldEntityGroup.Link_EntityAndGroupList;
                
                bool first = true;
                foreach (Link_EntityAndEntityGroup newLink in oldList)
                {
                    bool exists = false;

                    foreach (Link_EntityAndEntityGroup oldLink in newList)
                    {
                        if (oldLink.EntityId == newLink.EntityId)
                        {
                            exists = true;
                            break;
                        }
                    }

                    if (!exists)       //такого еще нет добавляем
                    {
                        if (first)
                        {
                            difference += Difference_Added(newLink.EntityName);
                            first = false;
                        }
                        else
                        {
                            difference += CommonLibraryContext.resEvent.Difference_Next(newLink.EntityName);
                        }
                    }
                }
                if (!first)
                {
                    difference += ";";
                }

                //Удаленные устройства
                first = true;
                foreach (Link_EntityAndEntityGroup oldLink in newList)
                {
                    bool exists = false;

                    foreach (Link_EntityAndEntityGroup newLink in oldList)
                    {
                        if (oldLink.EntityId == newLink.EntityId)
                        {
                            exists = true;
                            break;
                        }
                    }

                    if (!exists)       //такого еще нет добавляем
                    {
                        if (first)
                        {
                            difference += Difference_Removed(oldLink.EntityName);
                            first = false;
                        }
                        else
                        {
                            difference += CommonLibraryContext.resEvent.Difference_Next(oldLink.EntityName);
                        }
                    }
                }
                if (!first)
                {
                    difference += ";";
                }
            }

            return difference;
        }

        /// <summary>
        /// Virtual so that subclasses can word additions and removals for their own entity kind;
        /// AccessPointGroup_APB uses access-point wording.
        /// </summary>
        protected virtual string Difference_Added(string newEntity)
        {
            return CommonLibraryContext.resEvent.Difference_AddedEntity(newEntity);
        }

        protected virtual string Difference_Removed(string oldEntity)
        {
            return CommonLibraryContext.resEvent.Difference_RemovedEntity(oldEntity);
        }

        /// <summary>
        /// The description length is checked against max_len_desc (256) only when the base checks
        /// pass. An overlong description replaces the result with a failure naming the limit.
        /// </summary>
        public override OperationResult CheckSelf()
        {
            OperationResult result = base.CheckSelf();

            if (result && result)
            {
                if (!Utils.CheckClassField_StringLong(Description, max_len_desc))
                    result = new OperationResult(false, 
                        CommonLibraryContext.lsResourse.Message_WrongData_Description_Long(Description, max_len_desc.ToString()));
            }

            return result;
        }

        #region ICloneable Members

        public override object Clone()
        {
            // Clearing the cache makes the clone rebuild its link list from the model on first
            // use.
            EntityGroup_Base clon = base.Clone() as EntityGroup_Base;

            if (clon != null)
            {
                clon.link_EntityAndGroupList = null;
            }

            return clon;
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Группа точек доступа с анти-before-пассбэком
    /// </summary>
    [Serializable]
    public class AccessPointGroup_APB : EntityGroup_Base
    {
        /// <summary>
        /// Daily amnesty timer. It exists only while amnesty is on in an SBL-type model.
        /// </summary>
        [NonSerialized]
        private System.Threading.Timer timerAmnesty;

        /// <summary>
        /// Creates an unnamed group with a 64-character name limit whose links are
        /// Link_AccessPointAndAccessPointGroup_APB and whose entities are AccessPointBase.
        /// </summary>
        public AccessPointGroup_APB()
            : base("", 64, typeof(Link_AccessPointAndAccessPointGroup_APB), typeof(AccessPointBase))
        {
            HandlerEventsMy.AddTreatEventFunction(EventTypeEnum.System, new HandlerEvents.DTreatEvent(TreatEvent_System));
            HandlerEventsMy.AddTreatEventFunction(EventTypeEnum.Entrance, new HandlerEvents.DTreatEvent(TreatEvent_Pass));
            HandlerEventsMy.AddTreatEventFunction(EventTypeEnum.Exit, new HandlerEvents.DTreatEvent(TreatEvent_Pass));
        }

        #region DefProperties //Определение параметров

        private bool amnesty;

        [GetFromDB]
        [SetToDB]
        public bool Amnesty
        {
            get { return amnesty; }
            set
            {
                if (value == amnesty)
                    return;

                amnesty = value;
            }
        }

        private DateTime timeOfAmnesty;

        [SetToDB]
        [GetFromDB]
        public DateTime TimeOfAmnesty
        {
            get { return timeOfAmnesty; }
            set
            {
                if (value.Ticks == timeOfAmnesty.Ticks)
                    return;

                timeOfAmnesty = value;
            }
        }

        #endregion

        /// <summary>
        /// Any existing timer is disposed first, and a new one is created only if amnesty is on.
        /// The first run is today at the hour, minute and second of TimeOfAmnesty, moved to
        /// tomorrow if that moment is not in the future, and the timer then repeats every 24 hours.
        /// For example, at 14:00 with an amnesty time of 03:00 the first call falls due in 13
        /// hours.
        /// </summary>
        private void SetAmnestyTimer()
        {
            if (model == null || model.TypeOfModel != ModelBase.en_Type.SBL)
                return;

            if (timerAmnesty != null)
            {
                //INFO: В обновлениях TimerCallback можно изменить только через Dispose (https://msdn.microsoft.com/en-us/library/86c1w600(v=vs.100).aspx)
                timerAmnesty.Dispose();
                timerAmnesty = null;
            }

            if (!amnesty) return;

            System.Threading.TimerCallback d = new System.Threading.TimerCallback(DoAmnesty);
            DateTime firstCallTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, TimeOfAmnesty.Hour, TimeOfAmnesty.Minute, TimeOfAmnesty.Second);
            if (firstCallTime.Ticks - DateTime.Now.Ticks <= 0)
                firstCallTime = firstCallTime.AddDays(1);
            timerAmnesty = new System.Threading.Timer(d, null, new TimeSpan(firstCallTime.Ticks - DateTime.Now.Ticks), new TimeSpan(1, 0, 0, 0, 0));
        }

        public TimeSpan GridTimeOfAmnesty
        {
            // Drops the milliseconds from the time of day, so 03:15:20.450 shows as 03:15:20.
            get { return TimeOfAmnesty.TimeOfDay - new TimeSpan(0, 0, 0, 0, TimeOfAmnesty.Millisecond); }
        }

        /// <summary>
        /// Timer callback that resets the APB flags of every key on all member points that support
        /// APB.
        /// </summary>
        void DoAmnesty(object obj)
        {
            SendAPBOnOffSetResetCommand(-1, -1, Order.en_Type.APBFlag_ResetAll);
        }

        protected override bool ShouldITreatEvent(Classes.Event ev)
        {
            // Entrance and Exit are always handled here. A System event is handled only for
            // InitFinished, and every other type is left to the base decision.
            switch (ev.EventType)
            {
                    case EventTypeEnum.Entrance:
                    case EventTypeEnum.Exit:
                    return true;
                    case EventTypeEnum.System:
                    if (ev.SubEventType == SubEventTypeEnum.InitFinished)
                        return true;
                    return false;
                    default:
                    return base.ShouldITreatEvent(ev);
            }
        }

        protected void TreatEvent_System(Classes.Event ev, DatabaseObject.TreatEventResult res)
        {
            // The event is marked treated without a journal entry. The amnesty timer is then
            // rebuilt, which starts it in an SBL model once initialisation has finished.
            res.journal = false;
            res.treated = true;
            SetAmnestyTimer();
        }

        protected void TreatEvent_Pass(Classes.Event ev, DatabaseObject.TreatEventResult res)
        {
			// Acts only on passes through a point in this group. An entrance resets and an exit
			// sets the APB flag for each key in the initiator's key group, and each order goes to
			// every APB-capable point in the group.
			DatabaseObjectList list = EntityList;
            if (!list.ContainsId(ev.ItemId))
                return;

            User entityInitiator = ev.UserRet;
            if (entityInitiator == null)     // Инициатор пропал вместе со своей группой
                return;

            DatabaseObjectList entityInitiatorKeys = entityInitiator.KeyGroup.EntityList;

            Order.en_Type type = ev.EventType == EventTypeEnum.Entrance ? Order.en_Type.APBFlag_Reset : Order.en_Type.APBFlag_Set;

            foreach(Key key in entityInitiatorKeys)
            {
                SendAPBOnOffSetResetCommand(-1, key.ID, type);
            }
		}

        /// <summary>
        /// Does nothing before a change. Points are switched on or off in ChangePost, by comparing
        /// with the previous object.
        /// </summary>
        public override void ChangePre(DatabaseObject obj)
        {
        }

        /// <summary>
        /// Перед удалением группы нужно очистить флаги анти-before-пассбэка в контроллерах
        /// </summary>
        public override void DelPre()
        {
            // Before deletion, all flags are reset and then APB is switched off on every member
            // point that supports it. After that the amnesty timer is disposed.
            base.DelPre();
		    SendAPBOnOffSetResetCommand(-1, -1, Order.en_Type.APBFlag_ResetAll);
		    SendAPBOnOffSetResetCommand(-1, -1, Order.en_Type.APB_Off);

            if(timerAmnesty != null)
            {
                timerAmnesty.Dispose();
            }

		}

        public override void AddPost()
        {
            base.AddPost();
            SendAPBOnOffSetResetCommand(-1, -1, Order.en_Type.APB_On);
            SetAmnestyTimer();
        }

        /// <summary>
        /// Builds one order for a single access point. A key id is attached only to flag set and
        /// reset orders, while on, off and reset-all orders carry none.
        /// </summary>
        private void SendAPBOnOffSetResetCommandToAP(int ap_id, int key_id, Order.en_Type order_type)
        {
            Order order = new Order();
            order.EntityType = Classes.Event.en_EntityType.Item;
            order.CommandType = order_type;
            order.ItemID = ap_id;

            if (order_type == Order.en_Type.APBFlag_Set || order_type == Order.en_Type.APBFlag_Reset)
            {
                Order.Additional_APB_SetReset_Description d = new Order.Additional_APB_SetReset_Description();
                d.keyID = key_id;
                order.Additional = d;
            }

            model.SendOrder(order);
        }

        /// <summary>
        /// A ds_id of zero or less targets every member point. A positive ds_id limits the orders
        /// to points on that device server. Points that do not support APB are skipped in either
        /// case.
        /// </summary>
        private void SendAPBOnOffSetResetCommand(int ds_id, int key_id, Order.en_Type order_type)
        {
            DatabaseObjectList apList = EntityList;
            foreach (AccessPointBase ap in apList)
            {
                if (ds_id <= 0 || ap.DeviceServerID == ds_id)
                {
                    if (ap.SupportAPB)
                    {
                        SendAPBOnOffSetResetCommandToAP(ap.ID, key_id, order_type);
                    }
                }
            }
        }

        /// <summary>
        /// Switches APB on only for this group's points served by the given device server.
        /// </summary>
        public void SendInitCommandToDevice(int ds_id)
        {
            SendAPBOnOffSetResetCommand(ds_id, -1, Order.en_Type.APB_On);
        }

        /// <summary>
        /// obj is treated as the group's previous state. If it is not an APB group, APB is switched
        /// on for all member points. Otherwise points present only in the current list get APB_On,
        /// and points present only in the old list get APB_Off. For example, going from {A,B} to
        /// {B,C} sends On to C and Off to A. Membership is tested with IndexOf on the resolved
        /// entity lists.
        /// </summary>
        public override void ChangePost(DatabaseObject obj)
        {
            SetAmnestyTimer();

            AccessPointGroup_APB oldAPGroup = obj as AccessPointGroup_APB;
            if (oldAPGroup == null)
            {
                SendAPBOnOffSetResetCommand(-1, -1, Order.en_Type.APB_On);
                return;
            }

            //Если изменился список точек доступа, запускаем или выключаем
            DatabaseObjectList onEntityList = new DatabaseObjectList(typeof(AccessPointBase));
            DatabaseObjectList offEntityList = new DatabaseObjectList(typeof(AccessPointBase));
            foreach (AccessPointBase oldEnitity in oldAPGroup.EntityList)
            {
                if (EntityList.IndexOf(oldEnitity) == -1)
                    onEntityList.Add(oldEnitity);
            }

            foreach (AccessPointBase newEnitity in EntityList)
            {
                if (oldAPGroup.EntityList.IndexOf(newEnitity) == -1)
                    offEntityList.Add(newEnitity);
            }

            foreach (AccessPointBase newEnitity in offEntityList)
            {
                SendAPBOnOffSetResetCommandToAP(newEnitity.ID, -1, Order.en_Type.APB_On);
            }

            foreach (AccessPointBase newEnitity in onEntityList)
            {
                SendAPBOnOffSetResetCommandToAP(newEnitity.ID, -1, Order.en_Type.APB_Off);
            }
        }

        /// <summary>
        /// Appends changes to the amnesty time, shown as long time strings, and to the amnesty
        /// flag, after the base description and membership changes.
        /// </summary>
        public override string GetDifferenceString(DatabaseObject oldObject)
        {
            string difference = base.GetDifferenceString(oldObject);
            
            AccessPointGroup_APB oldAPGroup = oldObject as AccessPointGroup_APB;
            if (oldAPGroup != null)
            {
                if (TimeOfAmnesty != oldAPGroup.TimeOfAmnesty)
                    difference += CommonLibraryContext.resEvent.Difference_Format(
                        CommonLibraryContext.resEvent.Difference_TimeOfAmnesty, 
                        oldAPGroup.TimeOfAmnesty.ToLongTimeString(), 
                        TimeOfAmnesty.ToLongTimeString());

                if (Amnesty != oldAPGroup.Amnesty)
                    difference += CommonLibraryContext.resEvent.Difference_Format(
                        CommonLibraryContext.resEvent.Difference_Amnesty, 
                        oldAPGroup.Amnesty.ToString(), 
                        Amnesty.ToString());
			}
			
            return difference;
        }

        protected override string Difference_Added(string newEntity)
        {
            return CommonLibraryContext.resEvent.Difference_AddedAP(newEntity);
        }

        protected override string Difference_Removed(string oldEntity)
        {
            return CommonLibraryContext.resEvent.Difference_RemovedAP(oldEntity);
        }
	}
}

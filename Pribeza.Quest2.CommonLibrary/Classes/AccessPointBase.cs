/*
 * Models an access point as a database object whose type and "save unknown key" flag are stored in
 * the generic Integer_07 and Word_01 fields of the base Item. The constructor registers seven
 * device states and two event handlers. Alarm events from stiles that are not blocked are turned
 * into passes. Unknown keys can be added to the model automatically, and an error event is raised
 * if that fails. Its anti-passback group is found by scanning the model's access point–group link
 * objects.
 */
using System;
using System.Collections;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
    /// <summary>
    /// Точка доступа
    /// </summary>
    [Serializable]
	public class AccessPointBase : Item
	{
        #region AccessPointType

        public enum en_AccessPointType
        {
            Stile,
            Door
        };

        /// <summary>
        /// Converts the raw Integer_07 value to and from the enum, so 0 reads as Stile and 1 as
        /// Door.
        /// </summary>
        public en_AccessPointType AccessPointType
        {
            get { return (en_AccessPointType)Integer_07; }
            set { Integer_07 = (int)value; }
        }

        #endregion

        //сохранение неизвестных ключей
        //поставил это поле сюда, а не в AccessPointOnlineJournalComponent, т.к.
        //не устаревшие контроллеры так же должны поддерживать поиск в черном списке по коду ключа.
        public bool SaveUnknownKey
        {
            get { return Word_01; }
            set { Word_01 = value; }
        }

        #region SupportAPB

        public virtual bool SupportAPB
        {
            get { return false; }
        }

        /// <summary>
        /// Display text for grids: picks the "yes" or "no" resource string from the virtual
        /// SupportAPB.
        /// </summary>
        public string GridSupportAPB
        {
            get
            {
                if (!SupportAPB)
                    return CommonLibraryContext.resResource.APB_No;
                else
                    return CommonLibraryContext.resResource.APB_Yes;
            }
        }


        #endregion

        #region AccessPointGroup_APB

        public AccessPointGroup_APB AccessPointGroup_APB
        {
            // Walks every access point–group link in the model and resolves the group of the first
            // link whose EntityId equals this Id. If the point appears in several groups, only
            // that first one is returned. Returns null when the model has no such list or no link
            // matches.
            get
            {
                DatabaseObjectList list = model.GetDatabaseObjectList(typeof(Link_AccessPointAndAccessPointGroup_APB));
                if (list != null)
                {
                    foreach (Link_AccessPointAndAccessPointGroup_APB link in list)
                    {
                        if (link.EntityId == Id)
                        {
                            return model.GetDatabaseObjectByID(typeof(AccessPointGroup_APB), link.GroupId) as AccessPointGroup_APB;
                        }
                    }
                }
                return null;
            }
        }

        public string AccessPointGroup_APBName
        {
            // Returns the group's name looked up by type and id, or an empty string when the point
            // belongs to no anti-passback group.
            get
            {
                string num = "";
                AccessPointGroup_APB group_APB = AccessPointGroup_APB;
                if (group_APB != null)
                {
                    num = getNameByType(typeof(AccessPointGroup_APB), group_APB.Id);
                }
                return num;
            }
        }

        #endregion

		public AccessPointBase()
		{
            name = CommonLibraryContext.lsResourse.DefaultValue_AccessPoint_Name;

            // The state objects are added here so that the state-name properties below can find
            // them with getStateNameByType.
            states.Add(new DatabaseObjectState_Connect(this, null));
            states.Add(new DatabaseObjectState_Alarm(this, null));
            states.Add(new DatabaseObjectState_Config(this));
            states.Add(new DatabaseObjectState_Defect(this));
            states.Add(new DatabaseObjectState_NeedLoad(this));
            states.Add(new DatabaseObjectState_AlarmOpen(this));
            states.Add(new DatabaseObjectState_Blocked(this));

            // Handlers are registered per event type, and each handler also checks the type itself
            // before acting.
            HandlerEventsMy.AddTreatEventFunction(EventTypeEnum.UnknownKey, new HandlerEvents.DTreatEvent(TreatEvent_UnknownKey));
            HandlerEventsMy.AddTreatEventFunction(EventTypeEnum.Alarm, new HandlerEvents.DTreatEvent(TreatEvent_Alarm));
		}

        //Двери обрабатывают тревогу по-разному
        private void TreatEvent_Alarm(Event ev, DatabaseObject.TreatEventResult res)
        {
            if (ev.EventType != EventTypeEnum.Alarm) return;

            //У парных дверей тревога поступает для обоих дверей, но обработку тревоги делает только та сторона,
            //Которая в этот момент находится в состоянии "Открыта", а другая сторона "Недоступна",
            //принудительно устанавливая событию тип-подтип Пройти/Не определено
            if (AccessPointType == en_AccessPointType.Stile)
            {
                DatabaseObjectState_Blocked stateBlocked = GetStateByType(typeof(DatabaseObjectState_Blocked)) as DatabaseObjectState_Blocked;
                if (stateBlocked == null)
                {
                    ev.SetEventTypeAndSubEventType(EventTypeEnum.Pass, SubEventTypeEnum.NotDefined);
                }
                else if (stateBlocked.CurrentState != DatabaseObjectState_Blocked.State.Blocked)
                {
                    ev.SetEventTypeAndSubEventType(EventTypeEnum.Pass, SubEventTypeEnum.NotDefined);
                }
            }
        }

        /// <summary>
        /// Acts only on UnknownKey events whose key is absent from the model (KeyId == -1) and only
        /// when SaveUnknownKey is set. It then creates a Key with the event's code and key type and
        /// adds it through the model.
        /// </summary>
        protected void TreatEvent_UnknownKey(Event ev, DatabaseObject.TreatEventResult res)
        {
            if (ev.EventType != EventTypeEnum.UnknownKey) return;
            if (ev.KeyId != -1) return; //Не нужно создавать новый ключ, если уже есть в Model
            if (!SaveUnknownKey) return;

            //Автоматическое добавление неизвестного ключа:
            Key k = new Key();
            k.Model = model;
            k.KeyCode = ev.KeyCode;
            k.MyKeyTypeEnum = ev.KeyTypeEnum;

            OperationResult result = model.AddDatabaseObject(k, -1, -1);
            // OperationResult is used as a boolean here. On failure the error is reported as a new
            // event passed back into model.TreatEvent, carrying the key code and the failure text.
            if (!result)
            {
                //Сформировать событие об ошибке
                Classes.Event newEvent = new Classes.Event(EventTypeEnum.OperatorActionAdd, SubEventTypeEnum.Error, model);
                newEvent.BusinessLogicalServerId = BusinessLogicServerID; //Привязываем это событие к БЛС, к которому привязано Устройство 
                newEvent.KeyCode = k.KeyCode;
                newEvent.Description = CommonLibraryContext.resEvent.Message_Error_AddKey_Description(result.Text);
                model.TreatEvent(newEvent);
            }
        }

        #region Funcs
        #region StateNames

        public string ConnectState
        {
            get { return getStateNameByType(typeof(DatabaseObjectState_Connect)); }
        }

        public string AlarmState
        {
            get { return getStateNameByType(typeof(DatabaseObjectState_Alarm)); }
        }

        public string ConfigState
        {
            get { return getStateNameByType(typeof(DatabaseObjectState_Config)); }
        }

        public string DefectState
        {
            get { return getStateNameByType(typeof(DatabaseObjectState_Defect)); }
        }

        public string NeedLoadState
        {
            get { return getStateNameByType(typeof(DatabaseObjectState_NeedLoad)); }
        }

        public string AlarmOpenState
        {
            get { return getStateNameByType(typeof(DatabaseObjectState_AlarmOpen)); }
        }

        public string BlockedState
        {
            get { return getStateNameByType(typeof(DatabaseObjectState_Blocked)); }
        }

        #endregion

        /// <summary>
        /// Extends the base difference text with entries for a changed access point type and a
        /// changed SaveUnknownKey flag, showing the old and new values. Nothing is added when
        /// oldObject is not an AccessPointBase.
        /// </summary>
        public override string GetDifferenceString(DatabaseObject oldObject)
        {
            string difference = base.GetDifferenceString(oldObject);
            AccessPointBase oldAP = oldObject as AccessPointBase;
            if (oldAP != null)
            {
                if (AccessPointType != oldAP.AccessPointType)
                    difference += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_AccessPointType, Utils.GetResourceByEnum(oldAP.AccessPointType), Utils.GetResourceByEnum(AccessPointType));

                if (SaveUnknownKey != oldAP.SaveUnknownKey)
                    difference += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_SaveUnknownKey, oldAP.SaveUnknownKey.ToString(), SaveUnknownKey.ToString());
            }

            return difference;
        }

        //Это объект нельзя добавлять/удалять базах конфигураций
        public override bool CanAdd
        {
            get { return false; }
        }

        /// <summary>
        /// Reported as read-only in every case, together with CanAdd returning false.
        /// </summary>
        public override bool ReadOnly
        {
            get { return true; }
        }

        /// <summary>
        /// Before deletion, removes every PassageWindow whose ItemId is this access point. The
        /// matches are gathered into a queue first, so the removals through model.controller happen
        /// only after the enumeration of the model's list has finished.
        /// </summary>
        public override void DelPre()
        {
            Queue queue = new Queue();
            DatabaseObjectList passageWindowList = model.GetDatabaseObjectList(
                typeof(PassageWindow));
            if (passageWindowList != null && queue != null)
            {
                foreach (PassageWindow passageWindow in passageWindowList)
                {
                    int id = passageWindow.ItemId;
                    if (id == Id)
                    {
                        queue.Enqueue(passageWindow);
                    }
                }
                while (queue.Count != 0)
                {
                    PassageWindow passageWindow = queue.Dequeue() as PassageWindow;
                    if (passageWindow != null)
                    {
                        model.controller.Remove(passageWindow);
                    }
                }
            }
        }

        #endregion
	}
}

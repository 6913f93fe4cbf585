/*
 * Builds the workstation model. Its constructor creates the workstation controller bound to this
 * model, then registers database object types in four groups through the base-class methods
 * AddListObj, AddDeletedListObj, AddListObjLink and AddGeneratedListObj. TypeOfModel reports the
 * model kind as WS. All setup happens in the constructor, so every registration is in place before
 * any View receives the model and calls AddView on it.
 */
using System.Data.Common;

using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
    /// <summary>
    /// Модель рабочей станции
    /// </summary>
    public class WSModel : Model
    {
        #region Ctor

        /// <summary>
        /// Конструктор модели
        /// </summary>
        public WSModel() : base()
        {
            // Created before any of the registrations below, so when the controller's constructor
            // runs, this class has not yet added any types.
            this.controller = new WorkStation.Controller(this);

            #region Добавление начинок объектов

            // Отслеживаемые объекты ДОБАВЛЕНЫ

            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Badge));
            // Each call passes one concrete type to the base Model. Views obtain their lists from
            // the model by item type through GetDatabaseObjectList.
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Firm));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.DeviceType));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Post));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.SecurityPolicy));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Role));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Operator));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Link_SecurityPolicyAndRole));

            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.User));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Department));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.KeyType));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Key));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Car));

            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Event));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.ScheduleType));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Schedule));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.AccessRight));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Link_ScheduleAndItem));

            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.AccessPointQuest));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.AccessPointQuest2));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.DeviceServer));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.BusinessLogicalServer));
            // Device_Quest is registered in this group, while the AddDeletedListObj group below
            // registers Device.
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Device_Quest));

            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.BaseWorkSchedule));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Calendar));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.WorkSchedule));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.WorkTimeDoorGroup));

            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.EventType));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.SubEventType));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.EventReportTemplate));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Absence));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.AbsenceType));

            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Link_WorkTimeDoorGroupAndItem));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Link_EventTypeAndSubEventType));

            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.WorkTimeReportTemplate));

            // Controller_Quest is a database object type from CommonLibrary.Classes, separate from
            // the WorkStation.Controller created above.
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Controller_Quest));

            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Link_ItemAndRole));

            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.PassageWindow));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.AccessPointGroup_APB));

            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Link_AccessPointAndAccessPointGroup_APB));
            AddListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Link_AccessRightAndUser));

            // УДАЛЕНЫ:

            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Firm));
            // The AddDeletedListObj group differs from the AddListObj group above. Types such as
            // DeviceType, SecurityPolicy, KeyType, Event and the Link_ classes appear only above,
            // and Device appears only here.
            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Badge));
            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Post));
            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Role));
            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Operator));

            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.User));
            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Department));
            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Key));
            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Car));

            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Schedule));
            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.AccessRight));

            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.AccessPointQuest));
            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.AccessPointQuest2));
            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.DeviceServer));
            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.BusinessLogicalServer));
            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Device));

            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.BaseWorkSchedule));
            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Calendar));
            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Schedule));
            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.WorkSchedule));
            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.WorkTimeDoorGroup));

            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.EventReportTemplate));
            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Absence));
            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.AbsenceType));

            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.WorkTimeReportTemplate));

            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.Controller_Quest));

            AddDeletedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.AccessPointGroup_APB));

            // LIST OBJECT LINKS ДОБАВИТЬ: крос-таблицы для которых нужно регистрировать изменения

            AddListObjLink(typeof(Pribeza.Quest2.CommonLibrary.Classes.User));
            // User and Operator are the two types registered through AddListObjLink.
            // ConfigElement, next, is the one type registered through AddGeneratedListObj.
            AddListObjLink(typeof(Pribeza.Quest2.CommonLibrary.Classes.Operator));

            // СПИСКИ ТИПА GENERATED ДОБАВИТЬ
            AddGeneratedListObj(typeof(Pribeza.Quest2.CommonLibrary.Classes.ConfigElement));

            #endregion Добавление начинок объектов
        }

        #endregion Ctor

        #region Свойства

        /// <summary>
        /// Тип модели - модель рабочей станции
        /// </summary>
        public override CommonLibrary.Classes.ModelBase.en_Type TypeOfModel
        {
            // A fixed value, the same for every WSModel instance.
            get { return CommonLibrary.Classes.ModelBase.en_Type.WS; }
        }

        #endregion Свойства
    }
}

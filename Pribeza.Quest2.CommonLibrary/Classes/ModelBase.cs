using System;
using System.Collections;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary.Interface;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
    /// <summary>
    /// Класс модели, её единичный экземпляр передается в статической переменной Context.m_Model.
    /// Содержит упрощенную инфраструктуру и интерфейс работы с объектной моделью системы.
    /// </summary>
    public abstract class ModelBase : IModel
    {
        public enum en_Type { Unknown, SBL,WS, QuestLogicServer = SBL };

        public virtual en_Type TypeOfModel { get { return en_Type.Unknown; } }

        protected ModelBase() { }

        public ControllerBase controller = null;

        public abstract DatabaseObjectList GetDatabaseObjectList(System.Type type);
        public abstract DatabaseObject GetDatabaseObjectByID(System.Type type, int id);
        public abstract DatabaseObject GetDatabaseObjectByID(System.Type type, int id, bool deleted);
        public abstract ArrayList GetDatabaseObjectLinkList(System.Type type);
        public abstract bool CheckEntityDatabaseObjectLinkByID(System.Type type, int id);

        // [CORE] Data-Access methods for user-control data-bounding
        /// <summary>
        /// Производит считывание журнала из модели данных.
        /// </summary>
        /// <param name="request">Объект, используемый для формирования запроса к серверу.</param>
        /// <returns>Список считанных объектов.</returns>
        public abstract DatabaseObjectList GetFiltredObjectList(DatabaseRequest request);

        /// <summary>
        /// Передает событие на обработку обработчикам объектов модели.
        /// </summary>
        /// <param name="ev">Событие, для которого необходимо произвести обработку.</param>
        public abstract OperationResult TreatEvent(Event ev);
        /// <summary>
        /// Отправляет команду на другой (нижний) уровень системы.
        /// </summary>
        /// <param name="order">Приказ.</param>
        /// <returns></returns>
        public abstract OperationResult SendOrder(Order order);
        public abstract OperationResult AddDatabaseObject(DatabaseObject obj, int oper_id, int ext_system_type);

        public abstract OperationResult PostEventToQueue(Event ev);
    }

}

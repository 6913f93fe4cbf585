using System;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.DatabaseProvider;
using System.Runtime.Remoting;
using Pribeza.Quest2.CommonLibrary.Interface;

namespace Pribeza.Quest2.LogicServer
{
    /// <summary>
    /// Класс предназначен для передачи данных между 
    /// сервером логики и DS.
    /// </summary>
    public class LSforDS : MarshalByRefObject, ILogicServerForDeviceServer, ILogicServerForSendEvent
    {
        /// <summary>
        /// Конструктор класса. 
        /// </summary>
        public LSforDS()
        {
        }
        /// <summary>
        /// Функция отсылает событие
        /// </summary>
        /// <param name="eventObj"></param>
        /// <returns></returns>
        public OperationResult SendEvent(Event eventObj)
        {
            // Sending an event only stores it through the shared database provider in
            // LogicServerContext; the provider's OperationResult is returned to the caller
            // unchanged.
            return LogicServerContext.idp.AddDatabaseObject(eventObj);
        }
    }
}

/*
 * Remotable endpoint that forwards each quest event to the device manager taken from DMQContext.
 */
using System;

using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Interface;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;

namespace Pribeza.Quest2.LogicServer
{
    public class LSforDS_Quest : System.MarshalByRefObject, ILogicServerForDeviceServer_Quest
    {
        private DeviceManager_Quest manager = null;
        public LSforDS_Quest()
            : base()
        {
            // Copied once at construction, so a manager assigned to DMQContext later is not seen
            // here.
            manager = DMQContext.manager;
        }
        public OperationResult SendEvent(QuestEvent ev_q)
        {
            // A missing manager yields an error result rather than an exception.
            if (manager == null)
                return new OperationResult("LSforDS_Quest : i havent manager");
            return manager.TreatEvent(ev_q);
        }
    }
}

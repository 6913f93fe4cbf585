/*
 * Holds a static DeviceManager_Quest slot, null by default, which LSforDS_Quest copies when
 * constructed.
 */
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;
using Pribeza.Quest2.CommonLibrary.Classes.Devices;


namespace Pribeza.Quest2.LogicServer
{
    public abstract class DMQContext
    {
        public static DeviceManager_Quest manager = null;
    }
}

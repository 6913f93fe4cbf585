/*
 * Event type codes numbered implicitly from Unknown = 0 up to System = 25. The names after System
 * are aliases that reuse existing values and add no new codes.
 */
namespace Pribeza.Quest2.CommonLibrary.Classes
{
    public enum EventTypeEnum : int
    {
        Unknown,
        Test,
        OperatorActionAdd,
        OperatorActionRemove,
        OperatorActionChange,
        OperatorActionLogin,
        Entrance,
        Exit,
        Connect,
        Disconnect,
        CommandStart,
        CommandDone,
        AccessGranted,
        AccessDenied,
        Alarm,
        UnknownKey,
        LeaveOpen,
        Config,
        Reset,
        OperatorAction,
        NeedLoad,
        Pass,   
        State,
        Hasp,
        ExtSystemAction,
        System,
        // names of the logic server
        Service = System,
        SubsystemManaging = OperatorAction,
        Configuration = Config,
        ExtSystem = ExtSystemAction
    }
}

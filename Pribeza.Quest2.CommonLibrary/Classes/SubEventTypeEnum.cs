/*
 * Sub-event codes that start at PingDS_LS = 1 and mostly number upward implicitly, with explicit
 * jumps at 27, 33 and 57. A group of alias names near the end reuses existing values.
 */
namespace Pribeza.Quest2.CommonLibrary.Classes
{
    public enum SubEventTypeEnum : int
    {
        PingDS_LS = 1,                    // Пинг сервера устройств в логическом сервере

        #region Операция над объектом
        User = 2,                         // Пользователь
        Post = 3,                         // Должность
        AccessPointQuest = 4,             // Точка доступа, контроллер M5
        AccessPointQuest2,                 // Точка доступа, контроллер QuestII
        AccessRight,
        BaseWorkSchedule,
        BusinessLogicalServer,
        Calendar,                         // Календарь
        Department,
        Device,
        DeviceManagerServer,
        DeviceServer,
        Key,
        Operator,
        Role,
        Schedule,
        SecurityPolicy,
        TimeZoneQuest,
        WorkSchedule,
        WorkTimeDoorGroup,
        AbsenceType,
        Absence,
        EventReportTemplate,
        ByKey,
        /// <summary>
        /// The explicit 27 leaves 26 unused, and the members after it continue from there:
        /// NotDefined is 28, Ok 29, Error 30 and ByButton 31.
        /// </summary>
        WorkTimeReportTemplate =27,
        NotDefined,
        Ok,
        Error,
        ByButton,
        /// <summary>
        /// The explicit 33 leaves 32 unused, and implicit numbering then runs through SendOrder
        /// (40), Login (41) and on up to Car (56).
        /// </summary>
        Blocked  =  33,                     // Дверь заблокирована
        Broken,
        ByTamper,
        Time,
        AccessPoint,
        ByCommand,   
        APB,                            // события Антипаника
        SendOrder,
        #endregion

        Login,
        Logoff,
        Controller_Quest,
        Device_Quest,
        PortsInfo,
        ItemsInfo,
        QuestConfig,
        Taken,
        NeedRestartDS,
        IncorrectComponentVersion,
        PassageWindow,
        InitFinished,
        AccessPointGroup_APB,
        Badge,//Firm,Car=55&56
        Firm,
        Car,
        // names of the logic server
        StartWork = InitFinished,
        Command = SendOrder,
        Common = SendOrder,
        Logout = Logoff,
        BreakCommunication = NeedRestartDS,
        /// <summary>
        /// ServiceStop is fixed at 57, one past Car, so a new member added after Car would also get
        /// 57. EventsSnapshot (58) and Disallowed_ByValidity_Key (59) follow it.
        /// </summary>
        ServiceStop = 57,
        EventsSnapshot,
        Disallowed_ByValidity_Key,
        // name of the workstation: the logic server's EventsSnapshot
        QuestConfigUpdated = EventsSnapshot
    }
}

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
        WorkTimeReportTemplate =27,
        NotDefined,
        Ok,
        Error,
        ByButton,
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
        // names of the logic server (010, 005)
        StartWork = InitFinished,
        Command = SendOrder,
        Common = SendOrder,
        Logout = Logoff,
        BreakCommunication = NeedRestartDS,
        Undefined = NotDefined,
        CardAccess_Granted = ByKey,
        Enter_DM_Remote = ByCommand,
        GetConfigResult_Success = Ok,
        GetConfigResult_ConfigError = Error,
        GetDescriptionsResult_Success = ItemsInfo,
        GetPortsResult_Success = PortsInfo,
        Code_IncorrectComponentVersion = IncorrectComponentVersion,
        Code_PassageManagment = Taken,
        Code_UnknownFailureFirmware = Broken,
        Disallowed_ByTimeInterval = Time,
        Disallowed_ByDR = AccessPoint,
        ServiceStop = 57,
        EventsSnapshot,
        CardAccess_GrantedByKeyboard,
        Code_KeyBanned,
        Disallowed_ByValidity_Key,
        Code_NoAnswerFromSecondaryDevicesMSUGS
    }
}

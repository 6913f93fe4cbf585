namespace Pribeza.Quest2.WorkStation {
    using System;
    using System.Reflection;
    
    
    public class __WSMessageResource {
        public System.Resources.ResourceManager _rm;
        
        public __WSMessageResource() {
            _rm = new System.Resources.ResourceManager("Pribeza.Quest2.WorkStation.WSMessageResource", typeof(__WSMessageResource).Assembly);
        }
        
        public static readonly string _CommonDayType = "CommonDayType";
        
        public string CommonDayType {
            get {
                return this._rm.GetString("CommonDayType");
            }
        }
        
        public static readonly string _CurrentOperator = "CurrentOperator";
        
        public string CurrentOperator(string arg0) {
            string msgTemplate = this._rm.GetString(_CurrentOperator);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Event_NotDefined_ShowName = "Event_NotDefined_ShowName";
        
        public string Event_NotDefined_ShowName {
            get {
                return this._rm.GetString("Event_NotDefined_ShowName");
            }
        }
        
        public static readonly string _HolidayType = "HolidayType";
        
        public string HolidayType {
            get {
                return this._rm.GetString("HolidayType");
            }
        }
        
        public static readonly string _Message_Error_CanNotAddWorkSchedule = "Message_Error_CanNotAddWorkSchedule";
        
        public string Message_Error_CanNotAddWorkSchedule {
            get {
                return this._rm.GetString("Message_Error_CanNotAddWorkSchedule");
            }
        }
        
        public static readonly string _Message_Error_CanNotAddWorkSchedule_DeletedBWS = "Message_Error_CanNotAddWorkSchedule_DeletedBWS";
        
        public string Message_Error_CanNotAddWorkSchedule_DeletedBWS {
            get {
                return this._rm.GetString("Message_Error_CanNotAddWorkSchedule_DeletedBWS");
            }
        }
        
        public static readonly string _Message_Error_CanNotDeletedBaseWorkSchedule = "Message_Error_CanNotDeletedBaseWorkSchedule";
        
        public string Message_Error_CanNotDeletedBaseWorkSchedule {
            get {
                return this._rm.GetString("Message_Error_CanNotDeletedBaseWorkSchedule");
            }
        }
        
        public static readonly string _Message_Error_ItemsNotFound = "Message_Error_ItemsNotFound";
        
        public string Message_Error_ItemsNotFound {
            get {
                return this._rm.GetString("Message_Error_ItemsNotFound");
            }
        }
        
        public static readonly string _Message_Error_LicenceNotRead = "Message_Error_LicenceNotRead";
        
        public string Message_Error_LicenceNotRead {
            get {
                return this._rm.GetString("Message_Error_LicenceNotRead");
            }
        }
        
        public static readonly string _Message_Error_LoadModel = "Message_Error_LoadModel";
        
        public string Message_Error_LoadModel {
            get {
                return this._rm.GetString("Message_Error_LoadModel");
            }
        }
        
        public static readonly string _Message_Error_NoItems = "Message_Error_NoItems";
        
        public string Message_Error_NoItems {
            get {
                return this._rm.GetString("Message_Error_NoItems");
            }
        }
        
        public static readonly string _Message_Error_NoPorts = "Message_Error_NoPorts";
        
        public string Message_Error_NoPorts {
            get {
                return this._rm.GetString("Message_Error_NoPorts");
            }
        }
        
        public static readonly string _Message_Error_PortsNotFound = "Message_Error_PortsNotFound";
        
        public string Message_Error_PortsNotFound {
            get {
                return this._rm.GetString("Message_Error_PortsNotFound");
            }
        }
        
        public static readonly string _Message_Error_SendCommand = "Message_Error_SendCommand";
        
        public string Message_Error_SendCommand(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Message_Error_SendCommand);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_Error_VersionNotRead = "Message_Error_VersionNotRead";
        
        public string Message_Error_VersionNotRead {
            get {
                return this._rm.GetString("Message_Error_VersionNotRead");
            }
        }
        
        public static readonly string _Message_Error_WaitItemsInfo = "Message_Error_WaitItemsInfo";
        
        public string Message_Error_WaitItemsInfo {
            get {
                return this._rm.GetString("Message_Error_WaitItemsInfo");
            }
        }
        
        public static readonly string _Message_Error_WaitPortsInfo = "Message_Error_WaitPortsInfo";
        
        public string Message_Error_WaitPortsInfo {
            get {
                return this._rm.GetString("Message_Error_WaitPortsInfo");
            }
        }
        
        public static readonly string _Message_Error_WrongLogin = "Message_Error_WrongLogin";
        
        public string Message_Error_WrongLogin {
            get {
                return this._rm.GetString("Message_Error_WrongLogin");
            }
        }
        
        public static readonly string _Message_GroupSaveUserEditor = "Message_GroupSaveUserEditor";
        
        public string Message_GroupSaveUserEditor {
            get {
                return this._rm.GetString("Message_GroupSaveUserEditor");
            }
        }
        
        public static readonly string _Message_LoadSystem_CreateEssentialControls = "Message_LoadSystem_CreateEssentialControls";
        
        public string Message_LoadSystem_CreateEssentialControls {
            get {
                return this._rm.GetString("Message_LoadSystem_CreateEssentialControls");
            }
        }
        
        public static readonly string _Message_LoadSystem_CreateMainView = "Message_LoadSystem_CreateMainView";
        
        public string Message_LoadSystem_CreateMainView {
            get {
                return this._rm.GetString("Message_LoadSystem_CreateMainView");
            }
        }
        
        public static readonly string _Message_LoadSystem_InitStatusBar = "Message_LoadSystem_InitStatusBar";
        
        public string Message_LoadSystem_InitStatusBar {
            get {
                return this._rm.GetString("Message_LoadSystem_InitStatusBar");
            }
        }
        
        public static readonly string _Message_LoadSystem_LoadElementsTypeOf = "Message_LoadSystem_LoadElementsTypeOf";
        
        public string Message_LoadSystem_LoadElementsTypeOf {
            get {
                return this._rm.GetString("Message_LoadSystem_LoadElementsTypeOf");
            }
        }
        
        public static readonly string _Message_LoadSystem_LoadNavBarTaskGroup = "Message_LoadSystem_LoadNavBarTaskGroup";
        
        public string Message_LoadSystem_LoadNavBarTaskGroup {
            get {
                return this._rm.GetString("Message_LoadSystem_LoadNavBarTaskGroup");
            }
        }
        
        public static readonly string _Message_WaitTimeOut = "Message_WaitTimeOut";
        
        public string Message_WaitTimeOut {
            get {
                return this._rm.GetString("Message_WaitTimeOut");
            }
        }
        
        public static readonly string _Message_Warning_CarsDontHaveBages = "Message_Warning_CarsDontHaveBages";
        
        public string Message_Warning_CarsDontHaveBages {
            get {
                return this._rm.GetString("Message_Warning_CarsDontHaveBages");
            }
        }
        
        public static readonly string _Message_Warning_UsersDontHaveBages = "Message_Warning_UsersDontHaveBages";
        
        public string Message_Warning_UsersDontHaveBages {
            get {
                return this._rm.GetString("Message_Warning_UsersDontHaveBages");
            }
        }
        
        public static readonly string _MsgCannotReadConfig = "MsgCannotReadConfig";
        
        public string MsgCannotReadConfig {
            get {
                return this._rm.GetString("MsgCannotReadConfig");
            }
        }
        
        public static readonly string _MsgCannotWriteConfig = "MsgCannotWriteConfig";
        
        public string MsgCannotWriteConfig(string arg0) {
            string msgTemplate = this._rm.GetString(_MsgCannotWriteConfig);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _MsgCarDelete = "MsgCarDelete";
        
        public string MsgCarDelete(string arg0) {
            string msgTemplate = this._rm.GetString(_MsgCarDelete);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _MsgCarsDelete = "MsgCarsDelete";
        
        public string MsgCarsDelete {
            get {
                return this._rm.GetString("MsgCarsDelete");
            }
        }
        
        public static readonly string _MsgDelete = "MsgDelete";
        
        public string MsgDelete(string arg0) {
            string msgTemplate = this._rm.GetString(_MsgDelete);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _MsgGroupDelete = "MsgGroupDelete";
        
        public string MsgGroupDelete(string arg0) {
            string msgTemplate = this._rm.GetString(_MsgGroupDelete);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _MsgGroupOverflowList = "MsgGroupOverflowList";
        
        public string MsgGroupOverflowList(string arg0) {
            string msgTemplate = this._rm.GetString(_MsgGroupOverflowList);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _OperationError = "OperationError";
        
        public string OperationError {
            get {
                return this._rm.GetString("OperationError");
            }
        }
        
        public static readonly string _PreHolidayType = "PreHolidayType";
        
        public string PreHolidayType {
            get {
                return this._rm.GetString("PreHolidayType");
            }
        }
        
        public static readonly string _Res_Error_LSNotFound = "Res_Error_LSNotFound";
        
        public string Res_Error_LSNotFound {
            get {
                return this._rm.GetString("Res_Error_LSNotFound");
            }
        }
        
        public static readonly string _Res_ReportBuild = "Res_ReportBuild";
        
        public string Res_ReportBuild(string arg0) {
            string msgTemplate = this._rm.GetString(_Res_ReportBuild);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Res_ReportInProgress = "Res_ReportInProgress";
        
        public string Res_ReportInProgress {
            get {
                return this._rm.GetString("Res_ReportInProgress");
            }
        }
        
        public static readonly string _Res_ReportNotBuild = "Res_ReportNotBuild";
        
        public string Res_ReportNotBuild {
            get {
                return this._rm.GetString("Res_ReportNotBuild");
            }
        }
        
        public static readonly string _SpecialType1 = "SpecialType1";
        
        public string SpecialType1 {
            get {
                return this._rm.GetString("SpecialType1");
            }
        }
        
        public static readonly string _SpecialType2 = "SpecialType2";
        
        public string SpecialType2 {
            get {
                return this._rm.GetString("SpecialType2");
            }
        }
        
        public static readonly string _SpecialType3 = "SpecialType3";
        
        public string SpecialType3 {
            get {
                return this._rm.GetString("SpecialType3");
            }
        }
        
        public static readonly string _SpecialType4 = "SpecialType4";
        
        public string SpecialType4 {
            get {
                return this._rm.GetString("SpecialType4");
            }
        }
        
        public static readonly string _WeekendDayType = "WeekendDayType";
        
        public string WeekendDayType {
            get {
                return this._rm.GetString("WeekendDayType");
            }
        }
    }
}

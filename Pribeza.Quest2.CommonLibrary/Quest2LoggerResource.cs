namespace Pribeza.Quest2.CommonLibrary {
    using System;
    using System.Reflection;
    
    
    public class __Quest2LoggerResource {
        public System.Resources.ResourceManager _rm;
        
        public __Quest2LoggerResource() {
            _rm = new System.Resources.ResourceManager("Pribeza.Quest2.CommonLibrary.Quest2LoggerResource", typeof(__Quest2LoggerResource).Assembly);
        }
        
        public static readonly string _Absence_Format = "Absence_Format";
        
        public string Absence_Format(string arg0, string arg1, string arg2, string arg3, string arg4) {
            string msgTemplate = this._rm.GetString(_Absence_Format);
            object[] param = new object[] {arg0, arg1, arg2, arg3, arg4};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _AddOperator_QuestError_LoginExist = "AddOperator_QuestError_LoginExist";
        
        public string AddOperator_QuestError_LoginExist {
            get {
                return this._rm.GetString("AddOperator_QuestError_LoginExist");
            }
        }
        
        public static readonly string _AlarmOpenState_Open = "AlarmOpenState_Open";
        
        public string AlarmOpenState_Open {
            get {
                return this._rm.GetString("AlarmOpenState_Open");
            }
        }
        
        public static readonly string _AlarmOpenState_Unknown = "AlarmOpenState_Unknown";
        
        public string AlarmOpenState_Unknown {
            get {
                return this._rm.GetString("AlarmOpenState_Unknown");
            }
        }
        
        public static readonly string _AlarmState_Break = "AlarmState_Break";
        
        public string AlarmState_Break {
            get {
                return this._rm.GetString("AlarmState_Break");
            }
        }
        
        public static readonly string _AlarmState_Unknown = "AlarmState_Unknown";
        
        public string AlarmState_Unknown {
            get {
                return this._rm.GetString("AlarmState_Unknown");
            }
        }
        
        public static readonly string _BlockedState_Blocked = "BlockedState_Blocked";
        
        public string BlockedState_Blocked {
            get {
                return this._rm.GetString("BlockedState_Blocked");
            }
        }
        
        public static readonly string _BlockedState_Unknown = "BlockedState_Unknown";
        
        public string BlockedState_Unknown {
            get {
                return this._rm.GetString("BlockedState_Unknown");
            }
        }
        
        public static readonly string _ConfigState_Error = "ConfigState_Error";
        
        public string ConfigState_Error {
            get {
                return this._rm.GetString("ConfigState_Error");
            }
        }
        
        public static readonly string _ConfigState_NeedRestartDS = "ConfigState_NeedRestartDS";
        
        public string ConfigState_NeedRestartDS {
            get {
                return this._rm.GetString("ConfigState_NeedRestartDS");
            }
        }
        
        public static readonly string _ConfigState_Unknown = "ConfigState_Unknown";
        
        public string ConfigState_Unknown {
            get {
                return this._rm.GetString("ConfigState_Unknown");
            }
        }
        
        public static readonly string _ConnectState_Disconnect = "ConnectState_Disconnect";
        
        public string ConnectState_Disconnect {
            get {
                return this._rm.GetString("ConnectState_Disconnect");
            }
        }
        
        public static readonly string _ConnectState_Unknown = "ConnectState_Unknown";
        
        public string ConnectState_Unknown {
            get {
                return this._rm.GetString("ConnectState_Unknown");
            }
        }
        
        public static readonly string _DefaultValue_AbsenceType_Name = "DefaultValue_AbsenceType_Name";
        
        public string DefaultValue_AbsenceType_Name {
            get {
                return this._rm.GetString("DefaultValue_AbsenceType_Name");
            }
        }
        
        public static readonly string _DefaultValue_AccessPoint_Name = "DefaultValue_AccessPoint_Name";
        
        public string DefaultValue_AccessPoint_Name {
            get {
                return this._rm.GetString("DefaultValue_AccessPoint_Name");
            }
        }
        
        public static readonly string _DefaultValue_AccessRight_Name = "DefaultValue_AccessRight_Name";
        
        public string DefaultValue_AccessRight_Name {
            get {
                return this._rm.GetString("DefaultValue_AccessRight_Name");
            }
        }
        
        public static readonly string _DefaultValue_BaseWorkSchedule_Name = "DefaultValue_BaseWorkSchedule_Name";
        
        public string DefaultValue_BaseWorkSchedule_Name {
            get {
                return this._rm.GetString("DefaultValue_BaseWorkSchedule_Name");
            }
        }
        
        public static readonly string _DefaultValue_ControllerQuest_Name = "DefaultValue_ControllerQuest_Name";
        
        public string DefaultValue_ControllerQuest_Name {
            get {
                return this._rm.GetString("DefaultValue_ControllerQuest_Name");
            }
        }
        
        public static readonly string _DefaultValue_DeviceQuest_Name = "DefaultValue_DeviceQuest_Name";
        
        public string DefaultValue_DeviceQuest_Name {
            get {
                return this._rm.GetString("DefaultValue_DeviceQuest_Name");
            }
        }
        
        public static readonly string _DefaultValue_DeviceServer_Name = "DefaultValue_DeviceServer_Name";
        
        public string DefaultValue_DeviceServer_Name {
            get {
                return this._rm.GetString("DefaultValue_DeviceServer_Name");
            }
        }
        
        public static readonly string _DefaultValue_Firm_Name = "DefaultValue_Firm_Name";
        
        public string DefaultValue_Firm_Name {
            get {
                return this._rm.GetString("DefaultValue_Firm_Name");
            }
        }
        
        public static readonly string _DefaultValue_Item_Name = "DefaultValue_Item_Name";
        
        public string DefaultValue_Item_Name {
            get {
                return this._rm.GetString("DefaultValue_Item_Name");
            }
        }
        
        public static readonly string _DefaultValue_Post_Name = "DefaultValue_Post_Name";
        
        public string DefaultValue_Post_Name {
            get {
                return this._rm.GetString("DefaultValue_Post_Name");
            }
        }
        
        public static readonly string _DefaultValue_Role_Name = "DefaultValue_Role_Name";
        
        public string DefaultValue_Role_Name {
            get {
                return this._rm.GetString("DefaultValue_Role_Name");
            }
        }
        
        public static readonly string _DefaultValue_SecurityPolicy_Name = "DefaultValue_SecurityPolicy_Name";
        
        public string DefaultValue_SecurityPolicy_Name {
            get {
                return this._rm.GetString("DefaultValue_SecurityPolicy_Name");
            }
        }
        
        public static readonly string _DefaultValue_Shedule_Name = "DefaultValue_Shedule_Name";
        
        public string DefaultValue_Shedule_Name {
            get {
                return this._rm.GetString("DefaultValue_Shedule_Name");
            }
        }
        
        public static readonly string _DefaultValue_WorkSchedule_Name = "DefaultValue_WorkSchedule_Name";
        
        public string DefaultValue_WorkSchedule_Name {
            get {
                return this._rm.GetString("DefaultValue_WorkSchedule_Name");
            }
        }
        
        public static readonly string _DefaultValue_WorkTimeDoorGroup_Name = "DefaultValue_WorkTimeDoorGroup_Name";
        
        public string DefaultValue_WorkTimeDoorGroup_Name {
            get {
                return this._rm.GetString("DefaultValue_WorkTimeDoorGroup_Name");
            }
        }
        
        public static readonly string _DefectState_Defect = "DefectState_Defect";
        
        public string DefectState_Defect {
            get {
                return this._rm.GetString("DefectState_Defect");
            }
        }
        
        public static readonly string _DefectState_Unknown = "DefectState_Unknown";
        
        public string DefectState_Unknown {
            get {
                return this._rm.GetString("DefectState_Unknown");
            }
        }
        
        public static readonly string _DepartmentNew = "DepartmentNew";
        
        public string DepartmentNew {
            get {
                return this._rm.GetString("DepartmentNew");
            }
        }
        
        public static readonly string _EventReportNew = "EventReportNew";
        
        public string EventReportNew {
            get {
                return this._rm.GetString("EventReportNew");
            }
        }
        
        public static readonly string _Message_AccessTimeLimited_Till_NotDefined = "Message_AccessTimeLimited_Till_NotDefined";
        
        public string Message_AccessTimeLimited_Till_NotDefined {
            get {
                return this._rm.GetString("Message_AccessTimeLimited_Till_NotDefined");
            }
        }
        
        public static readonly string _Message_HaspProblem = "Message_HaspProblem";
        
        public string Message_HaspProblem {
            get {
                return this._rm.GetString("Message_HaspProblem");
            }
        }
        
        public static readonly string _Message_QueryTimeout_WrongData = "Message_QueryTimeout_WrongData";
        
        public string Message_QueryTimeout_WrongData(string arg0) {
            string msgTemplate = this._rm.GetString(_Message_QueryTimeout_WrongData);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_APBOnlySingle = "Message_WrongData_APBOnlySingle";
        
        public string Message_WrongData_APBOnlySingle {
            get {
                return this._rm.GetString("Message_WrongData_APBOnlySingle");
            }
        }
        
        public static readonly string _Message_WrongData_Absence_TimeIsUsed = "Message_WrongData_Absence_TimeIsUsed";
        
        public string Message_WrongData_Absence_TimeIsUsed(string arg0) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_Absence_TimeIsUsed);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_AccessRight_Empty = "Message_WrongData_AccessRight_Empty";
        
        public string Message_WrongData_AccessRight_Empty {
            get {
                return this._rm.GetString("Message_WrongData_AccessRight_Empty");
            }
        }
        
        public static readonly string _Message_WrongData_AccessTimeLimited = "Message_WrongData_AccessTimeLimited";
        
        public string Message_WrongData_AccessTimeLimited(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_AccessTimeLimited);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_BadInterval = "Message_WrongData_BadInterval";
        
        public string Message_WrongData_BadInterval(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_BadInterval);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_BadWorktimeRate = "Message_WrongData_BadWorktimeRate";
        
        public string Message_WrongData_BadWorktimeRate(string arg0) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_BadWorktimeRate);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_BeginNotLessEnd = "Message_WrongData_BeginNotLessEnd";
        
        public string Message_WrongData_BeginNotLessEnd(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_BeginNotLessEnd);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_COM_Exist = "Message_WrongData_COM_Exist";
        
        public string Message_WrongData_COM_Exist(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_COM_Exist);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_CalendarYear = "Message_WrongData_CalendarYear";
        
        public string Message_WrongData_CalendarYear(string arg0) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_CalendarYear);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_Car_CarNumber_Exist = "Message_WrongData_Car_CarNumber_Exist";
        
        public string Message_WrongData_Car_CarNumber_Exist(string arg0) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_Car_CarNumber_Exist);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_Car_Color_Empty = "Message_WrongData_Car_Color_Empty";
        
        public string Message_WrongData_Car_Color_Empty {
            get {
                return this._rm.GetString("Message_WrongData_Car_Color_Empty");
            }
        }
        
        public static readonly string _Message_WrongData_Car_Model_Empty = "Message_WrongData_Car_Model_Empty";
        
        public string Message_WrongData_Car_Model_Empty {
            get {
                return this._rm.GetString("Message_WrongData_Car_Model_Empty");
            }
        }
        
        public static readonly string _Message_WrongData_Car_Number_Empty = "Message_WrongData_Car_Number_Empty";
        
        public string Message_WrongData_Car_Number_Empty {
            get {
                return this._rm.GetString("Message_WrongData_Car_Number_Empty");
            }
        }
        
        public static readonly string _Message_WrongData_DS_EmptyType = "Message_WrongData_DS_EmptyType";
        
        public string Message_WrongData_DS_EmptyType {
            get {
                return this._rm.GetString("Message_WrongData_DS_EmptyType");
            }
        }
        
        public static readonly string _Message_WrongData_DS_WrongHostName = "Message_WrongData_DS_WrongHostName";
        
        public string Message_WrongData_DS_WrongHostName {
            get {
                return this._rm.GetString("Message_WrongData_DS_WrongHostName");
            }
        }
        
        public static readonly string _Message_WrongData_DS_WrongHostName_Empty = "Message_WrongData_DS_WrongHostName_Empty";
        
        public string Message_WrongData_DS_WrongHostName_Empty {
            get {
                return this._rm.GetString("Message_WrongData_DS_WrongHostName_Empty");
            }
        }
        
        public static readonly string _Message_WrongData_Description_Long = "Message_WrongData_Description_Long";
        
        public string Message_WrongData_Description_Long(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_Description_Long);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_DupDoors = "Message_WrongData_DupDoors";
        
        public string Message_WrongData_DupDoors(string arg0) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_DupDoors);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_EqualPassType = "Message_WrongData_EqualPassType";
        
        public string Message_WrongData_EqualPassType {
            get {
                return this._rm.GetString("Message_WrongData_EqualPassType");
            }
        }
        
        public static readonly string _Message_WrongData_FIO = "Message_WrongData_FIO";
        
        public string Message_WrongData_FIO(string arg0) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_FIO);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_FirstName_Long = "Message_WrongData_FirstName_Long";
        
        public string Message_WrongData_FirstName_Long(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_FirstName_Long);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_Key_KeyCode = "Message_WrongData_Key_KeyCode";
        
        public string Message_WrongData_Key_KeyCode {
            get {
                return this._rm.GetString("Message_WrongData_Key_KeyCode");
            }
        }
        
        public static readonly string _Message_WrongData_Key_KeyCode_Exist = "Message_WrongData_Key_KeyCode_Exist";
        
        public string Message_WrongData_Key_KeyCode_Exist(string arg0) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_Key_KeyCode_Exist);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_Key_KeyType_NotDefined = "Message_WrongData_Key_KeyType_NotDefined";
        
        public string Message_WrongData_Key_KeyType_NotDefined {
            get {
                return this._rm.GetString("Message_WrongData_Key_KeyType_NotDefined");
            }
        }
        
        public static readonly string _Message_WrongData_LastName_Long = "Message_WrongData_LastName_Long";
        
        public string Message_WrongData_LastName_Long(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_LastName_Long);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_MaxParent = "Message_WrongData_MaxParent";
        
        public string Message_WrongData_MaxParent(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_MaxParent);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_MiddleName_Long = "Message_WrongData_MiddleName_Long";
        
        public string Message_WrongData_MiddleName_Long(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_MiddleName_Long);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_Name_Empty = "Message_WrongData_Name_Empty";
        
        public string Message_WrongData_Name_Empty(string arg0) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_Name_Empty);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_Name_Exist = "Message_WrongData_Name_Exist";
        
        public string Message_WrongData_Name_Exist(string arg0) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_Name_Exist);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_Name_Long = "Message_WrongData_Name_Long";
        
        public string Message_WrongData_Name_Long(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_Name_Long);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_NoAbsenceType = "Message_WrongData_NoAbsenceType";
        
        public string Message_WrongData_NoAbsenceType {
            get {
                return this._rm.GetString("Message_WrongData_NoAbsenceType");
            }
        }
        
        public static readonly string _Message_WrongData_NoControllerType = "Message_WrongData_NoControllerType";
        
        public string Message_WrongData_NoControllerType {
            get {
                return this._rm.GetString("Message_WrongData_NoControllerType");
            }
        }
        
        public static readonly string _Message_WrongData_NoDifference = "Message_WrongData_NoDifference";
        
        public string Message_WrongData_NoDifference(string arg0) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_NoDifference);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_NoDoorCount = "Message_WrongData_NoDoorCount";
        
        public string Message_WrongData_NoDoorCount {
            get {
                return this._rm.GetString("Message_WrongData_NoDoorCount");
            }
        }
        
        public static readonly string _Message_WrongData_NoDoors = "Message_WrongData_NoDoors";
        
        public string Message_WrongData_NoDoors {
            get {
                return this._rm.GetString("Message_WrongData_NoDoors");
            }
        }
        
        public static readonly string _Message_WrongData_NoReaderType = "Message_WrongData_NoReaderType";
        
        public string Message_WrongData_NoReaderType {
            get {
                return this._rm.GetString("Message_WrongData_NoReaderType");
            }
        }
        
        public static readonly string _Message_WrongData_NoUser = "Message_WrongData_NoUser";
        
        public string Message_WrongData_NoUser {
            get {
                return this._rm.GetString("Message_WrongData_NoUser");
            }
        }
        
        public static readonly string _Message_WrongData_NotPassType = "Message_WrongData_NotPassType";
        
        public string Message_WrongData_NotPassType {
            get {
                return this._rm.GetString("Message_WrongData_NotPassType");
            }
        }
        
        public static readonly string _Message_WrongData_NotSetItem = "Message_WrongData_NotSetItem";
        
        public string Message_WrongData_NotSetItem {
            get {
                return this._rm.GetString("Message_WrongData_NotSetItem");
            }
        }
        
        public static readonly string _Message_WrongData_NotSetPassageNumber = "Message_WrongData_NotSetPassageNumber";
        
        public string Message_WrongData_NotSetPassageNumber {
            get {
                return this._rm.GetString("Message_WrongData_NotSetPassageNumber");
            }
        }
        
        public static readonly string _Message_WrongData_NotSetSchedule = "Message_WrongData_NotSetSchedule";
        
        public string Message_WrongData_NotSetSchedule {
            get {
                return this._rm.GetString("Message_WrongData_NotSetSchedule");
            }
        }
        
        public static readonly string _Message_WrongData_NumberInLine_Exist = "Message_WrongData_NumberInLine_Exist";
        
        public string Message_WrongData_NumberInLine_Exist(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_NumberInLine_Exist);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_Operator_Login = "Message_WrongData_Operator_Login";
        
        public string Message_WrongData_Operator_Login(string arg0) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_Operator_Login);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_Operator_LoginExist = "Message_WrongData_Operator_LoginExist";
        
        public string Message_WrongData_Operator_LoginExist(string arg0) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_Operator_LoginExist);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_Operator_NoRole = "Message_WrongData_Operator_NoRole";
        
        public string Message_WrongData_Operator_NoRole(string arg0) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_Operator_NoRole);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_Operator_PasswordConfirm = "Message_WrongData_Operator_PasswordConfirm";
        
        public string Message_WrongData_Operator_PasswordConfirm {
            get {
                return this._rm.GetString("Message_WrongData_Operator_PasswordConfirm");
            }
        }
        
        public static readonly string _Message_WrongData_PassportNumber_Long = "Message_WrongData_PassportNumber_Long";
        
        public string Message_WrongData_PassportNumber_Long(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_PassportNumber_Long);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_PassportProviderCode_Long = "Message_WrongData_PassportProviderCode_Long";
        
        public string Message_WrongData_PassportProviderCode_Long(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_PassportProviderCode_Long);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_PassportProvider_Long = "Message_WrongData_PassportProvider_Long";
        
        public string Message_WrongData_PassportProvider_Long(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_PassportProvider_Long);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_PassportReceiptDate_FutureDate = "Message_WrongData_PassportReceiptDate_FutureDate";
        
        public string Message_WrongData_PassportReceiptDate_FutureDate(string arg0) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_PassportReceiptDate_FutureDate);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_PassportSerial_Long = "Message_WrongData_PassportSerial_Long";
        
        public string Message_WrongData_PassportSerial_Long(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_PassportSerial_Long);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_PnoneNumberAdditional1_Long = "Message_WrongData_PnoneNumberAdditional1_Long";
        
        public string Message_WrongData_PnoneNumberAdditional1_Long(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_PnoneNumberAdditional1_Long);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_PnoneNumberAdditional2_Long = "Message_WrongData_PnoneNumberAdditional2_Long";
        
        public string Message_WrongData_PnoneNumberAdditional2_Long(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_PnoneNumberAdditional2_Long);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_PnoneNumberPersonal_Long = "Message_WrongData_PnoneNumberPersonal_Long";
        
        public string Message_WrongData_PnoneNumberPersonal_Long(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_PnoneNumberPersonal_Long);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_PnoneNumberWork_Long = "Message_WrongData_PnoneNumberWork_Long";
        
        public string Message_WrongData_PnoneNumberWork_Long(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_PnoneNumberWork_Long);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_WrongData_Schedule_NotTimeZone = "Message_WrongData_Schedule_NotTimeZone";
        
        public string Message_WrongData_Schedule_NotTimeZone {
            get {
                return this._rm.GetString("Message_WrongData_Schedule_NotTimeZone");
            }
        }
        
        public static readonly string _Message_WrongData_StartAndEndInterval = "Message_WrongData_StartAndEndInterval";
        
        public string Message_WrongData_StartAndEndInterval {
            get {
                return this._rm.GetString("Message_WrongData_StartAndEndInterval");
            }
        }
        
        public static readonly string _Message_WrongData_TimeZoneQuest_NotCheckedDay = "Message_WrongData_TimeZoneQuest_NotCheckedDay";
        
        public string Message_WrongData_TimeZoneQuest_NotCheckedDay {
            get {
                return this._rm.GetString("Message_WrongData_TimeZoneQuest_NotCheckedDay");
            }
        }
        
        public static readonly string _Message_WrongData_TimeZoneQuest_WrongInterval = "Message_WrongData_TimeZoneQuest_WrongInterval";
        
        public string Message_WrongData_TimeZoneQuest_WrongInterval {
            get {
                return this._rm.GetString("Message_WrongData_TimeZoneQuest_WrongInterval");
            }
        }
        
        public static readonly string _Message_WrongData_URI_Exist = "Message_WrongData_URI_Exist";
        
        public string Message_WrongData_URI_Exist(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Message_WrongData_URI_Exist);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _NeedLoadState_Need = "NeedLoadState_Need";
        
        public string NeedLoadState_Need {
            get {
                return this._rm.GetString("NeedLoadState_Need");
            }
        }
        
        public static readonly string _NeedLoadState_Unknown = "NeedLoadState_Unknown";
        
        public string NeedLoadState_Unknown {
            get {
                return this._rm.GetString("NeedLoadState_Unknown");
            }
        }
        
        public static readonly string _OperationResultDone = "OperationResultDone";
        
        public string OperationResultDone {
            get {
                return this._rm.GetString("OperationResultDone");
            }
        }
        
        public static readonly string _OperationResultError = "OperationResultError";
        
        public string OperationResultError {
            get {
                return this._rm.GetString("OperationResultError");
            }
        }
        
        public static readonly string _OperationResultException = "OperationResultException";
        
        public string OperationResultException(string arg0) {
            string msgTemplate = this._rm.GetString(_OperationResultException);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _OperationResultStoredProcException = "OperationResultStoredProcException";
        
        public string OperationResultStoredProcException(string arg0) {
            string msgTemplate = this._rm.GetString(_OperationResultStoredProcException);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _OperationResultType_CommunicateWithDeviceConfigIsntCorrectByLicence = "OperationResultType_CommunicateWithDeviceConfigIsntCorrectByLicence";
        
        public string OperationResultType_CommunicateWithDeviceConfigIsntCorrectByLicence {
            get {
                return this._rm.GetString("OperationResultType_CommunicateWithDeviceConfigIsntCorrectByLicence");
            }
        }
        
        public static readonly string _OperationResultType_CommunicateWithDeviceIsLimitedByTrial = "OperationResultType_CommunicateWithDeviceIsLimitedByTrial";
        
        public string OperationResultType_CommunicateWithDeviceIsLimitedByTrial {
            get {
                return this._rm.GetString("OperationResultType_CommunicateWithDeviceIsLimitedByTrial");
            }
        }
        
        public static readonly string _OperationResultType_DBDataIncorrectByLicence = "OperationResultType_DBDataIncorrectByLicence";
        
        public string OperationResultType_DBDataIncorrectByLicence {
            get {
                return this._rm.GetString("OperationResultType_DBDataIncorrectByLicence");
            }
        }
        
        public static readonly string _OperationResultType_DBError = "OperationResultType_DBError";
        
        public string OperationResultType_DBError {
            get {
                return this._rm.GetString("OperationResultType_DBError");
            }
        }
        
        public static readonly string _OperationResultType_DBErrorPartitial = "OperationResultType_DBErrorPartitial";
        
        public string OperationResultType_DBErrorPartitial {
            get {
                return this._rm.GetString("OperationResultType_DBErrorPartitial");
            }
        }
        
        public static readonly string _OperationResultType_DBIsntFound = "OperationResultType_DBIsntFound";
        
        public string OperationResultType_DBIsntFound {
            get {
                return this._rm.GetString("OperationResultType_DBIsntFound");
            }
        }
        
        public static readonly string _OperationResultType_DSDisconnect = "OperationResultType_DSDisconnect";
        
        public string OperationResultType_DSDisconnect {
            get {
                return this._rm.GetString("OperationResultType_DSDisconnect");
            }
        }
        
        public static readonly string _OperationResultType_EmptyDataReader = "OperationResultType_EmptyDataReader";
        
        public string OperationResultType_EmptyDataReader {
            get {
                return this._rm.GetString("OperationResultType_EmptyDataReader");
            }
        }
        
        public static readonly string _OperationResultType_EmptyXMLData = "OperationResultType_EmptyXMLData";
        
        public string OperationResultType_EmptyXMLData {
            get {
                return this._rm.GetString("OperationResultType_EmptyXMLData");
            }
        }
        
        public static readonly string _OperationResultType_ExcelInitError = "OperationResultType_ExcelInitError";
        
        public string OperationResultType_ExcelInitError {
            get {
                return this._rm.GetString("OperationResultType_ExcelInitError");
            }
        }
        
        public static readonly string _OperationResultType_HaspDoesntPresent = "OperationResultType_HaspDoesntPresent";
        
        public string OperationResultType_HaspDoesntPresent {
            get {
                return this._rm.GetString("OperationResultType_HaspDoesntPresent");
            }
        }
        
        public static readonly string _OperationResultType_HaspKeyDoesntCorrect = "OperationResultType_HaspKeyDoesntCorrect";
        
        public string OperationResultType_HaspKeyDoesntCorrect {
            get {
                return this._rm.GetString("OperationResultType_HaspKeyDoesntCorrect");
            }
        }
        
        public static readonly string _OperationResultType_HaspKeyVersionDoesntCorrect = "OperationResultType_HaspKeyVersionDoesntCorrect";
        
        public string OperationResultType_HaspKeyVersionDoesntCorrect {
            get {
                return this._rm.GetString("OperationResultType_HaspKeyVersionDoesntCorrect");
            }
        }
        
        public static readonly string _OperationResultType_HaspOrLicenceHasBeenChanged = "OperationResultType_HaspOrLicenceHasBeenChanged";
        
        public string OperationResultType_HaspOrLicenceHasBeenChanged {
            get {
                return this._rm.GetString("OperationResultType_HaspOrLicenceHasBeenChanged");
            }
        }
        
        public static readonly string _OperationResultType_IncorrectComponentVersion = "OperationResultType_IncorrectComponentVersion";
        
        public string OperationResultType_IncorrectComponentVersion {
            get {
                return this._rm.GetString("OperationResultType_IncorrectComponentVersion");
            }
        }
        
        public static readonly string _OperationResultType_InternalError = "OperationResultType_InternalError";
        
        public string OperationResultType_InternalError {
            get {
                return this._rm.GetString("OperationResultType_InternalError");
            }
        }
        
        public static readonly string _OperationResultType_LicenceCountExhausted = "OperationResultType_LicenceCountExhausted";
        
        public string OperationResultType_LicenceCountExhausted {
            get {
                return this._rm.GetString("OperationResultType_LicenceCountExhausted");
            }
        }
        
        public static readonly string _OperationResultType_NoReturnOutputProp = "OperationResultType_NoReturnOutputProp";
        
        public string OperationResultType_NoReturnOutputProp {
            get {
                return this._rm.GetString("OperationResultType_NoReturnOutputProp");
            }
        }
        
        public static readonly string _OperationResultType_OperationIsLimitedByLicense = "OperationResultType_OperationIsLimitedByLicense";
        
        public string OperationResultType_OperationIsLimitedByLicense {
            get {
                return this._rm.GetString("OperationResultType_OperationIsLimitedByLicense");
            }
        }
        
        public static readonly string _OperationResultType_SBLIsntFound = "OperationResultType_SBLIsntFound";
        
        public string OperationResultType_SBLIsntFound {
            get {
                return this._rm.GetString("OperationResultType_SBLIsntFound");
            }
        }
        
        public static readonly string _OperationResultType_SBLNotInitialized = "OperationResultType_SBLNotInitialized";
        
        public string OperationResultType_SBLNotInitialized {
            get {
                return this._rm.GetString("OperationResultType_SBLNotInitialized");
            }
        }
        
        public static readonly string _OperationResultType_TryToStartSecondInstans = "OperationResultType_TryToStartSecondInstans";
        
        public string OperationResultType_TryToStartSecondInstans {
            get {
                return this._rm.GetString("OperationResultType_TryToStartSecondInstans");
            }
        }
        
        public static readonly string _OperationResultType_WSCountExhausted = "OperationResultType_WSCountExhausted";
        
        public string OperationResultType_WSCountExhausted {
            get {
                return this._rm.GetString("OperationResultType_WSCountExhausted");
            }
        }
        
        public static readonly string _OperationResultType_WTR_ReportDoesntIncludeUser = "OperationResultType_WTR_ReportDoesntIncludeUser";
        
        public string OperationResultType_WTR_ReportDoesntIncludeUser {
            get {
                return this._rm.GetString("OperationResultType_WTR_ReportDoesntIncludeUser");
            }
        }
        
        public static readonly string _OperationResultType_XLS_COMInitError = "OperationResultType_XLS_COMInitError";
        
        public string OperationResultType_XLS_COMInitError {
            get {
                return this._rm.GetString("OperationResultType_XLS_COMInitError");
            }
        }
        
        public static readonly string _Quest2LoggerExceptionInWrite = "Quest2LoggerExceptionInWrite";
        
        public string Quest2LoggerExceptionInWrite(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Quest2LoggerExceptionInWrite);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Quest2LoggerMsg_IncorrectComponentVersion_DB = "Quest2LoggerMsg_IncorrectComponentVersion_DB";
        
        public string Quest2LoggerMsg_IncorrectComponentVersion_DB(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_Quest2LoggerMsg_IncorrectComponentVersion_DB);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Quest2LoggerMsg_IncorrectComponentVersion_DS_Quest = "Quest2LoggerMsg_IncorrectComponentVersion_DS_Quest";
        
        public string Quest2LoggerMsg_IncorrectComponentVersion_DS_Quest(string arg0) {
            string msgTemplate = this._rm.GetString(_Quest2LoggerMsg_IncorrectComponentVersion_DS_Quest);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Quest2LoggerMsg_IncorrectComponentVersion_DS_Quest_ForDS = "Quest2LoggerMsg_IncorrectComponentVersion_DS_Quest_ForDS";
        
        public string Quest2LoggerMsg_IncorrectComponentVersion_DS_Quest_ForDS {
            get {
                return this._rm.GetString("Quest2LoggerMsg_IncorrectComponentVersion_DS_Quest_ForDS");
            }
        }
        
        public static readonly string _Quest2LoggerMsg_IncorrectComponentVersion_WS = "Quest2LoggerMsg_IncorrectComponentVersion_WS";
        
        public string Quest2LoggerMsg_IncorrectComponentVersion_WS(string arg0) {
            string msgTemplate = this._rm.GetString(_Quest2LoggerMsg_IncorrectComponentVersion_WS);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Quest2LoggerStartMsg = "Quest2LoggerStartMsg";
        
        public string Quest2LoggerStartMsg {
            get {
                return this._rm.GetString("Quest2LoggerStartMsg");
            }
        }
        
        public static readonly string _Quest2LoggerStopMsg = "Quest2LoggerStopMsg";
        
        public string Quest2LoggerStopMsg {
            get {
                return this._rm.GetString("Quest2LoggerStopMsg");
            }
        }
        
        public static readonly string _StoredProc_AddController_QuestError_ControllerExist = "StoredProc_AddController_QuestError_ControllerExist";
        
        public string StoredProc_AddController_QuestError_ControllerExist {
            get {
                return this._rm.GetString("StoredProc_AddController_QuestError_ControllerExist");
            }
        }
        
        public static readonly string _StoredProc_AddDeviceError_DeviceExist = "StoredProc_AddDeviceError_DeviceExist";
        
        public string StoredProc_AddDeviceError_DeviceExist {
            get {
                return this._rm.GetString("StoredProc_AddDeviceError_DeviceExist");
            }
        }
        
        public static readonly string _StoredProc_AddError_NoLinkedEntity = "StoredProc_AddError_NoLinkedEntity";
        
        public string StoredProc_AddError_NoLinkedEntity {
            get {
                return this._rm.GetString("StoredProc_AddError_NoLinkedEntity");
            }
        }
        
        public static readonly string _StoredProc_AddPassageWindowLimitError = "StoredProc_AddPassageWindowLimitError";
        
        public string StoredProc_AddPassageWindowLimitError {
            get {
                return this._rm.GetString("StoredProc_AddPassageWindowLimitError");
            }
        }
        
        public static readonly string _StoredProc_CheckDBVersion_INCORRECT = "StoredProc_CheckDBVersion_INCORRECT";
        
        public string StoredProc_CheckDBVersion_INCORRECT {
            get {
                return this._rm.GetString("StoredProc_CheckDBVersion_INCORRECT");
            }
        }
        
        public static readonly string _StoredProc_NotYetSupported = "StoredProc_NotYetSupported";
        
        public string StoredProc_NotYetSupported {
            get {
                return this._rm.GetString("StoredProc_NotYetSupported");
            }
        }
        
        public static readonly string _StoredProc_Obsolete = "StoredProc_Obsolete";
        
        public string StoredProc_Obsolete {
            get {
                return this._rm.GetString("StoredProc_Obsolete");
            }
        }
        
        public static readonly string _StoredProc_PassageWindowItemNotExistsError = "StoredProc_PassageWindowItemNotExistsError";
        
        public string StoredProc_PassageWindowItemNotExistsError {
            get {
                return this._rm.GetString("StoredProc_PassageWindowItemNotExistsError");
            }
        }
        
        public static readonly string _StoredProc_RemoveError_LinkedEntity = "StoredProc_RemoveError_LinkedEntity";
        
        public string StoredProc_RemoveError_LinkedEntity {
            get {
                return this._rm.GetString("StoredProc_RemoveError_LinkedEntity");
            }
        }
        
        public static readonly string _StoredProc_RemoveError_NotExist = "StoredProc_RemoveError_NotExist";
        
        public string StoredProc_RemoveError_NotExist {
            get {
                return this._rm.GetString("StoredProc_RemoveError_NotExist");
            }
        }
        
        public static readonly string _StoredProc_SetError_IncorrectData = "StoredProc_SetError_IncorrectData";
        
        public string StoredProc_SetError_IncorrectData {
            get {
                return this._rm.GetString("StoredProc_SetError_IncorrectData");
            }
        }
        
        public static readonly string _StoredProc_SetError_NoLinkedEntity = "StoredProc_SetError_NoLinkedEntity";
        
        public string StoredProc_SetError_NoLinkedEntity {
            get {
                return this._rm.GetString("StoredProc_SetError_NoLinkedEntity");
            }
        }
        
        public static readonly string _StoredProc_SetError_NotExist = "StoredProc_SetError_NotExist";
        
        public string StoredProc_SetError_NotExist {
            get {
                return this._rm.GetString("StoredProc_SetError_NotExist");
            }
        }
        
        public static readonly string _enDayIntervalType_Overlook = "enDayIntervalType_Overlook";
        
        public string enDayIntervalType_Overlook {
            get {
                return this._rm.GetString("enDayIntervalType_Overlook");
            }
        }
        
        public static readonly string _enDayIntervalType_Work = "enDayIntervalType_Work";
        
        public string enDayIntervalType_Work {
            get {
                return this._rm.GetString("enDayIntervalType_Work");
            }
        }
        
    }
}

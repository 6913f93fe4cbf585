namespace Pribeza.Quest2.CommonLibrary {
    using System;
    using System.Reflection;
    
    
    public class __ResourceEvent {
        public System.Resources.ResourceManager _rm;
        
        public __ResourceEvent() {
            _rm = new System.Resources.ResourceManager("Pribeza.Quest2.CommonLibrary.ResourceEvent", typeof(__ResourceEvent).Assembly);
        }
        
        public static readonly string _AccessDenied_Description = "AccessDenied_Description";
        
        public string AccessDenied_Description(string arg0) {
            string msgTemplate = this._rm.GetString(_AccessDenied_Description);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _AccessGranted_Description = "AccessGranted_Description";
        
        public string AccessGranted_Description(string arg0) {
            string msgTemplate = this._rm.GetString(_AccessGranted_Description);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Config_Description = "Config_Description";
        
        public string Config_Description(string arg0) {
            string msgTemplate = this._rm.GetString(_Config_Description);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Config_ItemsInfo_Description_Title = "Config_ItemsInfo_Description_Title";
        
        public string Config_ItemsInfo_Description_Title {
            get {
                return this._rm.GetString("Config_ItemsInfo_Description_Title");
            }
        }
        
        public static readonly string _Config_ItemsInfo_Description_Title_NotFound = "Config_ItemsInfo_Description_Title_NotFound";
        
        public string Config_ItemsInfo_Description_Title_NotFound {
            get {
                return this._rm.GetString("Config_ItemsInfo_Description_Title_NotFound");
            }
        }
        
        public static readonly string _Config_PortsInfo_Description_Title = "Config_PortsInfo_Description_Title";
        
        public string Config_PortsInfo_Description_Title {
            get {
                return this._rm.GetString("Config_PortsInfo_Description_Title");
            }
        }
        
        public static readonly string _Config_PortsInfo_Description_Title_NotFound = "Config_PortsInfo_Description_Title_NotFound";
        
        public string Config_PortsInfo_Description_Title_NotFound {
            get {
                return this._rm.GetString("Config_PortsInfo_Description_Title_NotFound");
            }
        }
        
        public static readonly string _Difference_AbsenceBegin = "Difference_AbsenceBegin";
        
        public string Difference_AbsenceBegin {
            get {
                return this._rm.GetString("Difference_AbsenceBegin");
            }
        }
        
        public static readonly string _Difference_AbsenceEnd = "Difference_AbsenceEnd";
        
        public string Difference_AbsenceEnd {
            get {
                return this._rm.GetString("Difference_AbsenceEnd");
            }
        }
        
        public static readonly string _Difference_AbsenceTypeName = "Difference_AbsenceTypeName";
        
        public string Difference_AbsenceTypeName {
            get {
                return this._rm.GetString("Difference_AbsenceTypeName");
            }
        }
        
        public static readonly string _Difference_AccessPointType = "Difference_AccessPointType";
        
        public string Difference_AccessPointType {
            get {
                return this._rm.GetString("Difference_AccessPointType");
            }
        }
        
        public static readonly string _Difference_AddedAP = "Difference_AddedAP";
        
        public string Difference_AddedAP(string arg0) {
            string msgTemplate = this._rm.GetString(_Difference_AddedAP);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Difference_AddedAccessRight = "Difference_AddedAccessRight";
        
        public string Difference_AddedAccessRight(string arg0) {
            string msgTemplate = this._rm.GetString(_Difference_AddedAccessRight);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Difference_AddedCars = "Difference_AddedCars";
        
        public string Difference_AddedCars(string arg0) {
            string msgTemplate = this._rm.GetString(_Difference_AddedCars);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Difference_AddedEntity = "Difference_AddedEntity";
        
        public string Difference_AddedEntity(string arg0) {
            string msgTemplate = this._rm.GetString(_Difference_AddedEntity);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Difference_AddedItem = "Difference_AddedItem";
        
        public string Difference_AddedItem(string arg0) {
            string msgTemplate = this._rm.GetString(_Difference_AddedItem);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Difference_AddedKeys = "Difference_AddedKeys";
        
        public string Difference_AddedKeys(string arg0) {
            string msgTemplate = this._rm.GetString(_Difference_AddedKeys);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Difference_AddedLink = "Difference_AddedLink";
        
        public string Difference_AddedLink(string arg0) {
            string msgTemplate = this._rm.GetString(_Difference_AddedLink);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Difference_AddedOperator = "Difference_AddedOperator";
        
        public string Difference_AddedOperator(string arg0) {
            string msgTemplate = this._rm.GetString(_Difference_AddedOperator);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Difference_AddedPolicy = "Difference_AddedPolicy";
        
        public string Difference_AddedPolicy(string arg0) {
            string msgTemplate = this._rm.GetString(_Difference_AddedPolicy);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Difference_AddedRole = "Difference_AddedRole";
        
        public string Difference_AddedRole(string arg0) {
            string msgTemplate = this._rm.GetString(_Difference_AddedRole);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Difference_AllTime = "Difference_AllTime";
        
        public string Difference_AllTime {
            get {
                return this._rm.GetString("Difference_AllTime");
            }
        }
        
        public static readonly string _Difference_Amnesty = "Difference_Amnesty";
        
        public string Difference_Amnesty {
            get {
                return this._rm.GetString("Difference_Amnesty");
            }
        }
        
        public static readonly string _Difference_Badge = "Difference_Badge";
        
        public string Difference_Badge {
            get {
                return this._rm.GetString("Difference_Badge");
            }
        }
        
        public static readonly string _Difference_BankSize = "Difference_BankSize";
        
        public string Difference_BankSize {
            get {
                return this._rm.GetString("Difference_BankSize");
            }
        }
        
        public static readonly string _Difference_BaseWorkSchedule = "Difference_BaseWorkSchedule";
        
        public string Difference_BaseWorkSchedule {
            get {
                return this._rm.GetString("Difference_BaseWorkSchedule");
            }
        }
        
        public static readonly string _Difference_BaudRate = "Difference_BaudRate";
        
        public string Difference_BaudRate {
            get {
                return this._rm.GetString("Difference_BaudRate");
            }
        }
        
        public static readonly string _Difference_Calendar = "Difference_Calendar";
        
        public string Difference_Calendar {
            get {
                return this._rm.GetString("Difference_Calendar");
            }
        }
        
        public static readonly string _Difference_Car_AccessGrantedTill = "Difference_Car_AccessGrantedTill";
        
        public string Difference_Car_AccessGrantedTill {
            get {
                return this._rm.GetString("Difference_Car_AccessGrantedTill");
            }
        }
        
        public static readonly string _Difference_Car_Badge = "Difference_Car_Badge";
        
        public string Difference_Car_Badge {
            get {
                return this._rm.GetString("Difference_Car_Badge");
            }
        }
        
        public static readonly string _Difference_Car_Color = "Difference_Car_Color";
        
        public string Difference_Car_Color {
            get {
                return this._rm.GetString("Difference_Car_Color");
            }
        }
        
        public static readonly string _Difference_Car_Model = "Difference_Car_Model";
        
        public string Difference_Car_Model {
            get {
                return this._rm.GetString("Difference_Car_Model");
            }
        }
        
        public static readonly string _Difference_Car_Number = "Difference_Car_Number";
        
        public string Difference_Car_Number {
            get {
                return this._rm.GetString("Difference_Car_Number");
            }
        }
        
        public static readonly string _Difference_Car_Owner = "Difference_Car_Owner";
        
        public string Difference_Car_Owner {
            get {
                return this._rm.GetString("Difference_Car_Owner");
            }
        }
        
        public static readonly string _Difference_Car_ParkNumbers = "Difference_Car_ParkNumbers";
        
        public string Difference_Car_ParkNumbers {
            get {
                return this._rm.GetString("Difference_Car_ParkNumbers");
            }
        }
        
        public static readonly string _Difference_ContactNumber = "Difference_ContactNumber";
        
        public string Difference_ContactNumber {
            get {
                return this._rm.GetString("Difference_ContactNumber");
            }
        }
        
        public static readonly string _Difference_ControllerType = "Difference_ControllerType";
        
        public string Difference_ControllerType {
            get {
                return this._rm.GetString("Difference_ControllerType");
            }
        }
        
        public static readonly string _Difference_DateFrom = "Difference_DateFrom";
        
        public string Difference_DateFrom {
            get {
                return this._rm.GetString("Difference_DateFrom");
            }
        }
        
        public static readonly string _Difference_DateTo = "Difference_DateTo";
        
        public string Difference_DateTo {
            get {
                return this._rm.GetString("Difference_DateTo");
            }
        }
        
        public static readonly string _Difference_Department = "Difference_Department";
        
        public string Difference_Department {
            get {
                return this._rm.GetString("Difference_Department");
            }
        }
        
        public static readonly string _Difference_DepartmentEng = "Difference_DepartmentEng";
        
        public string Difference_DepartmentEng {
            get {
                return this._rm.GetString("Difference_DepartmentEng");
            }
        }
        
        public static readonly string _Difference_Description = "Difference_Description";
        
        public string Difference_Description {
            get {
                return this._rm.GetString("Difference_Description");
            }
        }
        
        public static readonly string _Difference_DoorCount = "Difference_DoorCount";
        
        public string Difference_DoorCount {
            get {
                return this._rm.GetString("Difference_DoorCount");
            }
        }
        
        public static readonly string _Difference_EndSection = "Difference_EndSection";
        
        public string Difference_EndSection {
            get {
                return this._rm.GetString("Difference_EndSection");
            }
        }
        
        public static readonly string _Difference_EnterPassType = "Difference_EnterPassType";
        
        public string Difference_EnterPassType {
            get {
                return this._rm.GetString("Difference_EnterPassType");
            }
        }
        
        public static readonly string _Difference_EntityName = "Difference_EntityName";
        
        public string Difference_EntityName {
            get {
                return this._rm.GetString("Difference_EntityName");
            }
        }
        
        public static readonly string _Difference_EntityTypeName = "Difference_EntityTypeName";
        
        public string Difference_EntityTypeName {
            get {
                return this._rm.GetString("Difference_EntityTypeName");
            }
        }
        
        public static readonly string _Difference_ExitPassType = "Difference_ExitPassType";
        
        public string Difference_ExitPassType {
            get {
                return this._rm.GetString("Difference_ExitPassType");
            }
        }
        
        public static readonly string _Difference_ExtParams = "Difference_ExtParams";
        
        public string Difference_ExtParams {
            get {
                return this._rm.GetString("Difference_ExtParams");
            }
        }
        
        public static readonly string _Difference_Firm = "Difference_Firm";
        
        public string Difference_Firm {
            get {
                return this._rm.GetString("Difference_Firm");
            }
        }
        
        public static readonly string _Difference_FirmEng = "Difference_FirmEng";
        
        public string Difference_FirmEng {
            get {
                return this._rm.GetString("Difference_FirmEng");
            }
        }
        
        public static readonly string _Difference_FirstName = "Difference_FirstName";
        
        public string Difference_FirstName {
            get {
                return this._rm.GetString("Difference_FirstName");
            }
        }
        
        public static readonly string _Difference_Format = "Difference_Format";
        
        public string Difference_Format(string arg0, string arg1, string arg2) {
            string msgTemplate = this._rm.GetString(_Difference_Format);
            object[] param = new object[] {arg0, arg1, arg2};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Difference_Host = "Difference_Host";
        
        public string Difference_Host {
            get {
                return this._rm.GetString("Difference_Host");
            }
        }
        
        public static readonly string _Difference_IsSingle = "Difference_IsSingle";
        
        public string Difference_IsSingle {
            get {
                return this._rm.GetString("Difference_IsSingle");
            }
        }
        
        public static readonly string _Difference_ItemName = "Difference_ItemName";
        
        public string Difference_ItemName {
            get {
                return this._rm.GetString("Difference_ItemName");
            }
        }
        
        public static readonly string _Difference_Key_KeyCode = "Difference_Key_KeyCode";
        
        public string Difference_Key_KeyCode {
            get {
                return this._rm.GetString("Difference_Key_KeyCode");
            }
        }
        
        public static readonly string _Difference_Key_KeyType = "Difference_Key_KeyType";
        
        public string Difference_Key_KeyType {
            get {
                return this._rm.GetString("Difference_Key_KeyType");
            }
        }
        
        public static readonly string _Difference_Key_User = "Difference_Key_User";
        
        public string Difference_Key_User {
            get {
                return this._rm.GetString("Difference_Key_User");
            }
        }
        
        public static readonly string _Difference_LastName = "Difference_LastName";
        
        public string Difference_LastName {
            get {
                return this._rm.GetString("Difference_LastName");
            }
        }
        
        public static readonly string _Difference_Login = "Difference_Login";
        
        public string Difference_Login {
            get {
                return this._rm.GetString("Difference_Login");
            }
        }
        
        public static readonly string _Difference_MiddleName = "Difference_MiddleName";
        
        public string Difference_MiddleName {
            get {
                return this._rm.GetString("Difference_MiddleName");
            }
        }
        
        public static readonly string _Difference_Name = "Difference_Name";
        
        public string Difference_Name {
            get {
                return this._rm.GetString("Difference_Name");
            }
        }
        
        public static readonly string _Difference_Next = "Difference_Next";
        
        public string Difference_Next(string arg0) {
            string msgTemplate = this._rm.GetString(_Difference_Next);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Difference_NumberInLine = "Difference_NumberInLine";
        
        public string Difference_NumberInLine {
            get {
                return this._rm.GetString("Difference_NumberInLine");
            }
        }
        
        public static readonly string _Difference_Params = "Difference_Params";
        
        public string Difference_Params {
            get {
                return this._rm.GetString("Difference_Params");
            }
        }
        
        public static readonly string _Difference_ParentDepartment = "Difference_ParentDepartment";
        
        public string Difference_ParentDepartment {
            get {
                return this._rm.GetString("Difference_ParentDepartment");
            }
        }
        
        public static readonly string _Difference_PassEventType = "Difference_PassEventType";
        
        public string Difference_PassEventType {
            get {
                return this._rm.GetString("Difference_PassEventType");
            }
        }
        
        public static readonly string _Difference_PassEventType1 = "Difference_PassEventType1";
        
        public string Difference_PassEventType1 {
            get {
                return this._rm.GetString("Difference_PassEventType1");
            }
        }
        
        public static readonly string _Difference_PassEventType2 = "Difference_PassEventType2";
        
        public string Difference_PassEventType2 {
            get {
                return this._rm.GetString("Difference_PassEventType2");
            }
        }
        
        public static readonly string _Difference_PassportNumber = "Difference_PassportNumber";
        
        public string Difference_PassportNumber {
            get {
                return this._rm.GetString("Difference_PassportNumber");
            }
        }
        
        public static readonly string _Difference_PassportProvider = "Difference_PassportProvider";
        
        public string Difference_PassportProvider {
            get {
                return this._rm.GetString("Difference_PassportProvider");
            }
        }
        
        public static readonly string _Difference_PassportProviderCode = "Difference_PassportProviderCode";
        
        public string Difference_PassportProviderCode {
            get {
                return this._rm.GetString("Difference_PassportProviderCode");
            }
        }
        
        public static readonly string _Difference_PassportReceiptDate = "Difference_PassportReceiptDate";
        
        public string Difference_PassportReceiptDate {
            get {
                return this._rm.GetString("Difference_PassportReceiptDate");
            }
        }
        
        public static readonly string _Difference_PassportSerial = "Difference_PassportSerial";
        
        public string Difference_PassportSerial {
            get {
                return this._rm.GetString("Difference_PassportSerial");
            }
        }
        
        public static readonly string _Difference_Password = "Difference_Password";
        
        public string Difference_Password {
            get {
                return this._rm.GetString("Difference_Password");
            }
        }
        
        public static readonly string _Difference_PeriodName = "Difference_PeriodName";
        
        public string Difference_PeriodName {
            get {
                return this._rm.GetString("Difference_PeriodName");
            }
        }
        
        public static readonly string _Difference_PnoneNumberAdditional1 = "Difference_PnoneNumberAdditional1";
        
        public string Difference_PnoneNumberAdditional1 {
            get {
                return this._rm.GetString("Difference_PnoneNumberAdditional1");
            }
        }
        
        public static readonly string _Difference_PnoneNumberAdditional2 = "Difference_PnoneNumberAdditional2";
        
        public string Difference_PnoneNumberAdditional2 {
            get {
                return this._rm.GetString("Difference_PnoneNumberAdditional2");
            }
        }
        
        public static readonly string _Difference_PnoneNumberPersonal = "Difference_PnoneNumberPersonal";
        
        public string Difference_PnoneNumberPersonal {
            get {
                return this._rm.GetString("Difference_PnoneNumberPersonal");
            }
        }
        
        public static readonly string _Difference_PnoneNumberWork = "Difference_PnoneNumberWork";
        
        public string Difference_PnoneNumberWork {
            get {
                return this._rm.GetString("Difference_PnoneNumberWork");
            }
        }
        
        public static readonly string _Difference_Port = "Difference_Port";
        
        public string Difference_Port {
            get {
                return this._rm.GetString("Difference_Port");
            }
        }
        
        public static readonly string _Difference_PortNumber = "Difference_PortNumber";
        
        public string Difference_PortNumber {
            get {
                return this._rm.GetString("Difference_PortNumber");
            }
        }
        
        public static readonly string _Difference_Post = "Difference_Post";
        
        public string Difference_Post {
            get {
                return this._rm.GetString("Difference_Post");
            }
        }
        
        public static readonly string _Difference_PostEng = "Difference_PostEng";
        
        public string Difference_PostEng {
            get {
                return this._rm.GetString("Difference_PostEng");
            }
        }
        
        public static readonly string _Difference_QueryTimeout = "Difference_QueryTimeout";
        
        public string Difference_QueryTimeout {
            get {
                return this._rm.GetString("Difference_QueryTimeout");
            }
        }
        
        public static readonly string _Difference_ReaderType = "Difference_ReaderType";
        
        public string Difference_ReaderType {
            get {
                return this._rm.GetString("Difference_ReaderType");
            }
        }
        
        public static readonly string _Difference_RemovedAP = "Difference_RemovedAP";
        
        public string Difference_RemovedAP(string arg0) {
            string msgTemplate = this._rm.GetString(_Difference_RemovedAP);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Difference_RemovedAccessRight = "Difference_RemovedAccessRight";
        
        public string Difference_RemovedAccessRight(string arg0) {
            string msgTemplate = this._rm.GetString(_Difference_RemovedAccessRight);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Difference_RemovedCars = "Difference_RemovedCars";
        
        public string Difference_RemovedCars(string arg0) {
            string msgTemplate = this._rm.GetString(_Difference_RemovedCars);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Difference_RemovedEntity = "Difference_RemovedEntity";
        
        public string Difference_RemovedEntity(string arg0) {
            string msgTemplate = this._rm.GetString(_Difference_RemovedEntity);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Difference_RemovedItem = "Difference_RemovedItem";
        
        public string Difference_RemovedItem(string arg0) {
            string msgTemplate = this._rm.GetString(_Difference_RemovedItem);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Difference_RemovedKeys = "Difference_RemovedKeys";
        
        public string Difference_RemovedKeys(string arg0) {
            string msgTemplate = this._rm.GetString(_Difference_RemovedKeys);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Difference_RemovedLink = "Difference_RemovedLink";
        
        public string Difference_RemovedLink(string arg0) {
            string msgTemplate = this._rm.GetString(_Difference_RemovedLink);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Difference_RemovedOperator = "Difference_RemovedOperator";
        
        public string Difference_RemovedOperator(string arg0) {
            string msgTemplate = this._rm.GetString(_Difference_RemovedOperator);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Difference_RemovedPolicy = "Difference_RemovedPolicy";
        
        public string Difference_RemovedPolicy(string arg0) {
            string msgTemplate = this._rm.GetString(_Difference_RemovedPolicy);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Difference_RemovedRole = "Difference_RemovedRole";
        
        public string Difference_RemovedRole(string arg0) {
            string msgTemplate = this._rm.GetString(_Difference_RemovedRole);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Difference_ReportSubType = "Difference_ReportSubType";
        
        public string Difference_ReportSubType {
            get {
                return this._rm.GetString("Difference_ReportSubType");
            }
        }
        
        public static readonly string _Difference_ReportTypeName = "Difference_ReportTypeName";
        
        public string Difference_ReportTypeName {
            get {
                return this._rm.GetString("Difference_ReportTypeName");
            }
        }
        
        public static readonly string _Difference_ResendCount = "Difference_ResendCount";
        
        public string Difference_ResendCount {
            get {
                return this._rm.GetString("Difference_ResendCount");
            }
        }
        
        public static readonly string _Difference_Role = "Difference_Role";
        
        public string Difference_Role {
            get {
                return this._rm.GetString("Difference_Role");
            }
        }
        
        public static readonly string _Difference_SaveUnknownKey = "Difference_SaveUnknownKey";
        
        public string Difference_SaveUnknownKey {
            get {
                return this._rm.GetString("Difference_SaveUnknownKey");
            }
        }
        
        public static readonly string _Difference_Schedule_AddTimeZone = "Difference_Schedule_AddTimeZone";
        
        public string Difference_Schedule_AddTimeZone {
            get {
                return this._rm.GetString("Difference_Schedule_AddTimeZone");
            }
        }
        
        public static readonly string _Difference_Schedule_ChangeTimeZone = "Difference_Schedule_ChangeTimeZone";
        
        public string Difference_Schedule_ChangeTimeZone {
            get {
                return this._rm.GetString("Difference_Schedule_ChangeTimeZone");
            }
        }
        
        public static readonly string _Difference_Schedule_DelTimeZone = "Difference_Schedule_DelTimeZone";
        
        public string Difference_Schedule_DelTimeZone {
            get {
                return this._rm.GetString("Difference_Schedule_DelTimeZone");
            }
        }
        
        public static readonly string _Difference_SignOfType = "Difference_SignOfType";
        
        public string Difference_SignOfType {
            get {
                return this._rm.GetString("Difference_SignOfType");
            }
        }
        
        public static readonly string _Difference_TimeControlImpulse = "Difference_TimeControlImpulse";
        
        public string Difference_TimeControlImpulse {
            get {
                return this._rm.GetString("Difference_TimeControlImpulse");
            }
        }
        
        public static readonly string _Difference_TimeLimitedPropeties_Changed = "Difference_TimeLimitedPropeties_Changed";
        
        public string Difference_TimeLimitedPropeties_Changed {
            get {
                return this._rm.GetString("Difference_TimeLimitedPropeties_Changed");
            }
        }
        
        public static readonly string _Difference_TimeOfAmnesty = "Difference_TimeOfAmnesty";
        
        public string Difference_TimeOfAmnesty {
            get {
                return this._rm.GetString("Difference_TimeOfAmnesty");
            }
        }
        
        public static readonly string _Difference_TimePeriod_Disconnect = "Difference_TimePeriod_Disconnect";
        
        public string Difference_TimePeriod_Disconnect {
            get {
                return this._rm.GetString("Difference_TimePeriod_Disconnect");
            }
        }
        
        public static readonly string _Difference_TimePeriod_Normal = "Difference_TimePeriod_Normal";
        
        public string Difference_TimePeriod_Normal {
            get {
                return this._rm.GetString("Difference_TimePeriod_Normal");
            }
        }
        
        public static readonly string _Difference_TimePeriod_Resend = "Difference_TimePeriod_Resend";
        
        public string Difference_TimePeriod_Resend {
            get {
                return this._rm.GetString("Difference_TimePeriod_Resend");
            }
        }
        
        public static readonly string _Difference_TimeWaitCloseDoor = "Difference_TimeWaitCloseDoor";
        
        public string Difference_TimeWaitCloseDoor {
            get {
                return this._rm.GetString("Difference_TimeWaitCloseDoor");
            }
        }
        
        public static readonly string _Difference_TimeWaitOpenDoor = "Difference_TimeWaitOpenDoor";
        
        public string Difference_TimeWaitOpenDoor {
            get {
                return this._rm.GetString("Difference_TimeWaitOpenDoor");
            }
        }
        
        public static readonly string _Difference_Type = "Difference_Type";
        
        public string Difference_Type {
            get {
                return this._rm.GetString("Difference_Type");
            }
        }
        
        public static readonly string _Difference_User = "Difference_User";
        
        public string Difference_User {
            get {
                return this._rm.GetString("Difference_User");
            }
        }
        
        public static readonly string _Difference_UserNumber = "Difference_UserNumber";
        
        public string Difference_UserNumber {
            get {
                return this._rm.GetString("Difference_UserNumber");
            }
        }
        
        public static readonly string _Difference_UserPhoto = "Difference_UserPhoto";
        
        public string Difference_UserPhoto {
            get {
                return this._rm.GetString("Difference_UserPhoto");
            }
        }
        
        public static readonly string _Difference_WorkSchedule = "Difference_WorkSchedule";
        
        public string Difference_WorkSchedule {
            get {
                return this._rm.GetString("Difference_WorkSchedule");
            }
        }
        
        public static readonly string _Difference_WorkSchedule_ChangeInterval = "Difference_WorkSchedule_ChangeInterval";
        
        public string Difference_WorkSchedule_ChangeInterval {
            get {
                return this._rm.GetString("Difference_WorkSchedule_ChangeInterval");
            }
        }
        
        public static readonly string _Difference_WorkSchedule_ScheduleOfYear = "Difference_WorkSchedule_ScheduleOfYear";
        
        public string Difference_WorkSchedule_ScheduleOfYear {
            get {
                return this._rm.GetString("Difference_WorkSchedule_ScheduleOfYear");
            }
        }
        
        public static readonly string _Difference_WorkTimeDoorGroup = "Difference_WorkTimeDoorGroup";
        
        public string Difference_WorkTimeDoorGroup {
            get {
                return this._rm.GetString("Difference_WorkTimeDoorGroup");
            }
        }
        
        public static readonly string _Difference_WorktimeRate = "Difference_WorktimeRate";
        
        public string Difference_WorktimeRate {
            get {
                return this._rm.GetString("Difference_WorktimeRate");
            }
        }
        
        public static readonly string _Difference_Year = "Difference_Year";
        
        public string Difference_Year {
            get {
                return this._rm.GetString("Difference_Year");
            }
        }
        
        public static readonly string _Entrance_Description = "Entrance_Description";
        
        public string Entrance_Description(string arg0) {
            string msgTemplate = this._rm.GetString(_Entrance_Description);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Exit_Description = "Exit_Description";
        
        public string Exit_Description(string arg0) {
            string msgTemplate = this._rm.GetString(_Exit_Description);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_Error_AddKey_Description = "Message_Error_AddKey_Description";
        
        public string Message_Error_AddKey_Description(string arg0) {
            string msgTemplate = this._rm.GetString(_Message_Error_AddKey_Description);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _Message_Error_EventReport_EventListEmpty = "Message_Error_EventReport_EventListEmpty";
        
        public string Message_Error_EventReport_EventListEmpty {
            get {
                return this._rm.GetString("Message_Error_EventReport_EventListEmpty");
            }
        }
        
        public static readonly string _Off_Short = "Off_Short";
        
        public string Off_Short {
            get {
                return this._rm.GetString("Off_Short");
            }
        }
        
        public static readonly string _On_Short = "On_Short";
        
        public string On_Short {
            get {
                return this._rm.GetString("On_Short");
            }
        }
        
        public static readonly string _OperatorAction_Description = "OperatorAction_Description";
        
        public string OperatorAction_Description(string arg0) {
            string msgTemplate = this._rm.GetString(_OperatorAction_Description);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _OperatorAction_With_Command_Description = "OperatorAction_With_Command_Description";
        
        public string OperatorAction_With_Command_Description(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_OperatorAction_With_Command_Description);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _ReportSubType_Normal = "ReportSubType_Normal";
        
        public string ReportSubType_Normal {
            get {
                return this._rm.GetString("ReportSubType_Normal");
            }
        }
        
        public static readonly string _ReportSubType_PassCount = "ReportSubType_PassCount";
        
        public string ReportSubType_PassCount {
            get {
                return this._rm.GetString("ReportSubType_PassCount");
            }
        }
        
        public static readonly string _State_Taken_Description_APQ = "State_Taken_Description_APQ";
        
        public string State_Taken_Description_APQ(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_State_Taken_Description_APQ);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _UnknownKey_Description = "UnknownKey_Description";
        
        public string UnknownKey_Description(string arg0) {
            string msgTemplate = this._rm.GetString(_UnknownKey_Description);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _СommandDone_Error_Description = "СommandDone_Error_Description";
        
        public string СommandDone_Error_Description(string arg0, string arg1) {
            string msgTemplate = this._rm.GetString(_СommandDone_Error_Description);
            object[] param = new object[] {arg0, arg1};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _СommandDone_OK_Description = "СommandDone_OK_Description";
        
        public string СommandDone_OK_Description(string arg0) {
            string msgTemplate = this._rm.GetString(_СommandDone_OK_Description);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
        public static readonly string _СommandStart_Description = "СommandStart_Description";
        
        public string СommandStart_Description(string arg0) {
            string msgTemplate = this._rm.GetString(_СommandStart_Description);
            object[] param = new object[] {arg0};
            return String.Format(msgTemplate, param);
        }
        
    }
}

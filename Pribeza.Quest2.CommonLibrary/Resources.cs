namespace Pribeza.Quest2.CommonLibrary {
    using System.Reflection;
    
    
    /// <summary>
    /// Typed accessor over one ResourceManager. Members come in pairs: a static field holding the
    /// entry name, and an instance member that looks that name up again on every call. A result
    /// therefore follows the calling thread's CurrentUICulture at the time of the call, not at
    /// construction, so changing the UI culture changes later results from the same instance.
    /// Nothing is cached in this class. ResourceManager keeps its own per-culture resource sets, so
    /// repeated calls do not reread the file.
    /// </summary>
    public class __Resources {
        /// <summary>
        /// Public and writable. Every member below reads this field at the moment of the call and
        /// never keeps its own copy. Assigning another ResourceManager therefore redirects all
        /// lookups of this instance at once, including calls already made through stored references
        /// to this object. Setting it to null makes every accessor throw NullReferenceException on
        /// its next use.
        /// </summary>
        public System.Resources.ResourceManager _rm;
        
        public __Resources() {
            // The base name must equal the manifest name of the embedded resources in the assembly
            // that declares this class. Satellite cultures are resolved relative to that same
            // assembly. The constructor loads nothing. A wrong base name or a moved .resx only
            // shows up at the first GetString, as a MissingManifestResourceException, so a broken
            // name survives construction and fails later on some unrelated screen or report. Each
            // instance builds its own manager, so every instance keeps its own resource-set cache.
            _rm = new System.Resources.ResourceManager("Pribeza.Quest2.CommonLibrary.Resources", typeof(__Resources).Assembly);
        }
        
        /// <summary>
        /// The key fields are static readonly, not const, so their values are read at run time and
        /// are not compiled into callers. Each field must hold the same text as the string literal
        /// passed to GetString in the member below it, and as the entry name in the resource file.
        /// If only one of the three is renamed, the lookup finds no entry and returns null instead
        /// of failing loudly.
        /// </summary>
        public static readonly string _WorkTime_Report_Delay_Type_Missing = "WorkTime_Report_Delay_Type_Missing";
        
        /// <summary>
        ///   Looks up a localized string similar to No reason for check absence.
        /// </summary>
        public string WorkTime_Report_Delay_Type_Missing {
            get {
                // GetString without a culture argument uses CurrentUICulture and walks the parent
                // cultures down to the neutral resources. If none of them has the entry, it
                // returns null rather than throwing. Callers that concatenate the text, measure it
                // or call methods on it must allow for null. The same holds for every plain
                // property in this class.
                return this._rm.GetString("WorkTime_Report_Delay_Type_Missing");
            }
        }
        
        public static readonly string _WorkTime_DayType_WeekendDayType_Name = "WorkTime_DayType_WeekendDayType_Name";
        
        /// <summary>
        ///   Looks up a localized string similar to Weekend.
        /// </summary>
        public string WorkTime_DayType_WeekendDayType_Name {
            get {
                return this._rm.GetString("WorkTime_DayType_WeekendDayType_Name");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_NoReasonForMiss = "WorkTime_Report_Worktime_NoReasonForMiss";
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot determine reason for absence.
        /// </summary>
        public string WorkTime_Report_Worktime_NoReasonForMiss {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_NoReasonForMiss");
            }
        }
        
        public static readonly string _LicenceDescription_GridRecord_Yes = "LicenceDescription_GridRecord_Yes";
        
        /// <summary>
        ///   Looks up a localized string similar to  available.
        /// </summary>
        public string LicenceDescription_GridRecord_Yes {
            // According to the documented text, the value starts with a space and continues a
            // phrase rather than standing alone. Keep the leading space when translating.
            // GetString returns the stored text without trimming it.
            get {
                return this._rm.GetString("LicenceDescription_GridRecord_Yes");
            }
        }
        
        public static readonly string _LicenceDescription_GridRecord_Function_DeviceType_Quest = "LicenceDescription_GridRecord_Function_DeviceType_Quest";
        
        /// <summary>
        ///   Looks up a localized string similar to Quest.
        /// </summary>
        public string LicenceDescription_GridRecord_Function_DeviceType_Quest {
            get {
                return this._rm.GetString("LicenceDescription_GridRecord_Function_DeviceType_Quest");
            }
        }
        
        public static readonly string _LicenceDescription_GridRecord_Function_TimeLimitedCard = "LicenceDescription_GridRecord_Function_TimeLimitedCard";
        
        /// <summary>
        ///   Looks up a localized string similar to Time-limited cards.
        /// </summary>
        public string LicenceDescription_GridRecord_Function_TimeLimitedCard {
            get {
                return this._rm.GetString("LicenceDescription_GridRecord_Function_TimeLimitedCard");
            }
        }
        
        public static readonly string _Order_Type_Unknown = "Order_Type_Unknown";
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown command.
        /// </summary>
        public string Order_Type_Unknown {
            get {
                return this._rm.GetString("Order_Type_Unknown");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_GroupUN = "WorkTime_Report_Worktime_GroupUN";
        
        /// <summary>
        ///   Looks up a localized string similar to No groups.
        /// </summary>
        public string WorkTime_Report_Worktime_GroupUN {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_GroupUN");
            }
        }
        
        public static readonly string _LicenceDescription_GridRecord_Category_Limit = "LicenceDescription_GridRecord_Category_Limit";
        
        /// <summary>
        ///   Looks up a localized string similar to Limitations.
        /// </summary>
        public string LicenceDescription_GridRecord_Category_Limit {
            get {
                return this._rm.GetString("LicenceDescription_GridRecord_Category_Limit");
            }
        }
        
        public static readonly string _LicenceDescription_GridRecord_Category_Function = "LicenceDescription_GridRecord_Category_Function";
        
        /// <summary>
        ///   Looks up a localized string similar to Functions.
        /// </summary>
        public string LicenceDescription_GridRecord_Category_Function {
            get {
                return this._rm.GetString("LicenceDescription_GridRecord_Category_Function");
            }
        }
        
        /// <summary>
        /// Documented text is the same as WorkTime_Report_Error_NoAbsencesFound. Use the key whose
        /// entry should change when the wording is edited.
        /// </summary>
        public static readonly string _WorkTime_Report_Error_NoDelays = "WorkTime_Report_Error_NoDelays";
        
        /// <summary>
        ///   Looks up a localized string similar to No absence.
        /// </summary>
        public string WorkTime_Report_Error_NoDelays {
            get {
                return this._rm.GetString("WorkTime_Report_Error_NoDelays");
            }
        }
        
        /// <summary>
        /// Documented as "Summary", the same as Pass_Summary, Overtime_Summary, Worktime_Summary
        /// and Delay_Summary, each under its own key. A change to this entry affects only lookups
        /// of this key, so shared wording has to be changed in each entry.
        /// </summary>
        public static readonly string _WorkTime_Report_Absence_Summary = "WorkTime_Report_Absence_Summary";
        
        /// <summary>
        ///   Looks up a localized string similar to Summary.
        /// </summary>
        public string WorkTime_Report_Absence_Summary {
            get {
                return this._rm.GetString("WorkTime_Report_Absence_Summary");
            }
        }
        
        /// <summary>
        /// This field names the template entry, not the finished message. Passing it straight to
        /// GetString returns the text with {0} still unfilled, so code that looks up by field name
        /// must format the result itself.
        /// </summary>
        public static readonly string _WorkTime_Report_Error_UserIsNotInGroup = "WorkTime_Report_Error_UserIsNotInGroup";
        
        /// <summary>
        ///   Looks up a localized string similar to Department of &quot;{0}&quot; is not in the work group.
        /// </summary>
        public string WorkTime_Report_Error_UserIsNotInGroup(string arg0) {
            // The template is fetched first, then {0} is filled with arg0. If the entry is
            // missing, GetString gives null and string.Format throws ArgumentNullException. A
            // translation that uses {1} or higher throws FormatException, because only one
            // argument is passed. Literal braces in a translation must be written as {{ and }}. A
            // null arg0 is written as nothing. Example: with the documented text, arg0 "Sales"
            // yields: Department of "Sales" is not in the work group.
            return string.Format(this._rm.GetString("WorkTime_Report_Error_UserIsNotInGroup"), arg0);
        }
        
        public static readonly string _Order_Type_GetState = "Order_Type_GetState";
        
        /// <summary>
        ///   Looks up a localized string similar to Get state of client interface.
        /// </summary>
        public string Order_Type_GetState {
            get {
                return this._rm.GetString("Order_Type_GetState");
            }
        }
        
        /// <summary>
        /// APB_On is a separate entry with similar documented wording. Changing one does not change
        /// the other.
        /// </summary>
        public static readonly string _Order_Type_APB_On = "Order_Type_APB_On";
        
        /// <summary>
        ///   Looks up a localized string similar to Turn-on antipass-back.
        /// </summary>
        public string Order_Type_APB_On {
            get {
                return this._rm.GetString("Order_Type_APB_On");
            }
        }
        
        public static readonly string _Order_Type_APB_Off = "Order_Type_APB_Off";
        
        /// <summary>
        ///   Looks up a localized string similar to Turn-off antipass-back.
        /// </summary>
        public string Order_Type_APB_Off {
            get {
                return this._rm.GetString("Order_Type_APB_Off");
            }
        }
        
        public static readonly string _Order_Type_APBFlag_Set = "Order_Type_APBFlag_Set";
        
        /// <summary>
        ///   Looks up a localized string similar to Set antipass-back flag.
        /// </summary>
        public string Order_Type_APBFlag_Set {
            get {
                return this._rm.GetString("Order_Type_APBFlag_Set");
            }
        }
        
        public static readonly string _Order_Type_APBFlag_Reset = "Order_Type_APBFlag_Reset";
        
        /// <summary>
        ///   Looks up a localized string similar to Reset antipass-back flag.
        /// </summary>
        public string Order_Type_APBFlag_Reset {
            get {
                return this._rm.GetString("Order_Type_APBFlag_Reset");
            }
        }
        
        public static readonly string _Order_Type_APBFlag_SetAll = "Order_Type_APBFlag_SetAll";
        
        /// <summary>
        ///   Looks up a localized string similar to Set antipass-back flag (all).
        /// </summary>
        public string Order_Type_APBFlag_SetAll {
            get {
                return this._rm.GetString("Order_Type_APBFlag_SetAll");
            }
        }
        
        public static readonly string _Order_Type_APBFlag_ResetAll = "Order_Type_APBFlag_ResetAll";
        
        /// <summary>
        ///   Looks up a localized string similar to Reset antipass-back flag (all).
        /// </summary>
        public string Order_Type_APBFlag_ResetAll {
            get {
                return this._rm.GetString("Order_Type_APBFlag_ResetAll");
            }
        }
        
        public static readonly string _Order_Type_CancelLongTermOperation = "Order_Type_CancelLongTermOperation";
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel Long Term Operation.
        /// </summary>
        public string Order_Type_CancelLongTermOperation {
            get {
                return this._rm.GetString("Order_Type_CancelLongTermOperation");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_Title_Miss = "WorkTime_Report_Worktime_Title_Miss";
        
        /// <summary>
        ///   Looks up a localized string similar to Absece.
        /// </summary>
        public string WorkTime_Report_Worktime_Title_Miss {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_Title_Miss");
            }
        }
        
        public static readonly string _LicenceDescription_GridRecord_No = "LicenceDescription_GridRecord_No";
        
        /// <summary>
        ///   Looks up a localized string similar to  not available.
        /// </summary>
        public string LicenceDescription_GridRecord_No {
            // Counterpart of LicenceDescription_GridRecord_Yes. It also begins with a space, so
            // the two read the same way when placed after the same preceding text.
            get {
                return this._rm.GetString("LicenceDescription_GridRecord_No");
            }
        }
        
        /// <summary>
        /// Delay_Employee and Overtime_Employee are documented as "Employee". The pass, worktime
        /// and absence keys are documented as "Person". Each key is its own entry.
        /// </summary>
        public static readonly string _WorkTime_Report_Delay_Employee = "WorkTime_Report_Delay_Employee";
        
        /// <summary>
        ///   Looks up a localized string similar to Employee.
        /// </summary>
        public string WorkTime_Report_Delay_Employee {
            get {
                return this._rm.GetString("WorkTime_Report_Delay_Employee");
            }
        }
        
        /// <summary>
        /// Pass_Entrance and Worktime_Title_FirstEntrance are both documented as "Entry". Pass_Exit
        /// and Worktime_Title_LastExit are both documented as "Exit". All four are distinct
        /// entries.
        /// </summary>
        public static readonly string _WorkTime_Report_Pass_Entrance = "WorkTime_Report_Pass_Entrance";
        
        /// <summary>
        ///   Looks up a localized string similar to Entry.
        /// </summary>
        public string WorkTime_Report_Pass_Entrance {
            get {
                return this._rm.GetString("WorkTime_Report_Pass_Entrance");
            }
        }
        
        public static readonly string _WorkTime_ReportTitle_PassAndTime = "WorkTime_ReportTitle_PassAndTime";
        
        /// <summary>
        ///   Looks up a localized string similar to Pass and worked time report.
        /// </summary>
        public string WorkTime_ReportTitle_PassAndTime {
            get {
                return this._rm.GetString("WorkTime_ReportTitle_PassAndTime");
            }
        }
        
        public static readonly string _WorkTime_Report_Pass_Summary = "WorkTime_Report_Pass_Summary";
        
        /// <summary>
        ///   Looks up a localized string similar to Summary.
        /// </summary>
        public string WorkTime_Report_Pass_Summary {
            get {
                return this._rm.GetString("WorkTime_Report_Pass_Summary");
            }
        }
        
        /// <summary>
        /// Same documented text as WorkTime_Report_Pass_AnyDoor. The Setting_ and Pass_ prefixes
        /// are part of the entry names, so these are two entries that can be reworded
        /// independently.
        /// </summary>
        public static readonly string _WorkTime_Report_Setting_AnyDoor = "WorkTime_Report_Setting_AnyDoor";
        
        /// <summary>
        ///   Looks up a localized string similar to Any door.
        /// </summary>
        public string WorkTime_Report_Setting_AnyDoor {
            get {
                return this._rm.GetString("WorkTime_Report_Setting_AnyDoor");
            }
        }
        
        public static readonly string _WorkTime_Report_Setting_ExcludeNoScheduleDays = "WorkTime_Report_Setting_ExcludeNoScheduleDays";
        
        /// <summary>
        ///   Looks up a localized string similar to Exclude days with no work schedule.
        /// </summary>
        public string WorkTime_Report_Setting_ExcludeNoScheduleDays {
            get {
                return this._rm.GetString("WorkTime_Report_Setting_ExcludeNoScheduleDays");
            }
        }
        
        /// <summary>
        /// "Invalid pass data" is documented here and also for Error_InvalidEventData and
        /// Error_InvalidPassData. Rewording one of these entries does not affect the others.
        /// </summary>
        public static readonly string _WorkTime_Report_Delay_Error_InvalidPassData = "WorkTime_Report_Delay_Error_InvalidPassData";
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid pass data.
        /// </summary>
        public string WorkTime_Report_Delay_Error_InvalidPassData {
            get {
                return this._rm.GetString("WorkTime_Report_Delay_Error_InvalidPassData");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_MissReason = "WorkTime_Report_Worktime_MissReason";
        
        /// <summary>
        ///   Looks up a localized string similar to Reason for absence.
        /// </summary>
        public string WorkTime_Report_Worktime_MissReason {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_MissReason");
            }
        }
        
        /// <summary>
        /// "Till" is documented for five keys: this one, Overtime_End, Absence_EndTime,
        /// Worktime_EndDate and Absence_EndDate.
        /// </summary>
        public static readonly string _WorkTime_Report_Delay_Till = "WorkTime_Report_Delay_Till";
        
        /// <summary>
        ///   Looks up a localized string similar to Till.
        /// </summary>
        public string WorkTime_Report_Delay_Till {
            get {
                return this._rm.GetString("WorkTime_Report_Delay_Till");
            }
        }
        
        public static readonly string _WorkTime_Report_Error_InvalidAbsenceData = "WorkTime_Report_Error_InvalidAbsenceData";
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid check for absence.
        /// </summary>
        public string WorkTime_Report_Error_InvalidAbsenceData {
            get {
                return this._rm.GetString("WorkTime_Report_Error_InvalidAbsenceData");
            }
        }
        
        public static readonly string _LicenceDescription_GridRecord_Function_TimeControl = "LicenceDescription_GridRecord_Function_TimeControl";
        
        /// <summary>
        ///   Looks up a localized string similar to Time tracking.
        /// </summary>
        public string LicenceDescription_GridRecord_Function_TimeControl {
            get {
                return this._rm.GetString("LicenceDescription_GridRecord_Function_TimeControl");
            }
        }
        
        public static readonly string _WorkTime_Report_Pass_AnyDoor = "WorkTime_Report_Pass_AnyDoor";
        
        /// <summary>
        ///   Looks up a localized string similar to Any door.
        /// </summary>
        public string WorkTime_Report_Pass_AnyDoor {
            get {
                return this._rm.GetString("WorkTime_Report_Pass_AnyDoor");
            }
        }
        
        public static readonly string _WorkTime_Report_Absence_UnknownType = "WorkTime_Report_Absence_UnknownType";
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown absence type.
        /// </summary>
        public string WorkTime_Report_Absence_UnknownType {
            get {
                return this._rm.GetString("WorkTime_Report_Absence_UnknownType");
            }
        }
        
        public static readonly string _Order_Type_BlockDoor = "Order_Type_BlockDoor";
        
        /// <summary>
        ///   Looks up a localized string similar to Block door.
        /// </summary>
        public string Order_Type_BlockDoor {
            get {
                return this._rm.GetString("Order_Type_BlockDoor");
            }
        }
        
        /// <summary>
        /// "Work entrance group" is documented for this key and also for Pass_GroupDoorsOnly and
        /// Setting_GroupDoorsOnly. The key name, not the text, decides which entry is read.
        /// </summary>
        public static readonly string _WorkTime_Report_Worktime_WorkDoorGroup = "WorkTime_Report_Worktime_WorkDoorGroup";
        
        /// <summary>
        ///   Looks up a localized string similar to Work entrance group.
        /// </summary>
        public string WorkTime_Report_Worktime_WorkDoorGroup {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_WorkDoorGroup");
            }
        }
        
        public static readonly string _WorkTime_Report_Error_NoAbsencesFound = "WorkTime_Report_Error_NoAbsencesFound";
        
        /// <summary>
        ///   Looks up a localized string similar to No absence.
        /// </summary>
        public string WorkTime_Report_Error_NoAbsencesFound {
            get {
                return this._rm.GetString("WorkTime_Report_Error_NoAbsencesFound");
            }
        }
        
        public static readonly string _WorkTime_Report_Error_InvalidEventData = "WorkTime_Report_Error_InvalidEventData";
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid pass data.
        /// </summary>
        public string WorkTime_Report_Error_InvalidEventData {
            get {
                return this._rm.GetString("WorkTime_Report_Error_InvalidEventData");
            }
        }
        
        public static readonly string _WorkTime_Report_Absence_AllTypes = "WorkTime_Report_Absence_AllTypes";
        
        /// <summary>
        ///   Looks up a localized string similar to All absence types.
        /// </summary>
        public string WorkTime_Report_Absence_AllTypes {
            get {
                return this._rm.GetString("WorkTime_Report_Absence_AllTypes");
            }
        }
        
        /// <summary>
        /// Same documented text as WorkTime_Report_Pass_ExcludeNoEventDays. The include pair,
        /// Setting_IncludeNoEventDays and Pass_IncludeNoEventDays, is likewise split across two
        /// keys.
        /// </summary>
        public static readonly string _WorkTime_Report_Setting_ExcludeNoEventDays = "WorkTime_Report_Setting_ExcludeNoEventDays";
        
        /// <summary>
        ///   Looks up a localized string similar to Exclude days with no pass data.
        /// </summary>
        public string WorkTime_Report_Setting_ExcludeNoEventDays {
            get {
                return this._rm.GetString("WorkTime_Report_Setting_ExcludeNoEventDays");
            }
        }
        
        public static readonly string _WorkTime_Report_Delay_Type_Late = "WorkTime_Report_Delay_Type_Late";
        
        /// <summary>
        ///   Looks up a localized string similar to Late arrival.
        /// </summary>
        public string WorkTime_Report_Delay_Type_Late {
            get {
                return this._rm.GetString("WorkTime_Report_Delay_Type_Late");
            }
        }
        
        public static readonly string _WorkTime_Report_Pass_ManualCheck = "WorkTime_Report_Pass_ManualCheck";
        
        /// <summary>
        ///   Looks up a localized string similar to Manual correction.
        /// </summary>
        public string WorkTime_Report_Pass_ManualCheck {
            get {
                return this._rm.GetString("WorkTime_Report_Pass_ManualCheck");
            }
        }
        
        /// <summary>
        /// One of five keys documented as "Total for period", along with Overtime_TotalPeriod,
        /// Pass_PeriodTotal, Worktime_Total and Pass_Total. None of them reads another, so their
        /// translations can drift apart.
        /// </summary>
        public static readonly string _WorkTime_Report_Absence_PeriodTotal = "WorkTime_Report_Absence_PeriodTotal";
        
        /// <summary>
        ///   Looks up a localized string similar to Total for period.
        /// </summary>
        public string WorkTime_Report_Absence_PeriodTotal {
            get {
                return this._rm.GetString("WorkTime_Report_Absence_PeriodTotal");
            }
        }
        
        /// <summary>
        /// "From" is documented for six keys: this one, Worktime_BeginDate, Absence_BeginTime,
        /// Pass_Period, Delay_StartingFrom and Absence_BeginDate. Each has its own entry.
        /// </summary>
        public static readonly string _WorkTime_Report_Overtime_Start = "WorkTime_Report_Overtime_Start";
        
        /// <summary>
        ///   Looks up a localized string similar to From.
        /// </summary>
        public string WorkTime_Report_Overtime_Start {
            get {
                return this._rm.GetString("WorkTime_Report_Overtime_Start");
            }
        }
        
        public static readonly string _WorkTime_Report_Overtime_End = "WorkTime_Report_Overtime_End";
        
        /// <summary>
        ///   Looks up a localized string similar to Till.
        /// </summary>
        public string WorkTime_Report_Overtime_End {
            get {
                return this._rm.GetString("WorkTime_Report_Overtime_End");
            }
        }
        
        public static readonly string _WorkTime_Report_Overtime_Total = "WorkTime_Report_Overtime_Total";
        
        /// <summary>
        ///   Looks up a localized string similar to Overtime total.
        /// </summary>
        public string WorkTime_Report_Overtime_Total {
            get {
                return this._rm.GetString("WorkTime_Report_Overtime_Total");
            }
        }
        
        /// <summary>
        /// "Total for day" is also documented for Pass_DayTotal and Delay_Total_Day. These are
        /// three keys with three separate entries.
        /// </summary>
        public static readonly string _WorkTime_Report_Overtime_TotalDay = "WorkTime_Report_Overtime_TotalDay";
        
        /// <summary>
        ///   Looks up a localized string similar to Total for day.
        /// </summary>
        public string WorkTime_Report_Overtime_TotalDay {
            get {
                return this._rm.GetString("WorkTime_Report_Overtime_TotalDay");
            }
        }
        
        public static readonly string _WorkTime_Report_Overtime_TotalPeriod = "WorkTime_Report_Overtime_TotalPeriod";
        
        /// <summary>
        ///   Looks up a localized string similar to Total for period.
        /// </summary>
        public string WorkTime_Report_Overtime_TotalPeriod {
            get {
                return this._rm.GetString("WorkTime_Report_Overtime_TotalPeriod");
            }
        }
        
        public static readonly string _WorkTime_Report_Overtime_Employee = "WorkTime_Report_Overtime_Employee";
        
        /// <summary>
        ///   Looks up a localized string similar to Employee.
        /// </summary>
        public string WorkTime_Report_Overtime_Employee {
            get {
                return this._rm.GetString("WorkTime_Report_Overtime_Employee");
            }
        }
        
        public static readonly string _WorkTime_Report_Overtime_Summary = "WorkTime_Report_Overtime_Summary";
        
        /// <summary>
        ///   Looks up a localized string similar to Summary.
        /// </summary>
        public string WorkTime_Report_Overtime_Summary {
            get {
                return this._rm.GetString("WorkTime_Report_Overtime_Summary");
            }
        }
        
        public static readonly string _CommandDoneError_Type_SBL_DSDisconnect = "CommandDoneError_Type_SBL_DSDisconnect";
        
        /// <summary>
        ///   Looks up a localized string similar to Disconnect from supervised server.
        /// </summary>
        public string CommandDoneError_Type_SBL_DSDisconnect {
            get {
                return this._rm.GetString("CommandDoneError_Type_SBL_DSDisconnect");
            }
        }
        
        public static readonly string _WorkTime_Report_Setting_CorrModeLeaveFirstPlusLastMinus = "WorkTime_Report_Setting_CorrModeLeaveFirstPlusLastMinus";
        
        /// <summary>
        ///   Looks up a localized string similar to Leave first plus last minus.
        /// </summary>
        public string WorkTime_Report_Setting_CorrModeLeaveFirstPlusLastMinus {
            get {
                return this._rm.GetString("WorkTime_Report_Setting_CorrModeLeaveFirstPlusLastMinus");
            }
        }
        
        public static readonly string _WorkTime_Report_Pass_AutoCheck = "WorkTime_Report_Pass_AutoCheck";
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic correction.
        /// </summary>
        public string WorkTime_Report_Pass_AutoCheck {
            get {
                return this._rm.GetString("WorkTime_Report_Pass_AutoCheck");
            }
        }
        
        public static readonly string _WorkTime_Report_Delay_NoPassData = "WorkTime_Report_Delay_NoPassData";
        
        /// <summary>
        ///   Looks up a localized string similar to No pass date.
        /// </summary>
        public string WorkTime_Report_Delay_NoPassData {
            get {
                return this._rm.GetString("WorkTime_Report_Delay_NoPassData");
            }
        }
        
        public static readonly string _WorkTime_Report_Setting_CorrectInvalidData = "WorkTime_Report_Setting_CorrectInvalidData";
        
        /// <summary>
        ///   Looks up a localized string similar to Correct invalid data.
        /// </summary>
        public string WorkTime_Report_Setting_CorrectInvalidData {
            get {
                return this._rm.GetString("WorkTime_Report_Setting_CorrectInvalidData");
            }
        }
        
        public static readonly string _CommandDoneError_Type_APQ_RejectedAddress = "CommandDoneError_Type_APQ_RejectedAddress";
        
        /// <summary>
        ///   Looks up a localized string similar to Incorrect data format of request to server.
        /// </summary>
        public string CommandDoneError_Type_APQ_RejectedAddress {
            get {
                return this._rm.GetString("CommandDoneError_Type_APQ_RejectedAddress");
            }
        }
        
        public static readonly string _WorkTime_Report_Setting_IncludeNoScheduleDays = "WorkTime_Report_Setting_IncludeNoScheduleDays";
        
        /// <summary>
        ///   Looks up a localized string similar to Include days with no work schedule.
        /// </summary>
        public string WorkTime_Report_Setting_IncludeNoScheduleDays {
            get {
                return this._rm.GetString("WorkTime_Report_Setting_IncludeNoScheduleDays");
            }
        }
        
        public static readonly string _LicenceDescription_GridRecord_Limit_AP = "LicenceDescription_GridRecord_Limit_AP";
        
        /// <summary>
        ///   Looks up a localized string similar to Antipass-back.
        /// </summary>
        public string LicenceDescription_GridRecord_Limit_AP {
            get {
                return this._rm.GetString("LicenceDescription_GridRecord_Limit_AP");
            }
        }
        
        public static readonly string _Order_Type_LoadParams = "Order_Type_LoadParams";
        
        /// <summary>
        ///   Looks up a localized string similar to Load Parameters.
        /// </summary>
        public string Order_Type_LoadParams {
            get {
                return this._rm.GetString("Order_Type_LoadParams");
            }
        }
        
        public static readonly string _WorkTime_Report_Delay_Total_Period = "WorkTime_Report_Delay_Total_Period";
        
        /// <summary>
        ///   Looks up a localized string similar to Total for  period.
        /// </summary>
        public string WorkTime_Report_Delay_Total_Period {
            get {
                return this._rm.GetString("WorkTime_Report_Delay_Total_Period");
            }
        }
        
        public static readonly string _Order_Type_Stop = "Order_Type_Stop";
        
        /// <summary>
        ///   Looks up a localized string similar to Stop.
        /// </summary>
        public string Order_Type_Stop {
            get {
                return this._rm.GetString("Order_Type_Stop");
            }
        }
        
        public static readonly string _WorkTime_Report_Pass_Exit = "WorkTime_Report_Pass_Exit";
        
        /// <summary>
        ///   Looks up a localized string similar to Exit.
        /// </summary>
        public string WorkTime_Report_Pass_Exit {
            get {
                return this._rm.GetString("WorkTime_Report_Pass_Exit");
            }
        }
        
        public static readonly string _WorkTime_Report_Pass_PeriodTotal = "WorkTime_Report_Pass_PeriodTotal";
        
        /// <summary>
        ///   Looks up a localized string similar to Total for period.
        /// </summary>
        public string WorkTime_Report_Pass_PeriodTotal {
            get {
                return this._rm.GetString("WorkTime_Report_Pass_PeriodTotal");
            }
        }
        
        public static readonly string _WorkTime_Report_Delay_Type_Absence = "WorkTime_Report_Delay_Type_Absence";
        
        /// <summary>
        ///   Looks up a localized string similar to Prolonged absence.
        /// </summary>
        public string WorkTime_Report_Delay_Type_Absence {
            get {
                return this._rm.GetString("WorkTime_Report_Delay_Type_Absence");
            }
        }
        
        public static readonly string _LicenceDescription_GridRecord_Limit_Keys = "LicenceDescription_GridRecord_Limit_Keys";
        
        /// <summary>
        ///   Looks up a localized string similar to Keys.
        /// </summary>
        public string LicenceDescription_GridRecord_Limit_Keys {
            get {
                return this._rm.GetString("LicenceDescription_GridRecord_Limit_Keys");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_WorkTime_Calculated = "WorkTime_Report_Worktime_WorkTime_Calculated";
        
        /// <summary>
        ///   Looks up a localized string similar to Worktime actual.
        /// </summary>
        public string WorkTime_Report_Worktime_WorkTime_Calculated {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_WorkTime_Calculated");
            }
        }
        
        public static readonly string _WorkTime_Report_Delay_Error_NoScheduleForDay = "WorkTime_Report_Delay_Error_NoScheduleForDay";
        
        /// <summary>
        ///   Looks up a localized string similar to No work schedule for day.
        /// </summary>
        public string WorkTime_Report_Delay_Error_NoScheduleForDay {
            get {
                return this._rm.GetString("WorkTime_Report_Delay_Error_NoScheduleForDay");
            }
        }
        
        public static readonly string _Order_Type_LoadTables = "Order_Type_LoadTables";
        
        /// <summary>
        ///   Looks up a localized string similar to Load Tables.
        /// </summary>
        public string Order_Type_LoadTables {
            get {
                return this._rm.GetString("Order_Type_LoadTables");
            }
        }
        
        public static readonly string _ConfigError_Type_APQ_ControllerConfigError = "ConfigError_Type_APQ_ControllerConfigError";
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown controller error was occured.
        /// </summary>
        public string ConfigError_Type_APQ_ControllerConfigError {
            get {
                return this._rm.GetString("ConfigError_Type_APQ_ControllerConfigError");
            }
        }
        
        /// <summary>
        /// Same documented text as CommandDoneError_Type_SBL_Unknown. These are two entries, and
        /// neither falls back to the other when missing.
        /// </summary>
        public static readonly string _CommandDoneError_Type_APQ_Unknown = "CommandDoneError_Type_APQ_Unknown";
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown error on server side.
        /// </summary>
        public string CommandDoneError_Type_APQ_Unknown {
            get {
                return this._rm.GetString("CommandDoneError_Type_APQ_Unknown");
            }
        }
        
        public static readonly string _ConfigError_Type_CQ_WrongBankSize = "ConfigError_Type_CQ_WrongBankSize";
        
        /// <summary>
        ///   Looks up a localized string similar to Bank size settings are not supported by device.
        /// </summary>
        public string ConfigError_Type_CQ_WrongBankSize {
            get {
                return this._rm.GetString("ConfigError_Type_CQ_WrongBankSize");
            }
        }
        
        public static readonly string _WorkTime_Report_Absence_EndTime = "WorkTime_Report_Absence_EndTime";
        
        /// <summary>
        ///   Looks up a localized string similar to Till.
        /// </summary>
        public string WorkTime_Report_Absence_EndTime {
            get {
                return this._rm.GetString("WorkTime_Report_Absence_EndTime");
            }
        }
        
        public static readonly string _WorkTime_Report_Error_DelayReportNoScheduleForDay = "WorkTime_Report_Error_DelayReportNoScheduleForDay";
        
        /// <summary>
        ///   Looks up a localized string similar to No work schedule for &quot;{0}&quot;.
        /// </summary>
        public string WorkTime_Report_Error_DelayReportNoScheduleForDay {
            // Unlike the members that take arg0, this property returns the template unfilled, with
            // {0} still in it according to the documented text. The caller must pass the result to
            // string.Format with one argument, or the braces appear verbatim. If the entry is
            // missing the result is null, and that format call then throws.
            get {
                return this._rm.GetString("WorkTime_Report_Error_DelayReportNoScheduleForDay");
            }
        }
        
        public static readonly string _WorkTime_Report_Pass_EmployeeIsNotInGroup = "WorkTime_Report_Pass_EmployeeIsNotInGroup";
        
        /// <summary>
        ///   Looks up a localized string similar to Department of &quot;{0}&quot; is not in the work group.
        /// </summary>
        public string WorkTime_Report_Pass_EmployeeIsNotInGroup(string arg0) {
            // Documented with the same template as WorkTime_Report_Error_UserIsNotInGroup but kept
            // under its own key, so the two can be translated apart. The same rule applies:
            // exactly one placeholder, {0}. A missing entry throws ArgumentNullException here
            // instead of returning null as the plain properties do.
            return string.Format(this._rm.GetString("WorkTime_Report_Pass_EmployeeIsNotInGroup"), arg0);
        }
        
        public static readonly string _Order_Type_UnblockDoor = "Order_Type_UnblockDoor";
        
        /// <summary>
        ///   Looks up a localized string similar to Unlock door.
        /// </summary>
        public string Order_Type_UnblockDoor {
            get {
                return this._rm.GetString("Order_Type_UnblockDoor");
            }
        }
        
        public static readonly string _Order_Type_Reset = "Order_Type_Reset";
        
        /// <summary>
        ///   Looks up a localized string similar to Delete all configuration information.
        /// </summary>
        public string Order_Type_Reset {
            get {
                return this._rm.GetString("Order_Type_Reset");
            }
        }
        
        public static readonly string _WorkTime_Report_Error_GroupHasNoPeople = "WorkTime_Report_Error_GroupHasNoPeople";
        
        /// <summary>
        ///   Looks up a localized string similar to No employees matching filter found.
        /// </summary>
        public string WorkTime_Report_Error_GroupHasNoPeople {
            get {
                return this._rm.GetString("WorkTime_Report_Error_GroupHasNoPeople");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_EndDate = "WorkTime_Report_Worktime_EndDate";
        
        /// <summary>
        ///   Looks up a localized string similar to Till.
        /// </summary>
        public string WorkTime_Report_Worktime_EndDate {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_EndDate");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_Person = "WorkTime_Report_Worktime_Person";
        
        /// <summary>
        ///   Looks up a localized string similar to Person.
        /// </summary>
        public string WorkTime_Report_Worktime_Person {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_Person");
            }
        }
        
        public static readonly string _CommandDoneError_Type_APQ_CommandError = "CommandDoneError_Type_APQ_CommandError";
        
        /// <summary>
        ///   Looks up a localized string similar to Server command error.
        /// </summary>
        public string CommandDoneError_Type_APQ_CommandError {
            get {
                return this._rm.GetString("CommandDoneError_Type_APQ_CommandError");
            }
        }
        
        public static readonly string _WorkTime_Report_Setting_CorrModeLeaveLastPlusFirstMinus = "WorkTime_Report_Setting_CorrModeLeaveLastPlusFirstMinus";
        
        /// <summary>
        ///   Looks up a localized string similar to Leave last plus first minus.
        /// </summary>
        public string WorkTime_Report_Setting_CorrModeLeaveLastPlusFirstMinus {
            get {
                return this._rm.GetString("WorkTime_Report_Setting_CorrModeLeaveLastPlusFirstMinus");
            }
        }
        
        public static readonly string _WorkTime_Report_Pass_Employee = "WorkTime_Report_Pass_Employee";
        
        /// <summary>
        ///   Looks up a localized string similar to Person.
        /// </summary>
        public string WorkTime_Report_Pass_Employee {
            get {
                return this._rm.GetString("WorkTime_Report_Pass_Employee");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_Employee = "WorkTime_Report_Worktime_Employee";
        
        /// <summary>
        ///   Looks up a localized string similar to Person.
        /// </summary>
        public string WorkTime_Report_Worktime_Employee {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_Employee");
            }
        }
        
        public static readonly string _ConfigError_Type_APQ_TooMuchTimeZonesAssigned = "ConfigError_Type_APQ_TooMuchTimeZonesAssigned";
        
        /// <summary>
        ///   Looks up a localized string similar to A new time zone assigning to key failed. Maximum number of time zones per key is reached.
        /// </summary>
        public string ConfigError_Type_APQ_TooMuchTimeZonesAssigned {
            get {
                return this._rm.GetString("ConfigError_Type_APQ_TooMuchTimeZonesAssigned");
            }
        }
        
        /// <summary>
        /// Same documented text as WorkTime_Report_Delay_Type. These are separate entries.
        /// </summary>
        public static readonly string _WorkTime_Report_Absence_Type = "WorkTime_Report_Absence_Type";
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public string WorkTime_Report_Absence_Type {
            get {
                return this._rm.GetString("WorkTime_Report_Absence_Type");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_Group = "WorkTime_Report_Worktime_Group";
        
        /// <summary>
        ///   Looks up a localized string similar to Group.
        /// </summary>
        public string WorkTime_Report_Worktime_Group {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_Group");
            }
        }
        
        public static readonly string _WorkTime_Report_Absence_RecordType = "WorkTime_Report_Absence_RecordType";
        
        /// <summary>
        ///   Looks up a localized string similar to Record type.
        /// </summary>
        public string WorkTime_Report_Absence_RecordType {
            get {
                return this._rm.GetString("WorkTime_Report_Absence_RecordType");
            }
        }
        
        /// <summary>
        /// Three keys are documented as "Worktime": this one, Worktime_WorkTime_Actual and
        /// Worktime_Calculated. They are separate entries.
        /// </summary>
        public static readonly string _WorkTime_Report_Worktime_Title_Calculated = "WorkTime_Report_Worktime_Title_Calculated";
        
        /// <summary>
        ///   Looks up a localized string similar to Worktime.
        /// </summary>
        public string WorkTime_Report_Worktime_Title_Calculated {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_Title_Calculated");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_Title_FirstEntrance = "WorkTime_Report_Worktime_Title_FirstEntrance";
        
        /// <summary>
        ///   Looks up a localized string similar to Entry.
        /// </summary>
        public string WorkTime_Report_Worktime_Title_FirstEntrance {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_Title_FirstEntrance");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_Title_LastExit = "WorkTime_Report_Worktime_Title_LastExit";
        
        /// <summary>
        ///   Looks up a localized string similar to Exit.
        /// </summary>
        public string WorkTime_Report_Worktime_Title_LastExit {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_Title_LastExit");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_Summary = "WorkTime_Report_Worktime_Summary";
        
        /// <summary>
        ///   Looks up a localized string similar to Summary.
        /// </summary>
        public string WorkTime_Report_Worktime_Summary {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_Summary");
            }
        }
        
        public static readonly string _CommandDoneError_Type_SBL_Unknown = "CommandDoneError_Type_SBL_Unknown";
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown error on server side.
        /// </summary>
        public string CommandDoneError_Type_SBL_Unknown {
            get {
                return this._rm.GetString("CommandDoneError_Type_SBL_Unknown");
            }
        }
        
        public static readonly string _WorkTime_ReportTitle_Worktime = "WorkTime_ReportTitle_Worktime";
        
        /// <summary>
        ///   Looks up a localized string similar to Worked time report.
        /// </summary>
        public string WorkTime_ReportTitle_Worktime {
            get {
                return this._rm.GetString("WorkTime_ReportTitle_Worktime");
            }
        }
        
        public static readonly string _WorkTime_DayType_SpecialType2_Name = "WorkTime_DayType_SpecialType2_Name";
        
        /// <summary>
        ///   Looks up a localized string similar to Short pre-holiday.
        /// </summary>
        public string WorkTime_DayType_SpecialType2_Name {
            get {
                return this._rm.GetString("WorkTime_DayType_SpecialType2_Name");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_DayType = "WorkTime_Report_Worktime_DayType";
        
        /// <summary>
        ///   Looks up a localized string similar to Day type.
        /// </summary>
        public string WorkTime_Report_Worktime_DayType {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_DayType");
            }
        }
        
        public static readonly string _WorkTime_Report_Setting_CorrNoIncludePrematurelyDelay = "WorkTime_Report_Setting_CorrNoIncludePrematurelyDelay";
        
        /// <summary>
        ///   Looks up a localized string similar to Do not save allowable absence at the beginning of the duty day.
        /// </summary>
        public string WorkTime_Report_Setting_CorrNoIncludePrematurelyDelay {
            get {
                return this._rm.GetString("WorkTime_Report_Setting_CorrNoIncludePrematurelyDelay");
            }
        }
        
        public static readonly string _ConfigError_Type_CQ_WrongReaderType = "ConfigError_Type_CQ_WrongReaderType";
        
        /// <summary>
        ///   Looks up a localized string similar to Reader type settings are not supported by device.
        /// </summary>
        public string ConfigError_Type_CQ_WrongReaderType {
            get {
                return this._rm.GetString("ConfigError_Type_CQ_WrongReaderType");
            }
        }
        
        public static readonly string _WorkTime_Report_Absence_Employee = "WorkTime_Report_Absence_Employee";
        
        /// <summary>
        ///   Looks up a localized string similar to Person.
        /// </summary>
        public string WorkTime_Report_Absence_Employee {
            get {
                return this._rm.GetString("WorkTime_Report_Absence_Employee");
            }
        }
        
        public static readonly string _WorkTime_Report_Error_UsersWorkTimeParamsNotDefinedWithUser = "WorkTime_Report_Error_UsersWorkTimeParamsNotDefinedWithUser";
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;{0}&quot; does not have set the employment parameters.
        /// </summary>
        public string WorkTime_Report_Error_UsersWorkTimeParamsNotDefinedWithUser(string arg0) {
            // One placeholder. The argument is quoted inside the template, so the caller passes
            // the bare name without its own quotes. Example: arg0 "Guest" gives "Guest" does not
            // have set the employment parameters. The same missing-entry and extra-placeholder
            // exceptions apply as for the other formatting methods.
            return string.Format(this._rm.GetString("WorkTime_Report_Error_UsersWorkTimeParamsNotDefinedWithUser"), arg0);
        }
        
        public static readonly string _Order_Type_Test = "Order_Type_Test";
        
        /// <summary>
        ///   Looks up a localized string similar to Test.
        /// </summary>
        public string Order_Type_Test {
            get {
                return this._rm.GetString("Order_Type_Test");
            }
        }
        
        public static readonly string _WorkTime_Report_Pass_NoTimeFiltering = "WorkTime_Report_Pass_NoTimeFiltering";
        
        /// <summary>
        ///   Looks up a localized string similar to No time filtering.
        /// </summary>
        public string WorkTime_Report_Pass_NoTimeFiltering {
            get {
                return this._rm.GetString("WorkTime_Report_Pass_NoTimeFiltering");
            }
        }
        
        /// <summary>
        /// A single-letter value, documented the same as WorkTime_Report_T13_Absence. Each key is a
        /// separate entry.
        /// </summary>
        public static readonly string _WorkTime_Report_T13_Holiday = "WorkTime_Report_T13_Holiday";
        
        /// <summary>
        ///   Looks up a localized string similar to H.
        /// </summary>
        public string WorkTime_Report_T13_Holiday {
            get {
                return this._rm.GetString("WorkTime_Report_T13_Holiday");
            }
        }
        
        public static readonly string _WorkTime_Report_Pass_ExcludeNoEventDays = "WorkTime_Report_Pass_ExcludeNoEventDays";
        
        /// <summary>
        ///   Looks up a localized string similar to Exclude days with no pass data.
        /// </summary>
        public string WorkTime_Report_Pass_ExcludeNoEventDays {
            get {
                return this._rm.GetString("WorkTime_Report_Pass_ExcludeNoEventDays");
            }
        }
        
        public static readonly string _WorkTime_Report_Delay_Type = "WorkTime_Report_Delay_Type";
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public string WorkTime_Report_Delay_Type {
            get {
                return this._rm.GetString("WorkTime_Report_Delay_Type");
            }
        }
        
        public static readonly string _Order_Type_Restart = "Order_Type_Restart";
        
        /// <summary>
        ///   Looks up a localized string similar to Restart.
        /// </summary>
        public string Order_Type_Restart {
            get {
                return this._rm.GetString("Order_Type_Restart");
            }
        }
        
        public static readonly string _WorkTime_Report_Pass_Type = "WorkTime_Report_Pass_Type";
        
        /// <summary>
        ///   Looks up a localized string similar to Operation.
        /// </summary>
        public string WorkTime_Report_Pass_Type {
            get {
                return this._rm.GetString("WorkTime_Report_Pass_Type");
            }
        }
        
        public static readonly string _WorkTime_DayType_UnknownDayType_Name = "WorkTime_DayType_UnknownDayType_Name";
        
        /// <summary>
        ///   Looks up a localized string similar to No schedule.
        /// </summary>
        public string WorkTime_DayType_UnknownDayType_Name {
            get {
                return this._rm.GetString("WorkTime_DayType_UnknownDayType_Name");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_Date = "WorkTime_Report_Worktime_Date";
        
        /// <summary>
        ///   Looks up a localized string similar to Date.
        /// </summary>
        public string WorkTime_Report_Worktime_Date {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_Date");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_Title_Actual = "WorkTime_Report_Worktime_Title_Actual";
        
        /// <summary>
        ///   Looks up a localized string similar to Time in.
        /// </summary>
        public string WorkTime_Report_Worktime_Title_Actual {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_Title_Actual");
            }
        }
        
        /// <summary>
        /// Same documented text as WorkTime_ReportTitle_Absence. These are two entries.
        /// </summary>
        public static readonly string _WorkTime_ReportTitle_Miss = "WorkTime_ReportTitle_Miss";
        
        /// <summary>
        ///   Looks up a localized string similar to Absence report.
        /// </summary>
        public string WorkTime_ReportTitle_Miss {
            get {
                return this._rm.GetString("WorkTime_ReportTitle_Miss");
            }
        }
        
        public static readonly string _WorkTime_Report_Error_NoOvertime = "WorkTime_Report_Error_NoOvertime";
        
        /// <summary>
        ///   Looks up a localized string similar to No overtime.
        /// </summary>
        public string WorkTime_Report_Error_NoOvertime {
            get {
                return this._rm.GetString("WorkTime_Report_Error_NoOvertime");
            }
        }
        
        public static readonly string _LicenceDescription_GridRecord_Function_Photoverification = "LicenceDescription_GridRecord_Function_Photoverification";
        
        /// <summary>
        ///   Looks up a localized string similar to Photo verification.
        /// </summary>
        public string LicenceDescription_GridRecord_Function_Photoverification {
            get {
                return this._rm.GetString("LicenceDescription_GridRecord_Function_Photoverification");
            }
        }
        
        public static readonly string _WorkTime_Report_Delay_NoDelays = "WorkTime_Report_Delay_NoDelays";
        
        /// <summary>
        ///   Looks up a localized string similar to No absence for period.
        /// </summary>
        public string WorkTime_Report_Delay_NoDelays {
            get {
                return this._rm.GetString("WorkTime_Report_Delay_NoDelays");
            }
        }
        
        public static readonly string _WorkTime_Report_Pass_Check = "WorkTime_Report_Pass_Check";
        
        /// <summary>
        ///   Looks up a localized string similar to Check.
        /// </summary>
        public string WorkTime_Report_Pass_Check {
            get {
                return this._rm.GetString("WorkTime_Report_Pass_Check");
            }
        }
        
        public static readonly string _LicenceDescription_GridRecord_Function_Net = "LicenceDescription_GridRecord_Function_Net";
        
        /// <summary>
        ///   Looks up a localized string similar to VN Control.
        /// </summary>
        public string LicenceDescription_GridRecord_Function_Net {
            get {
                return this._rm.GetString("LicenceDescription_GridRecord_Function_Net");
            }
        }
        
        public static readonly string _Order_Type_AlarmOpenDoor = "Order_Type_AlarmOpenDoor";
        
        /// <summary>
        ///   Looks up a localized string similar to Force open door.
        /// </summary>
        public string Order_Type_AlarmOpenDoor {
            get {
                return this._rm.GetString("Order_Type_AlarmOpenDoor");
            }
        }
        
        /// <summary>
        /// Same documented text as WorkTime_DayType_PreHolidayType_Name. The day-type names are
        /// separate keys and can differ per culture.
        /// </summary>
        public static readonly string _WorkTime_DayType_SpecialType1_Name = "WorkTime_DayType_SpecialType1_Name";
        
        /// <summary>
        ///   Looks up a localized string similar to Pre-holiday.
        /// </summary>
        public string WorkTime_DayType_SpecialType1_Name {
            get {
                return this._rm.GetString("WorkTime_DayType_SpecialType1_Name");
            }
        }
        
        public static readonly string _LicenceDescription_GridRecord_Function_IntegrationVN = "LicenceDescription_GridRecord_Function_IntegrationVN";
        
        /// <summary>
        ///   Looks up a localized string similar to Integration with VideoNet.
        /// </summary>
        public string LicenceDescription_GridRecord_Function_IntegrationVN {
            get {
                return this._rm.GetString("LicenceDescription_GridRecord_Function_IntegrationVN");
            }
        }
        
        public static readonly string _LicenceDescription_GridRecord_Function_IntegrationLanviTo = "LicenceDescription_GridRecord_Function_IntegrationLanviTo";
        
        /// <summary>
        ///   Looks up a localized string similar to Integration with LanviTo.
        /// </summary>
        public string LicenceDescription_GridRecord_Function_IntegrationLanviTo {
            get {
                return this._rm.GetString("LicenceDescription_GridRecord_Function_IntegrationLanviTo");
            }
        }
        
        public static readonly string _CommandDoneError_Type_APQ_ExecutionError = "CommandDoneError_Type_APQ_ExecutionError";
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while processing command on server side.
        /// </summary>
        public string CommandDoneError_Type_APQ_ExecutionError {
            get {
                return this._rm.GetString("CommandDoneError_Type_APQ_ExecutionError");
            }
        }
        
        public static readonly string _WorkTime_Report_Error_NoPassData = "WorkTime_Report_Error_NoPassData";
        
        /// <summary>
        ///   Looks up a localized string similar to No pass data.
        /// </summary>
        public string WorkTime_Report_Error_NoPassData {
            get {
                return this._rm.GetString("WorkTime_Report_Error_NoPassData");
            }
        }
        
        public static readonly string _WorkTime_Report_Error_InvalidPassData = "WorkTime_Report_Error_InvalidPassData";
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid pass data.
        /// </summary>
        public string WorkTime_Report_Error_InvalidPassData {
            get {
                return this._rm.GetString("WorkTime_Report_Error_InvalidPassData");
            }
        }
        
        /// <summary>
        /// Same documented text as WorkTime_Report_Worktime_Title_Due, under its own key.
        /// </summary>
        public static readonly string _WorkTime_Report_Worktime_WorkTime_Due = "WorkTime_Report_Worktime_WorkTime_Due";
        
        /// <summary>
        ///   Looks up a localized string similar to Worktime due.
        /// </summary>
        public string WorkTime_Report_Worktime_WorkTime_Due {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_WorkTime_Due");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_Total = "WorkTime_Report_Worktime_Total";
        
        /// <summary>
        ///   Looks up a localized string similar to Total for period.
        /// </summary>
        public string WorkTime_Report_Worktime_Total {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_Total");
            }
        }
        
        public static readonly string _WorkTime_Report_T13_Workday = "WorkTime_Report_T13_Workday";
        
        /// <summary>
        ///   Looks up a localized string similar to D.
        /// </summary>
        public string WorkTime_Report_T13_Workday {
            get {
                return this._rm.GetString("WorkTime_Report_T13_Workday");
            }
        }
        
        public static readonly string _LicenceDescription_GridRecord_NoLimit = "LicenceDescription_GridRecord_NoLimit";
        
        /// <summary>
        ///   Looks up a localized string similar to No limit.
        /// </summary>
        public string LicenceDescription_GridRecord_NoLimit {
            get {
                return this._rm.GetString("LicenceDescription_GridRecord_NoLimit");
            }
        }
        
        public static readonly string _WorkTime_ReportTitle_Presence = "WorkTime_ReportTitle_Presence";
        
        /// <summary>
        ///   Looks up a localized string similar to Presence report.
        /// </summary>
        public string WorkTime_ReportTitle_Presence {
            get {
                return this._rm.GetString("WorkTime_ReportTitle_Presence");
            }
        }
        
        public static readonly string _WorkTime_ReportTitle_Delay = "WorkTime_ReportTitle_Delay";
        
        /// <summary>
        ///   Looks up a localized string similar to Worked time absence report.
        /// </summary>
        public string WorkTime_ReportTitle_Delay {
            get {
                return this._rm.GetString("WorkTime_ReportTitle_Delay");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_Dept = "WorkTime_Report_Worktime_Dept";
        
        /// <summary>
        ///   Looks up a localized string similar to Department.
        /// </summary>
        public string WorkTime_Report_Worktime_Dept {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_Dept");
            }
        }
        
        public static readonly string _Order_Type_ReadTables = "Order_Type_ReadTables";
        
        /// <summary>
        ///   Looks up a localized string similar to Read Tables.
        /// </summary>
        public string Order_Type_ReadTables {
            get {
                return this._rm.GetString("Order_Type_ReadTables");
            }
        }
        
        public static readonly string _WorkTime_Report_Pass_DayTotal = "WorkTime_Report_Pass_DayTotal";
        
        /// <summary>
        ///   Looks up a localized string similar to Total for day.
        /// </summary>
        public string WorkTime_Report_Pass_DayTotal {
            get {
                return this._rm.GetString("WorkTime_Report_Pass_DayTotal");
            }
        }
        
        public static readonly string _WorkTime_Report_Delay_Interval = "WorkTime_Report_Delay_Interval";
        
        /// <summary>
        ///   Looks up a localized string similar to Interval.
        /// </summary>
        public string WorkTime_Report_Delay_Interval {
            get {
                return this._rm.GetString("WorkTime_Report_Delay_Interval");
            }
        }
        
        public static readonly string _WorkTime_DayType_PreHolidayType_Name = "WorkTime_DayType_PreHolidayType_Name";
        
        /// <summary>
        ///   Looks up a localized string similar to Pre-holiday.
        /// </summary>
        public string WorkTime_DayType_PreHolidayType_Name {
            get {
                return this._rm.GetString("WorkTime_DayType_PreHolidayType_Name");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_WorkTime_Actual = "WorkTime_Report_Worktime_WorkTime_Actual";
        
        /// <summary>
        ///   Looks up a localized string similar to Worktime.
        /// </summary>
        public string WorkTime_Report_Worktime_WorkTime_Actual {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_WorkTime_Actual");
            }
        }
        
        public static readonly string _WorkTime_DayType_SpecialType3_Name = "WorkTime_DayType_SpecialType3_Name";
        
        /// <summary>
        ///   Looks up a localized string similar to Other special type #2.
        /// </summary>
        public string WorkTime_DayType_SpecialType3_Name {
            get {
                return this._rm.GetString("WorkTime_DayType_SpecialType3_Name");
            }
        }
        
        public static readonly string _WorkTime_DayType_CommonDayType_Name = "WorkTime_DayType_CommonDayType_Name";
        
        /// <summary>
        ///   Looks up a localized string similar to Common workday.
        /// </summary>
        public string WorkTime_DayType_CommonDayType_Name {
            get {
                return this._rm.GetString("WorkTime_DayType_CommonDayType_Name");
            }
        }
        
        public static readonly string _WorkTime_ReportTitle_Absence = "WorkTime_ReportTitle_Absence";
        
        /// <summary>
        ///   Looks up a localized string similar to Absence report.
        /// </summary>
        public string WorkTime_ReportTitle_Absence {
            get {
                return this._rm.GetString("WorkTime_ReportTitle_Absence");
            }
        }
        
        public static readonly string _WorkTime_Report_Pass_GroupDoorsOnly = "WorkTime_Report_Pass_GroupDoorsOnly";
        
        /// <summary>
        ///   Looks up a localized string similar to Work entrance group.
        /// </summary>
        public string WorkTime_Report_Pass_GroupDoorsOnly {
            get {
                return this._rm.GetString("WorkTime_Report_Pass_GroupDoorsOnly");
            }
        }
        
        public static readonly string _WorkTime_Report_Error_DelayReportInvalidPassData = "WorkTime_Report_Error_DelayReportInvalidPassData";
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid pass data for &quot;{0}&quot;.
        /// </summary>
        public string WorkTime_Report_Error_DelayReportInvalidPassData {
            // Returns an unformatted template holding one {0}. The caller must fill it, as with
            // WorkTime_Report_Error_DelayReportNoScheduleForDay. Changing this into a method would
            // break every caller that formats the returned text itself.
            get {
                return this._rm.GetString("WorkTime_Report_Error_DelayReportInvalidPassData");
            }
        }
        
        public static readonly string _Order_Type_Start = "Order_Type_Start";
        
        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        public string Order_Type_Start {
            get {
                return this._rm.GetString("Order_Type_Start");
            }
        }
        
        /// <summary>
        /// Same documented text as CommandDoneError_Type_APQ_Ok, under a separate key. A missing
        /// entry here returns null even if the other one exists.
        /// </summary>
        public static readonly string _CommandDoneError_Type_SBL_Ok = "CommandDoneError_Type_SBL_Ok";
        
        /// <summary>
        ///   Looks up a localized string similar to Operation successfully completed.
        /// </summary>
        public string CommandDoneError_Type_SBL_Ok {
            get {
                return this._rm.GetString("CommandDoneError_Type_SBL_Ok");
            }
        }
        
        public static readonly string _WorkTime_Report_Setting_CorrModeLeaveLast = "WorkTime_Report_Setting_CorrModeLeaveLast";
        
        /// <summary>
        ///   Looks up a localized string similar to Leave last.
        /// </summary>
        public string WorkTime_Report_Setting_CorrModeLeaveLast {
            get {
                return this._rm.GetString("WorkTime_Report_Setting_CorrModeLeaveLast");
            }
        }
        
        /// <summary>
        /// "Time" is also documented for Delay_Time and Worktime_Time, each under its own key.
        /// </summary>
        public static readonly string _WorkTime_Report_Pass_Time = "WorkTime_Report_Pass_Time";
        
        /// <summary>
        ///   Looks up a localized string similar to Time.
        /// </summary>
        public string WorkTime_Report_Pass_Time {
            get {
                return this._rm.GetString("WorkTime_Report_Pass_Time");
            }
        }
        
        public static readonly string _Order_Type_GetItems = "Order_Type_GetItems";
        
        /// <summary>
        ///   Looks up a localized string similar to Get items info.
        /// </summary>
        public string Order_Type_GetItems {
            get {
                return this._rm.GetString("Order_Type_GetItems");
            }
        }
        
        /// <summary>
        /// A separate entry from the _1 key. Each is looked up on its own, and nothing in this
        /// class joins the two.
        /// </summary>
        public static readonly string _WorkTime_Report_Error_UsersWorkTimeParamsNotDefined_2 = "WorkTime_Report_Error_UsersWorkTimeParamsNotDefined_2";
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public string WorkTime_Report_Error_UsersWorkTimeParamsNotDefined_2 {
            get {
                return this._rm.GetString("WorkTime_Report_Error_UsersWorkTimeParamsNotDefined_2");
            }
        }
        
        public static readonly string _WorkTime_Report_Error_UsersWorkTimeParamsNotDefined_1 = "WorkTime_Report_Error_UsersWorkTimeParamsNotDefined_1";
        
        /// <summary>
        ///   Looks up a localized string similar to Employment parameters are not set. 
        ///Continue the report for all employees?.
        /// </summary>
        public string WorkTime_Report_Error_UsersWorkTimeParamsNotDefined_1 {
            // The documented value holds a line break between its two sentences. GetString returns
            // it unchanged, so anything that measures, trims or joins this text sees that break.
            get {
                return this._rm.GetString("WorkTime_Report_Error_UsersWorkTimeParamsNotDefined_1");
            }
        }
        
        public static readonly string _ControllerInfo_ToString = "ControllerInfo_ToString";
        
        /// <summary>
        ///   Looks up a localized string similar to {0} {1} (View: {2}, State: {3}).
        /// </summary>
        public string ControllerInfo_ToString(string arg0, string arg1, string arg2, string arg3) {
            // The four arguments map by index, not by where they appear in the text: {0} is arg0,
            // {1} arg1, {2} arg2 and {3} arg3. A translation may reorder the placeholders or
            // repeat one. Using {4} or above throws FormatException. Example with the documented
            // text: "C1", "Gate", "Main", "Online" gives C1 Gate (View: Main, State: Online). All
            // inputs are strings, so turning states or numbers into text is left to the caller and
            // to the caller's culture.
            return string.Format(this._rm.GetString("ControllerInfo_ToString"), arg0, arg1, arg2, arg3);
        }
        
        public static readonly string _WorkTime_Report_Delay_Time = "WorkTime_Report_Delay_Time";
        
        /// <summary>
        ///   Looks up a localized string similar to Time.
        /// </summary>
        public string WorkTime_Report_Delay_Time {
            get {
                return this._rm.GetString("WorkTime_Report_Delay_Time");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_Title_Due = "WorkTime_Report_Worktime_Title_Due";
        
        /// <summary>
        ///   Looks up a localized string similar to Worktime due.
        /// </summary>
        public string WorkTime_Report_Worktime_Title_Due {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_Title_Due");
            }
        }
        
        public static readonly string _Order_Type_OpenDoor = "Order_Type_OpenDoor";
        
        /// <summary>
        ///   Looks up a localized string similar to Open door.
        /// </summary>
        public string Order_Type_OpenDoor {
            get {
                return this._rm.GetString("Order_Type_OpenDoor");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_WorkSchedule = "WorkTime_Report_Worktime_WorkSchedule";
        
        /// <summary>
        ///   Looks up a localized string similar to Work schedule.
        /// </summary>
        public string WorkTime_Report_Worktime_WorkSchedule {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_WorkSchedule");
            }
        }
        
        public static readonly string _WorkTime_DayType_SpecialType4_Name = "WorkTime_DayType_SpecialType4_Name";
        
        /// <summary>
        ///   Looks up a localized string similar to Other special type #3.
        /// </summary>
        public string WorkTime_DayType_SpecialType4_Name {
            get {
                return this._rm.GetString("WorkTime_DayType_SpecialType4_Name");
            }
        }
        
        public static readonly string _WorkTime_Report_Delay_Total_Day = "WorkTime_Report_Delay_Total_Day";
        
        /// <summary>
        ///   Looks up a localized string similar to Total for day.
        /// </summary>
        public string WorkTime_Report_Delay_Total_Day {
            get {
                return this._rm.GetString("WorkTime_Report_Delay_Total_Day");
            }
        }
        
        public static readonly string _WorkTime_Report_Pass_Door = "WorkTime_Report_Pass_Door";
        
        /// <summary>
        ///   Looks up a localized string similar to Door.
        /// </summary>
        public string WorkTime_Report_Pass_Door {
            get {
                return this._rm.GetString("WorkTime_Report_Pass_Door");
            }
        }
        
        public static readonly string _WorkTime_Report_Pass_IncludeNoEventDays = "WorkTime_Report_Pass_IncludeNoEventDays";
        
        /// <summary>
        ///   Looks up a localized string similar to Include days with no pass data.
        /// </summary>
        public string WorkTime_Report_Pass_IncludeNoEventDays {
            get {
                return this._rm.GetString("WorkTime_Report_Pass_IncludeNoEventDays");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_BeginDate = "WorkTime_Report_Worktime_BeginDate";
        
        /// <summary>
        ///   Looks up a localized string similar to From.
        /// </summary>
        public string WorkTime_Report_Worktime_BeginDate {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_BeginDate");
            }
        }
        
        public static readonly string _WorkTime_Report_Absence_BeginTime = "WorkTime_Report_Absence_BeginTime";
        
        /// <summary>
        ///   Looks up a localized string similar to From.
        /// </summary>
        public string WorkTime_Report_Absence_BeginTime {
            get {
                return this._rm.GetString("WorkTime_Report_Absence_BeginTime");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_Calculated = "WorkTime_Report_Worktime_Calculated";
        
        /// <summary>
        ///   Looks up a localized string similar to Worktime.
        /// </summary>
        public string WorkTime_Report_Worktime_Calculated {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_Calculated");
            }
        }
        
        public static readonly string _WorkTime_Report_Delay_Type_Prematurely = "WorkTime_Report_Delay_Type_Prematurely";
        
        /// <summary>
        ///   Looks up a localized string similar to Leave earlier.
        /// </summary>
        public string WorkTime_Report_Delay_Type_Prematurely {
            get {
                return this._rm.GetString("WorkTime_Report_Delay_Type_Prematurely");
            }
        }
        
        public static readonly string _ConfigError_Type_APQ_TooMuchKeysAssigned = "ConfigError_Type_APQ_TooMuchKeysAssigned";
        
        /// <summary>
        ///   Looks up a localized string similar to A new key addition faild. Maximum number of keys per user is reached.
        /// </summary>
        public string ConfigError_Type_APQ_TooMuchKeysAssigned {
            get {
                return this._rm.GetString("ConfigError_Type_APQ_TooMuchKeysAssigned");
            }
        }
        
        /// <summary>
        /// The key is matched character for character, so this spelling must stay the same in the
        /// resource file. It is a different entry from WorkTime_Report_Worktime_Dept, although both
        /// are documented as "Department".
        /// </summary>
        public static readonly string _WorkTime_Report_Worktime_Deptartment = "WorkTime_Report_Worktime_Deptartment";
        
        /// <summary>
        ///   Looks up a localized string similar to Department.
        /// </summary>
        public string WorkTime_Report_Worktime_Deptartment {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_Deptartment");
            }
        }
        
        public static readonly string _WorkTime_Report_Setting_CorrModeLeaveFirst = "WorkTime_Report_Setting_CorrModeLeaveFirst";
        
        /// <summary>
        ///   Looks up a localized string similar to Leave first.
        /// </summary>
        public string WorkTime_Report_Setting_CorrModeLeaveFirst {
            get {
                return this._rm.GetString("WorkTime_Report_Setting_CorrModeLeaveFirst");
            }
        }
        
        public static readonly string _WorkTime_Report_T13_Absence = "WorkTime_Report_T13_Absence";
        
        /// <summary>
        ///   Looks up a localized string similar to H.
        /// </summary>
        public string WorkTime_Report_T13_Absence {
            get {
                return this._rm.GetString("WorkTime_Report_T13_Absence");
            }
        }
        
        public static readonly string _Order_Type_GetPorts = "Order_Type_GetPorts";
        
        /// <summary>
        ///   Looks up a localized string similar to Get ports info.
        /// </summary>
        public string Order_Type_GetPorts {
            get {
                return this._rm.GetString("Order_Type_GetPorts");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_Time = "WorkTime_Report_Worktime_Time";
        
        /// <summary>
        ///   Looks up a localized string similar to Time.
        /// </summary>
        public string WorkTime_Report_Worktime_Time {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_Time");
            }
        }
        
        public static readonly string _WorkTime_Report_Pass_Period = "WorkTime_Report_Pass_Period";
        
        /// <summary>
        ///   Looks up a localized string similar to From.
        /// </summary>
        public string WorkTime_Report_Pass_Period {
            get {
                return this._rm.GetString("WorkTime_Report_Pass_Period");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_AllEmployees = "WorkTime_Report_Worktime_AllEmployees";
        
        /// <summary>
        ///   Looks up a localized string similar to All employees.
        /// </summary>
        public string WorkTime_Report_Worktime_AllEmployees {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_AllEmployees");
            }
        }
        
        public static readonly string _WorkTime_Report_Delay_StartingFrom = "WorkTime_Report_Delay_StartingFrom";
        
        /// <summary>
        ///   Looks up a localized string similar to From.
        /// </summary>
        public string WorkTime_Report_Delay_StartingFrom {
            get {
                return this._rm.GetString("WorkTime_Report_Delay_StartingFrom");
            }
        }
        
        public static readonly string _CommandDoneError_Type_APQ_RejectedConfig = "CommandDoneError_Type_APQ_RejectedConfig";
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration error. Parameter SetSysData command is not executed.
        /// </summary>
        public string CommandDoneError_Type_APQ_RejectedConfig {
            get {
                return this._rm.GetString("CommandDoneError_Type_APQ_RejectedConfig");
            }
        }
        
        public static readonly string _CommandDoneError_Type_APQ_RejectedDisconnect = "CommandDoneError_Type_APQ_RejectedDisconnect";
        
        /// <summary>
        ///   Looks up a localized string similar to Can not connect to server.
        /// </summary>
        public string CommandDoneError_Type_APQ_RejectedDisconnect {
            get {
                return this._rm.GetString("CommandDoneError_Type_APQ_RejectedDisconnect");
            }
        }
        
        public static readonly string _WorkTime_Report_Delay_Summary = "WorkTime_Report_Delay_Summary";
        
        /// <summary>
        ///   Looks up a localized string similar to Summary.
        /// </summary>
        public string WorkTime_Report_Delay_Summary {
            get {
                return this._rm.GetString("WorkTime_Report_Delay_Summary");
            }
        }
        
        public static readonly string _WorkTime_ReportTitle_Summary = "WorkTime_ReportTitle_Summary";
        
        /// <summary>
        ///   Looks up a localized string similar to Summary pass and worked time report.
        /// </summary>
        public string WorkTime_ReportTitle_Summary {
            get {
                return this._rm.GetString("WorkTime_ReportTitle_Summary");
            }
        }
        
        public static readonly string _WorkTime_Report_Error_NoScheduleForDay = "WorkTime_Report_Error_NoScheduleForDay";
        
        /// <summary>
        ///   Looks up a localized string similar to No work schedule for  &quot;{0}&quot;.
        /// </summary>
        public string WorkTime_Report_Error_NoScheduleForDay {
            // Also returns an unformatted template with {0}. Its documented wording is close to
            // WorkTime_Report_Error_DelayReportNoScheduleForDay, but it is a separate entry, so
            // editing one leaves the other unchanged.
            get {
                return this._rm.GetString("WorkTime_Report_Error_NoScheduleForDay");
            }
        }
        
        public static readonly string _PortInfo_ToString = "PortInfo_ToString";
        
        /// <summary>
        ///   Looks up a localized string similar to Port {0} (State: {1}).
        /// </summary>
        public string PortInfo_ToString(string arg0, string arg1) {
            // Two arguments, {0} and {1}. Example: "3" and "Open" give Port 3 (State: Open) with
            // the documented text. A missing entry makes string.Format throw
            // ArgumentNullException, not return an empty string. A template that drops one
            // placeholder just ignores that argument without error.
            return string.Format(this._rm.GetString("PortInfo_ToString"), arg0, arg1);
        }
        
        public static readonly string _Order_Type_CancelAlarmOpenDoor = "Order_Type_CancelAlarmOpenDoor";
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel force door opening.
        /// </summary>
        public string Order_Type_CancelAlarmOpenDoor {
            get {
                return this._rm.GetString("Order_Type_CancelAlarmOpenDoor");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_WorkTime_Miss = "WorkTime_Report_Worktime_WorkTime_Miss";
        
        /// <summary>
        ///   Looks up a localized string similar to Absence.
        /// </summary>
        public string WorkTime_Report_Worktime_WorkTime_Miss {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_WorkTime_Miss");
            }
        }
        
        public static readonly string _DefaultPhoto = "DefaultPhoto";
        
        /// <summary>
        ///   Looks up a localized string similar to Photo.
        /// </summary>
        public string DefaultPhoto {
            get {
                // Returned as a string from the string table. GetString throws
                // InvalidOperationException if the entry under this name is stored as a non-string
                // resource. Any entry read here must therefore stay a plain string in every
                // culture file.
                return this._rm.GetString("DefaultPhoto");
            }
        }
        
        public static readonly string _WorkTime_DayType_HolidayType_Name = "WorkTime_DayType_HolidayType_Name";
        
        /// <summary>
        ///   Looks up a localized string similar to Holiday.
        /// </summary>
        public string WorkTime_DayType_HolidayType_Name {
            get {
                return this._rm.GetString("WorkTime_DayType_HolidayType_Name");
            }
        }
        
        public static readonly string _CommandDoneError_Type_APQ_Ok = "CommandDoneError_Type_APQ_Ok";
        
        /// <summary>
        ///   Looks up a localized string similar to Operation successfully completed.
        /// </summary>
        public string CommandDoneError_Type_APQ_Ok {
            get {
                return this._rm.GetString("CommandDoneError_Type_APQ_Ok");
            }
        }
        
        public static readonly string _Order_Type_LoadConfig = "Order_Type_LoadConfig";
        
        /// <summary>
        ///   Looks up a localized string similar to Load Configuration.
        /// </summary>
        public string Order_Type_LoadConfig {
            get {
                return this._rm.GetString("Order_Type_LoadConfig");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_Schedule = "WorkTime_Report_Worktime_Schedule";
        
        /// <summary>
        ///   Looks up a localized string similar to Schedule.
        /// </summary>
        public string WorkTime_Report_Worktime_Schedule {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_Schedule");
            }
        }
        
        public static readonly string _WorkTime_ReportTitle_Pass = "WorkTime_ReportTitle_Pass";
        
        /// <summary>
        ///   Looks up a localized string similar to Pass report.
        /// </summary>
        public string WorkTime_ReportTitle_Pass {
            get {
                return this._rm.GetString("WorkTime_ReportTitle_Pass");
            }
        }
        
        public static readonly string _WorkTime_ReportTitle_Overtime = "WorkTime_ReportTitle_Overtime";
        
        /// <summary>
        ///   Looks up a localized string similar to Overtime report.
        /// </summary>
        public string WorkTime_ReportTitle_Overtime {
            get {
                return this._rm.GetString("WorkTime_ReportTitle_Overtime");
            }
        }
        
        public static readonly string _WorkTime_Report_Setting_IncludeNoEventDays = "WorkTime_Report_Setting_IncludeNoEventDays";
        
        /// <summary>
        ///   Looks up a localized string similar to Include days with no pass data.
        /// </summary>
        public string WorkTime_Report_Setting_IncludeNoEventDays {
            get {
                return this._rm.GetString("WorkTime_Report_Setting_IncludeNoEventDays");
            }
        }
        
        public static readonly string _LicenceDescription_GridRecord_Limit_Time = "LicenceDescription_GridRecord_Limit_Time";
        
        /// <summary>
        ///   Looks up a localized string similar to Time sync.
        /// </summary>
        public string LicenceDescription_GridRecord_Limit_Time {
            get {
                return this._rm.GetString("LicenceDescription_GridRecord_Limit_Time");
            }
        }
        
        public static readonly string _WorkTime_Report_Setting_NoDataCorrection = "WorkTime_Report_Setting_NoDataCorrection";
        
        /// <summary>
        ///   Looks up a localized string similar to No correction.
        /// </summary>
        public string WorkTime_Report_Setting_NoDataCorrection {
            get {
                return this._rm.GetString("WorkTime_Report_Setting_NoDataCorrection");
            }
        }
        
        public static readonly string _WorkTime_Report_Pass_Total = "WorkTime_Report_Pass_Total";
        
        /// <summary>
        ///   Looks up a localized string similar to Total for period.
        /// </summary>
        public string WorkTime_Report_Pass_Total {
            get {
                return this._rm.GetString("WorkTime_Report_Pass_Total");
            }
        }
        
        public static readonly string _CommandDoneError_Type_APQ_ConfigError = "CommandDoneError_Type_APQ_ConfigError";
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration error. Client command is not executed.
        /// </summary>
        public string CommandDoneError_Type_APQ_ConfigError {
            get {
                return this._rm.GetString("CommandDoneError_Type_APQ_ConfigError");
            }
        }
        
        public static readonly string _CommandDoneError_Type_APQ_CancelledLongTermOperation = "CommandDoneError_Type_APQ_CancelledLongTermOperation";
        
        /// <summary>
        ///   Looks up a localized string similar to Operation was cancelled.
        /// </summary>
        public string CommandDoneError_Type_APQ_CancelledLongTermOperation {
            get {
                return this._rm.GetString("CommandDoneError_Type_APQ_CancelledLongTermOperation");
            }
        }
        
        public static readonly string _CommandDoneError_Type_APQ_RejectedServerBusy = "CommandDoneError_Type_APQ_RejectedServerBusy";
        
        /// <summary>
        ///   Looks up a localized string similar to Server is busy.
        /// </summary>
        public string CommandDoneError_Type_APQ_RejectedServerBusy {
            get {
                return this._rm.GetString("CommandDoneError_Type_APQ_RejectedServerBusy");
            }
        }
        
        public static readonly string _WorkTime_Report_Setting_CorrIncludePrematurelyDelay = "WorkTime_Report_Setting_CorrIncludePrematurelyDelay";
        
        /// <summary>
        ///   Looks up a localized string similar to Save allowable absence at the beginning of the duty day.
        /// </summary>
        public string WorkTime_Report_Setting_CorrIncludePrematurelyDelay {
            get {
                return this._rm.GetString("WorkTime_Report_Setting_CorrIncludePrematurelyDelay");
            }
        }
        
        public static readonly string _ConfigError_Type_CQ_WrongType = "ConfigError_Type_CQ_WrongType";
        
        /// <summary>
        ///   Looks up a localized string similar to Type settings are not supported by device.
        /// </summary>
        public string ConfigError_Type_CQ_WrongType {
            get {
                return this._rm.GetString("ConfigError_Type_CQ_WrongType");
            }
        }
        
        public static readonly string _WorkTime_Report_Setting_GroupDoorsOnly = "WorkTime_Report_Setting_GroupDoorsOnly";
        
        /// <summary>
        ///   Looks up a localized string similar to Work entrance group.
        /// </summary>
        public string WorkTime_Report_Setting_GroupDoorsOnly {
            get {
                return this._rm.GetString("WorkTime_Report_Setting_GroupDoorsOnly");
            }
        }
        
        public static readonly string _WorkTime_Report_Absence_EndDate = "WorkTime_Report_Absence_EndDate";
        
        /// <summary>
        ///   Looks up a localized string similar to Till.
        /// </summary>
        public string WorkTime_Report_Absence_EndDate {
            get {
                return this._rm.GetString("WorkTime_Report_Absence_EndDate");
            }
        }
        
        public static readonly string _WorkTime_Report_Worktime_Position = "WorkTime_Report_Worktime_Position";
        
        /// <summary>
        ///   Looks up a localized string similar to Position.
        /// </summary>
        public string WorkTime_Report_Worktime_Position {
            get {
                return this._rm.GetString("WorkTime_Report_Worktime_Position");
            }
        }
        
        public static readonly string _WorkTime_Report_Absence_BeginDate = "WorkTime_Report_Absence_BeginDate";
        
        /// <summary>
        ///   Looks up a localized string similar to From.
        /// </summary>
        public string WorkTime_Report_Absence_BeginDate {
            get {
                return this._rm.GetString("WorkTime_Report_Absence_BeginDate");
            }
        }
        
        public static readonly string _WorkTime_Report_Error_UsersDoorGroupNotDefined = "WorkTime_Report_Error_UsersDoorGroupNotDefined";
        
        /// <summary>
        ///   Looks up a localized string similar to Without group of workplace entrance?.
        /// </summary>
        public string WorkTime_Report_Error_UsersDoorGroupNotDefined {
            get {
                return this._rm.GetString("WorkTime_Report_Error_UsersDoorGroupNotDefined");
            }
        }
        
        public static readonly string _LicenceDescription_GridRecord_Limit_WS = "LicenceDescription_GridRecord_Limit_WS";
        
        /// <summary>
        ///   Looks up a localized string similar to Workstations.
        /// </summary>
        public string LicenceDescription_GridRecord_Limit_WS {
            get {
                return this._rm.GetString("LicenceDescription_GridRecord_Limit_WS");
            }
        }
        
        public static readonly string _LicenceDescription_GridRecord_Limit_DS = "LicenceDescription_GridRecord_Limit_DS";
        
        /// <summary>
        ///   Looks up a localized string similar to Digital scanners.
        /// </summary>
        public string LicenceDescription_GridRecord_Limit_DS {
            get {
                return this._rm.GetString("LicenceDescription_GridRecord_Limit_DS");
            }
        }
        
        public static readonly string _APB_On = "APB_On";
        
        /// <summary>
        ///   Looks up a localized string similar to Turn on antipass-back.
        /// </summary>
        public string APB_On {
            get {
                return this._rm.GetString("APB_On");
            }
        }
        
        public static readonly string _APB_NotSupport = "APB_NotSupport";
        
        /// <summary>
        ///   Looks up a localized string similar to FA device is not support APB functions.
        /// </summary>
        public string APB_NotSupport {
            get {
                return this._rm.GetString("APB_NotSupport");
            }
        }
        
        public static readonly string _APB_InvalidAP = "APB_InvalidAP";
        
        /// <summary>
        ///   Looks up a localized string similar to Antipass-back can&apos;t have less than 2 controllers.
        //&lt;.
        ///Please select more antipass-back controllers..
        /// </summary>
        public string APB_InvalidAP {
            get {
                return this._rm.GetString("APB_InvalidAP");
            }
        }
        
        public static readonly string _APB_Yes = "APB_Yes";
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        public string APB_Yes {
            get {
                return this._rm.GetString("APB_Yes");
            }
        }
        
        public static readonly string _APB_No = "APB_No";
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public string APB_No {
            get {
                return this._rm.GetString("APB_No");
            }
        }
        
        public static readonly string _Report_Error_TimeOutExpire = "Report_Error_TimeOutExpire";

        /// <summary>
        ///   Looks up a localized string similar to Server timeout expire.
        /// </summary>
        public string Report_Error_TimeOutExpire
        {
            get
            {
                return this._rm.GetString("Report_Error_TimeOutExpire");
            }
        }
        
        public static readonly string _NoEventPhoto = "NoEventPhoto";

        /// <summary>
        ///   Looks up a localized string similar to Photo.
        /// </summary>
        public string NoEventPhoto
        {
            get
            {
                // Documented with the same text as DefaultPhoto but stored under a separate key.
                // Both go through GetString, so each must be a string entry, and each can be
                // worded differently per culture.
                return this._rm.GetString("NoEventPhoto");
            }
        }
    }
}

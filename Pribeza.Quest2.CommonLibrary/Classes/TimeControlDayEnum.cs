/*
 * Day-type codes numbered implicitly, from UnknownDayType = 0 through SpecialType4 = 8.
 */
namespace Pribeza.Quest2.CommonLibrary.Classes
{
    public enum TimeControlDayEnum : int
    {
        UnknownDayType,
        CommonDayType,
        WeekendDayType,
        HolidayType,
        PreHolidayType,
        SpecialType1,
        SpecialType2,
        SpecialType3,
        SpecialType4,
    }
}

/*
 * Integer schedule type codes; QuestSchedule, with value 1, is the only member.
 */
namespace Pribeza.Quest2.CommonLibrary.Classes
{
    public enum ScheduleTypeEnum : int
    {
        QuestSchedule = 1
    }
}

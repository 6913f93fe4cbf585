/*
 * Reporting period choices, numbered from CurrentDay = 1 through CustomMonth = 7.
 */
namespace Pribeza.Quest2.CommonLibrary.Classes
{
	public enum PeriodType
	{
		CurrentDay = 1,
		PriorDay = 2,
		CurrentWeek = 3,
		PriorWeek = 4,
		PriorMonth = 5,
		DateTimeInterval = 6,
		CustomMonth = 7
	}
}

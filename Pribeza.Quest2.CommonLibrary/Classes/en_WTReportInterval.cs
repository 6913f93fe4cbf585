namespace Pribeza.Quest2.CommonLibrary.Classes
{
	#region Описание типов временнЫх интервалов отчета
	/// <summary>
	/// Values start at 1; a zero value matches no interval type.
	/// </summary>
	public enum en_WTReportInterval
	{
		enWTRUptoDate		=  1,	//	На тепершний момент
		enWTRSingleDay		=  2,	//	Единичный день
		enWTRSingleWeek		=  3,	//	Единичная неделя
		enWTRSingleMonth	=  4,	//	Единичный месяц
	}
	#endregion

}

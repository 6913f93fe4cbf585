namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Режимы коррекции проходов
	/// </summary>
	public enum en_PassCorrectionMode
	{
		/// <summary>
		/// Values start at 0, so the default value is enLeaveFirst.
		/// </summary>
		enLeaveFirst = 0,
		enLeaveLast = 1,
		enLeaveFirstPlusLastMinus = 2,
		enLeaveLastPlusFirstMinus = 3
	}
}

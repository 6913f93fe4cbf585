namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	///  __Check
	/// </summary>
	public enum en_Check
	{
		/// <summary>
		/// Checked is 0, so a default en_Check value reads as Checked.
		/// </summary>
		Checked = 0,
		Unchecked = 1,
		Indeterminate = 2
	} // enum en_Check
}

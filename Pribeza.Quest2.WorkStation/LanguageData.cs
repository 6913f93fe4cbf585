namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Summary description for LanguageData.
	/// </summary>
	public class LanguageData
	{
		/// <summary>
		/// Null until set; nothing checks that the string names a valid culture.
		/// </summary>
		private string culture;
		public LanguageData()
		{
		}
		public string Culture
		{
			get	{ return culture; }
			set	{ culture = value; }
		}
	}
}

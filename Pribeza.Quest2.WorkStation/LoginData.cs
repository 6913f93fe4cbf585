namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Summary description for LoginData.
	/// </summary>
	public class LoginData
	{
		/// <summary>
		/// Null until assigned; the setter accepts any string, including null.
		/// </summary>
		private string lastOperatorLogin;

		public LoginData()
		{
		}
		public string LastOperatorLogin
		{
			get { return lastOperatorLogin; }
			set { lastOperatorLogin=value; }
		}
	}
}

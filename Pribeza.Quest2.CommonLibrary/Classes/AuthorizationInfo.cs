using System;
using Pribeza.Quest2.CommonLibrary.Classes.ConfigData;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Class содержит информацию, необходимую для авторизации пользователя
	/// </summary>
	[Serializable]
	public class AuthorizationInfo
	{
		#region Variables
		/// <summary>
		/// -1 means "not assigned". CanLoadProgram needs both IDs above zero, so a fresh object
		/// refuses loading until both are set.
		/// </summary>
		private int operatorID = -1;
		private int roleID = -1;
		private int maxEventID = -1;
		/// <summary>
		/// Strings start empty rather than null, but the setters accept null.
		/// </summary>
		private string login = "";
		private string password = "";
		private string host_name = "";
		private int ping_period = 100;
		/// <summary>
		/// Created up front so a new object never has a null version; the setter can still assign
		/// null.
		/// </summary>
		private VersionComponent componentVersion = new VersionComponent();
		#endregion

		#region Properties

		public VersionComponent ComponentVersion
		{
			get {return componentVersion;}
			set {componentVersion = value;}
		}

		/// <summary>
		/// Пароль пользователя
		/// </summary>
		[SetToDB]
		public string Password
		{
			get
			{
				return password;
			}
			set
			{
				password = value;
			}
		}
		/// <summary>
		/// Логин пользователя
		/// </summary>
		[SetToDB]
		public string Login
		{
			get
			{
				return login;
			}
			set
			{
				login = value;
			}
		}
		/// <summary>
		/// Идентификатор пользователя
		/// </summary>
		[OutFromDB]
		public int OperatorID
		{
			get
			{
				return operatorID;
			}
			set
			{
				operatorID = value;
			}
		}
		/// <summary>
		/// Идентификатор роли
		/// </summary>
		[OutFromDB]
		public int RoleID
		{
			get
			{
				return roleID;
			}
			set
			{
				roleID = value;
			}
		}
		/// <summary>
		/// Последний регистрируемый номер события
		/// </summary>
		[OutFromDB]
		public int MaxEventID
		{
			get
			{
				return maxEventID;
			}
			set
			{
				maxEventID = value;
			}
		}

		public string HostName
		{
			get { return host_name;}
			set
			{ host_name = value;}
		}

		public int PingPeriod
		{
			get { return ping_period;}
			set
			{ ping_period = value;}
		}
		#endregion

		/// <summary>
		/// конструктор-констурктор
		/// </summary>
		public AuthorizationInfo() {}

		/// <summary>
		/// можно ли загружаться?
		/// </summary>
		public bool CanLoadProgram()
		{
			// Zero also counts as unassigned, not only the -1 default.
			return operatorID > 0 && roleID > 0;
		}
	}
}

using System;
using System.Collections.Generic;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Класс Оператор.
	/// </summary>
	/// 
	[Serializable]
	public class Operator : DatabaseObject
	{
		
		protected string login;
		protected string password;
		protected int role_id;
	
		/// <summary>
		/// Если указан RoleID = Role.FULL_CONTROL_ROLE_ID - полное управление.
		/// Этот оператор имеет множ. Операторов. Это множество не сохраняется в БД и после дисконнекта эти множетсва очищаются.
		/// <p>
		/// Если указан RoleID = Role.READONLY_ROLE_ID - только просмотр.
		/// Этот оператор приписан к оператору userID с ролью RoleID = Role.FULL_CONTROL_ROLE_ID. Сам он не может командовать.
		/// </p>
		/// </summary>
		[SetToDB, GetFromDB]
		public int RoleID
		{
			get { return role_id; }
			// Any value below 1 is stored as -1, meaning "no role". CheckSelf tests for exactly
			// -1, so this keeps 0 and negative inputs on the same path.
			set { role_id = value < 1 ? -1 : value; }
		}

		public string PasswordConfirm;

		protected int user_id;
		/// <summary>
		/// Возвращает или устанавливает ID оператора, чей список операторов можно просматривать. Если он не задан, то ReadOnly 
		/// (просмотр) оператор может просматривать все события. 
		/// </summary>
		[GetFromDB, SetToDB]
		public int UserID
		{
			get { return user_id; }
			// Values below 1 are stored as -1, meaning no user is bound. Per the summary, a
			// read-only operator with no user may view all events.
			set { user_id = value < 1 ? -1 : value; }
		}

		/// <summary>
		/// Логин оператора.
		/// </summary>
		/// <value>The login.</value>
		[GetFromDB, SetToDB]
		public string Login
		{
			get { return login; }
			set { login = value; }
		}

		/// <summary>
		/// Пароль оператора.
		/// </summary>
		/// <value>The password.</value>
		[GetFromDB, SetToDB]
		public string Password
		{
			get { return password; }
			set { password = value; }
		}

		/// <summary>
		/// Является ли объект только для просмотра?
		/// </summary>
		/// <value><c>true</c> if if  object only for review; otherwise, <c>false</c>.</value>
		[GetFromDB]
		public override bool ReadOnly
		{
			get { return  readOnly; }
			set { readOnly = value; }
		}

		/// <summary>
		/// Возвращает роль оператора.
		/// </summary>
		/// <value></value>
		public Role MyRole
		{
			// Returns null when the lookup yields nothing or an object that is not a Role.
			get { return getEntityByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.Role), RoleID) as Pribeza.Quest2.CommonLibrary.Classes.Role; }
		}

		/// <summary>
		/// Имя роли оператора.
		/// </summary>
		/// <value></value>
		public string RoleName
		{
			get 
			{ 
				return getNameByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.Role), RoleID);
			}
		}

		// -------родственные отношения

		/// <summary>
		/// Указывает, к какому пользователю привязан данный Оператор. 
		/// </summary>
		/// <value>The my user.</value>
		public User MyUser
		{
			get { return getEntityByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.User), UserID) as Pribeza.Quest2.CommonLibrary.Classes.User; }
		}

		/// <summary>
		/// Указывает, к какому пользователю привязан данный Оператор. 
		/// </summary>
		/// <value>The my user.</value>
		public string MyUserName
		{
			get 
			{ 
				return getVisibleNameForDialogsByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.User), UserID, en_VisibleType.ForList); 
			}
		}

		/// <summary>
		/// Удобочитаемое имя объекта
		/// </summary>
		/// <value>The name of the visible.</value>
		public string FullName
		{
			get
			{
				if (MyUser != null)
					return Login;
				else
					return Login; 
			}
		}
		
		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>Клонированный объект</returns>
		public override object Clone()
		{
			// If the base clone is not an Operator, null is returned and no fields are copied.
			Operator res = base.Clone() as Operator;
			if (res == null)
				return res;

			res.Login = Login;
			res.Password = Password;
			// PasswordConfirm is not copied. A clone with a non-null Password fails CheckSelf
			// until PasswordConfirm is set again.
			res.UserID = UserID;
			res.RoleID = RoleID;
			return res;
		}

		#region DatabaseObject Members

		/// <summary>
		/// Проверка на отсутствие логических ошибок.
		/// </summary>
		/// <returns></returns>
		public override OperationResult CheckSelf()
		{
			OperationResult res = base.CheckSelf();
			if (!res)
				return res;

			if (!Utils.CheckClassField_String(Login, 64))
				return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_Operator_Login(Login));

			// Login must be unique among all objects of this runtime type. The object with the
			// same Id is skipped so that saving an existing operator does not clash with itself.
			// The comparison is ordinal and case-sensitive.
			DatabaseObjectList oldObjects = model.GetDatabaseObjectList(this.GetType());
			Operator oldObj;
			foreach (DatabaseObject obj in oldObjects)
			{
				oldObj = obj as Operator;
				if (oldObj != null && oldObj.Id != Id && oldObj.Login == Login)
					return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_Operator_LoginExist(Login));
			}

			// Null and null count as equal here, so an operator with no password passes without a
			// confirmation.
			if (Password != PasswordConfirm)
				return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_Operator_PasswordConfirm);
			// A missing role still returns true. The message is a warning and does not block
			// saving.
			if (RoleID == -1)
				return new OperationResult(true, CommonLibraryContext.lsResourse.Message_WrongData_Operator_NoRole(Login));

			return res;
		}

		/// <summary>
		/// Выдает представление объекта в виде строки.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return FullName;
		}

		/// <summary>
		/// Возбразает разницу между текущим объектом и объектом, который был до этого.
		/// </summary>
		/// <param name="oldObject">Старый объект.</param>
		/// <returns>Строка с указанием разницы между объектами (отличие от предыдущего варианта).</returns>
		public override string GetDifferenceString(DatabaseObject oldObject)
		{
			string res = base.GetDifferenceString(oldObject);
			Operator o = oldObject as Operator;
			if (o != null)
			{
				if (Login != o.Login)
					res += CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_Login,
						o.Login, Login);
				// The change is logged, but both values are masked so the password never reaches
				// the difference text.
				if (Password != o.Password)
					res += CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_Password,
						"***", "***");
				// Roles are compared by name, so a switch between two roles that share a name is
				// not reported.
				if (RoleName != o.RoleName)
					res += CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_Role,
						o.RoleName, RoleName);
				if (MyUserName != o.MyUserName)
					res += CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_User,
						o.MyUserName, MyUserName);
			}
			return res;
		}

		#endregion
		#region Операторы. Если текущий Оператор Full Control, то он может получать события и объекты тех операторов, которые сделали требуемую привязку.

		/// <summary>
		/// Возвращает или задает привязку оператора в database object model.
		/// </summary>
		/// <value><c>true</c>, если оператор привязан.</value>
		public bool CheckFlag
		{
			get
			{
				return model.CheckEntityDatabaseObjectLinkByID(typeof(Pribeza.Quest2.CommonLibrary.Classes.Operator), id);
			}
			set
			{
				// Both branches check first, so the link list holds each id at most once and
				// repeated sets are harmless.
				if (value)
				{
					if (!model.CheckEntityDatabaseObjectLinkByID(typeof(Pribeza.Quest2.CommonLibrary.Classes.Operator), id))
						model.GetDatabaseObjectLinkList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Operator)).Add(id);
				}
				else
				{
					if (model.CheckEntityDatabaseObjectLinkByID(typeof(Pribeza.Quest2.CommonLibrary.Classes.Operator), id))
						model.GetDatabaseObjectLinkList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Operator)).Remove(id);
				}
			}
		}
		#endregion
	}
}

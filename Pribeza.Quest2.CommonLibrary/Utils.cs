using System;
using System.Runtime.Remoting;
using System.Collections;
using System.Threading;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;
using Pribeza.Quest2.CommonLibrary.Interface;

namespace Pribeza.Quest2.CommonLibrary
{
	/// <summary>
	/// Общий вспомогательный класс.
	/// </summary>
	public abstract class Utils
	{
        /// <summary>
        /// Items that are not DatabaseObjectWithName, null included, sort before the other item;
        /// names compare case-insensitively in the current thread culture.
        /// </summary>
        public class Comparer_DBO_ByName : IComparer
        {
            int IComparer.Compare( object x, object y )  
            {
                DatabaseObjectWithName l_DboWN_1 = x as DatabaseObjectWithName;
                if (l_DboWN_1 == null) return -1;
                DatabaseObjectWithName l_DboWN_2 = y as DatabaseObjectWithName;
                if (l_DboWN_2 == null) return 1;
                return new CaseInsensitiveComparer(Thread.CurrentThread.CurrentCulture).Compare(l_DboWN_1.Name, l_DboWN_2.Name );
            }
        } // class Comparer_DBO_ByName

        public class Comparer_UserID_ByNameForList : IComparer
        {
            private IModel model = null;

            public Comparer_UserID_ByNameForList(IModel model)
            {
                this.model = model;
            }

            int IComparer.Compare( object x, object y )  
            {
                // x and y must be boxed int ids or the cast throws; ids with no User in the model
                // sort first.
                User l_DboWN_1 = model.GetDatabaseObjectByID( typeof(User), (int)x ) as User;
                if (l_DboWN_1 == null) return -1;
                User l_DboWN_2 = model.GetDatabaseObjectByID( typeof(User), (int)y ) as User;
                if (l_DboWN_2 == null) return 1;
                return new CaseInsensitiveComparer(Thread.CurrentThread.CurrentCulture).Compare(l_DboWN_1.VisibleNameForList, l_DboWN_2.VisibleNameForList );
            }

        } // class Comparer_UserID_ByNameForList 

		/// <summary>
		/// Метод возвращает Id объекта типа DatabaseObject, если объект является таковым, 
		/// в противном случае метод возвращает числовое значение -1.
		/// </summary>
		/// <param name="obj">Объект, для которого следует получить Id.</param>
		/// <returns>Id объекта типа DatabaseObject, если объект является таковым, 
		/// в противном случае метод возвращает числовое значение -1.</returns>
		static public int GetDababaseObjectId(object obj)
		{
			DatabaseObject dbo = obj as DatabaseObject;
				if(dbo==null)
					return -1;

			return dbo.Id;
		}		

		/// <summary>
		/// Returns the first registered client entry of this type, whatever its URL.
		/// </summary>
		public static object FindServer(Type type)
		{
			return FindServer(type, null);
		}


		/// <summary>
		/// Method looks for the sevrer of the type, that passed as a parametr, in the config files
		/// </summary>
		/// <param name="type">Type of server</param>
		/// <returns>Instance of that of the needed Server</returns>
		public static object FindServer(Type type, string uri)
		{
			object server = null;
			WellKnownClientTypeEntry[] entries = RemotingConfiguration.GetRegisteredWellKnownClientTypes();
			// Call the registered Singleton.

			foreach(WellKnownClientTypeEntry entry in entries)
			{
				if(entry.TypeName == type.FullName)
				{
					if(uri == null || entry.ObjectUrl == uri)
					{
						// Activator.GetObject builds a proxy without contacting the server, so an
						// unreachable server shows up only on the first call.
						server = Activator.GetObject(type, entry.ObjectUrl);
						break;
					}
				}
			}
			// Null when no registered entry matches the type and URL.
			return server;
		}
		#region Field Checking

		static public bool CheckClassField_String(string str, int max_len)
		{
			// Length is checked after trimming: "  ab " passes with max_len 2; whitespace-only
			// fails. A null str throws.
			str = str.Trim();
			if(str.Length == 0 || str.Length > max_len)
				return false;
			return true;
		}

        static public bool CheckClassField_StringEmpty(string str)
        {
            // Whitespace-only strings count as empty and return false.
            if (str.Trim() == String.Empty)
                return false;
            return true;
        }

        static public bool CheckClassField_StringLong(string str, int max_len)
        {
            // No trimming here, so leading and trailing spaces count toward max_len.
            if (str.Length > max_len)
                return false;
            return true;
        }
		#endregion

		#region Resource

		/// <summary>
		/// Метод возвращает значение из файла ресурсов для заданного Enum-a.
		/// тип заданного Enum-a имеет свойство преобразовываться в строку (ToString) вида, например:
		/// например: " action_Connect ", или " event_Enter_Key "
		/// Если ресурса не существует, то метод возвращает переданную ему строковую константу. 
		/// </summary>
		/// <param name="en">Заданный тип Enum-a</param>
		/// <returns>Значение из файла ресурсов для заданного Enum-a</returns>
		static public string GetResourceByEnum(Enum en)
        {
            // Key is enum type name, underscore, member name: EventKindES.Pass gives
            // "EventKindES_Pass"; an undefined value gives its number, as in "EventKindES_1".
            string lKey = en.GetType().Name+"_"+en.ToString();
            string stringFromResource = CommonLibraryContext.lsResourse._rm.GetString(lKey);
			// A missing resource returns the key itself, so the result is never null.
			if (stringFromResource == null)
				stringFromResource = lKey;
			return stringFromResource;
		}

		#endregion

		#region Вспомогательные методы
		/// <param name="str">Первая строка</param>
		/// <param name="newObj">Объект, который добавляется к стреке</param>
		static public string AddWithSeparator(string str, object newObj)
		{
			return AddWithSeparator(str, newObj, "; ");
		}
		/// <param name="str">Первая строка</param>
		/// <param name="newObj">Объект, который добавляется к стреке</param>
		/// <param name="separator">Разделитель</param>
		static public string AddWithSeparator(string str, object newObj, string separator)
		{
			string newStr = newObj!=null ? newObj.ToString() : "";

			// The separator goes in only when both parts are non-empty: ("a", "b") gives "a; b",
			// ("a", null) gives "a", (null, "b") gives "b".
			if(str!=null && str!="")
			{
				if(newStr!="")
					str = str+separator+newStr;
			}
			else
				str = newStr;

			return str;
		}
		#endregion

		protected Utils()
		{
		}
	}
}

/*
 * Database record linking an item to a role through two integer IDs, both read from and written to
 * the database. Unlike the other links, these IDs are stored as given, with no mapping of values
 * below 1 to -1.
 */
using System;
using Pribeza.Quest2.CommonLibrary;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// связь между роботниками и их ролями (не используется)
	/// </summary>
    [Serializable]
	public class Link_ItemAndRole:DatabaseObject
	{
		protected int linkID;
		protected int roleID;
		protected int itemID;
		public Link_ItemAndRole()
		{
            
		}

        [SetToDB, GetFromDB]
		public int RoleID{
			get{
				return roleID;
			}
			set{
				roleID=value;
			}
		}
        [GetFromDB, SetToDB]
		public int ItemID{
			get{
				return itemID;
			}
			set{
				itemID=value;
			}
		}
	}
}

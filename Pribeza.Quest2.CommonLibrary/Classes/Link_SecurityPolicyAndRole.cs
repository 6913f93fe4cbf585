/*
 * Database link between a security policy and a role. Both IDs are read from and written to the
 * database, and values below 1 are stored as -1. The role and policy names are only loaded from
 * the database and held as plain strings; they are never looked up in the model.
 */
using System;
using Pribeza.Quest2.CommonLibrary;


namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Линк между ролью и Security-политикой (не используется)
	/// </summary>
    [Serializable]
	public class Link_SecurityPolicyAndRole:DatabaseObject
	{
        protected int securityPolicyID;
		protected int roleID;
        protected string roleName;
        protected string securityPolicyName;

        
		public Link_SecurityPolicyAndRole()
		{
		}

        [GetFromDB, SetToDB]
		public int SecurityPolicyID{
			get{
                return securityPolicyID;
			}
			set{
                // Setting 0 or -7 stores -1; 5 stays 5.
                securityPolicyID = (value < 1) ? -1 : value;
			}
		}
        [GetFromDB, SetToDB]
		public int RoleID{
			get{
				return roleID;
			}
			set{
                roleID = (value < 1) ? -1 : value;
			}
		}

        /// <summary>
        /// A display copy loaded with the record; changing RoleID does not update it, and the same
        /// holds for SecurityPolicyName.
        /// </summary>
        [GetFromDB]
        public string RoleName
        {
            get
            {
                return roleName;
            }
            set
            {
                roleName = value;
            }
        }
        [GetFromDB]
        public string SecurityPolicyName
        {
            get
            {
                return securityPolicyName;
            }
            set
            {
                securityPolicyName = value;
            }
        }

	}
}

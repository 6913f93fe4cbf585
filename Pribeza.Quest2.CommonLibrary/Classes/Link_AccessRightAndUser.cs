/*
 * Link between an AccessRight and an entity group. Content looks the right up in the model on each
 * read and returns its Content, or an empty string when no AccessRight has that ID.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
    /// <summary>
    /// Линк пользователя и Access-полномочий.
    /// </summary>
    [Serializable]
    public class Link_AccessRightAndUser : Link_EntityAndEntityGroup
    {
        public Link_AccessRightAndUser()
            : base(typeof(AccessRight))
        {
        }
        
        /// <summary>
        /// Through the base constructor, this gives the link a fresh negative Id and adds it to the
        /// group's list.
        /// </summary>
        public Link_AccessRightAndUser(EntityGroup_Base linkGroup, int entityId)
            : base(typeof(AccessRight), linkGroup, entityId)
		{
		}


        public string Content 
        {
            get
            {
                string res = "";

                AccessRight ar = model.GetDatabaseObjectByID(typeofEntity, entityId) as AccessRight;

                if (ar != null)
                {
                    res = ar.Content;
                }
                return res;
            }

        }
    }
}

/*
 * Link between a Key and an entity group, as built by KeyGroup_User. MyKeyTypeName and KeyCode
 * fetch the key from the model again on each read and return an empty string when no Key has that
 * ID.
 */
using System;


namespace Pribeza.Quest2.CommonLibrary.Classes
{
    /// <summary>
    /// Линк ключа и пользователя.
    /// </summary>
    [Serializable]
    public class Link_KeyAndUser : Link_EntityAndEntityGroup
    {
        public Link_KeyAndUser()
            : base(typeof(Key))
        {
        }

        public Link_KeyAndUser(EntityGroup_Base linkGroup, int entityId) : base(typeof(Key), linkGroup, entityId) {}

        public string MyKeyTypeName
        { get { string res = ""; Key k = model.GetDatabaseObjectByID(typeofEntity, entityId) as Key; if (k != null) { res = k.MyKeyTypeName; } return res; } }

        public string KeyCode
        { get { string res = ""; Key k = model.GetDatabaseObjectByID(typeofEntity, entityId) as Key; if (k != null) { res = k.KeyCode; } return res; } }

        /// <summary>
        /// The key code identifies the link in lists and in ToString.
        /// </summary>
        public override string EntityName
        {
            get
            {
                return KeyCode;
            }
        }
    }
}

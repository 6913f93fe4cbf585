/*
 * Key group for a single user: the group's Id is the user's ID. Its link list is built on demand
 * from the keys in the model, not from stored links. Each key whose UserID matches produces a
 * Link_KeyAndUser, and the Difference_* overrides supply the wording for added and removed keys in
 * change text.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Группа ACCESS-полномочий пользователя.
	/// </summary>
    [Serializable]
	public class KeyGroup_User : EntityGroup_Base
    {	
        /// <summary>
        /// Passes the group's Id on to Link_EntityAndGroupList, which compares it with each key's
        /// UserID.
        /// </summary>
        public KeyGroup_User(ModelBase model,int userId)
            : base("", 0, typeof(Link_KeyAndUser), typeof(Key))
        {
            this.model = model;
			this.Id=userId;
		}

        protected override string Difference_Added(string newEntity)
        {
            return CommonLibraryContext.resEvent.Difference_AddedKeys(newEntity);
        }

        protected override string Difference_Removed(string oldEntity)
        {
            return CommonLibraryContext.resEvent.Difference_RemovedKeys(oldEntity);
        }

        public override DatabaseObjectList Link_EntityAndGroupList
        {
            get
            {
                // The list is cached after the first build that has a model. Without a model, a
                // new empty list is returned on each call and nothing is cached. An Id of -1
                // caches an empty list.
                if (link_EntityAndGroupList == null)
                {
                    if (Model == null)
                        return new DatabaseObjectList(this.typeOfLink);

                    link_EntityAndGroupList = new DatabaseObjectList(typeOfLink);

                    DatabaseObjectList l = model.GetDatabaseObjectList(typeOfEntity);
                    if ((l != null) && (Id != -1))
                    {
                        foreach (Key k in l)
                        {
                            if (k.UserID == Id)
                            {
                                Link_KeyAndUser new_obj = new Link_KeyAndUser();
                                new_obj.Model = model;
                                // The key's Id is used both as the link's own Id and as its
                                // EntityId.
                                new_obj.Id = k.Id;
                                new_obj.EntityId = k.Id;
                                new_obj.GroupId = Id;
                                link_EntityAndGroupList.Add(new_obj);
                            }
                        }
                    }
                }

                return link_EntityAndGroupList;

            }
        }
    }
}

/*
 * Base link joining one entity to a group by their IDs, with the entity type fixed by each
 * subclass. The linking constructor gives a new link a random negative Id not yet used in the
 * group's list, then adds the link to that list.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Линк между объектом и группой объектов.
	/// </summary>
    [Serializable]
	public class Link_EntityAndEntityGroup:DatabaseObject
	{
		protected int groupId;
		protected int entityId;
		protected System.Type typeofEntity;
		
		/// <summary>
		/// Shared by all links and seeded from the clock's tick count.
		/// </summary>
		private static Random rnd = new Random((int)DateTime.Now.Ticks);

		public Link_EntityAndEntityGroup(System.Type typeofEntity)
		{
			this.typeofEntity=typeofEntity;
        }

        public Link_EntityAndEntityGroup(System.Type typeofEntity, EntityGroup_Base linkGroup, int entityId)
            : base(linkGroup.Model)
        {
            this.typeofEntity = typeofEntity;
            do
            {
                // Random.Next gives 0 up to int.MaxValue - 1, so Id ranges from 0 down to
                // -(int.MaxValue - 1). The draw repeats until no link in the group's list has that
                // Id.
                Id = -rnd.Next();
            } while (linkGroup.Link_EntityAndGroupList.ContainsId(Id));

            this.groupId = linkGroup.Id;
            this.entityId = entityId;
            // Because of this step, constructing a link is enough to add it to the group.
            linkGroup.Link_EntityAndGroupList.Add(this);
        }

        /// <summary>
        /// Only read from the database, and unlike EntityId it is not marked for XML.
        /// </summary>
        [GetFromDB]
        public int GroupId
        {
            get { return groupId; }
            set { groupId = value; }
        }

        [GetFromDB,SetToXML]
        public int EntityId
        {
            get { return entityId; }
            set { entityId = value; }
        }

        public virtual string EntityName
        {
            get
            {
                return getNameByType(typeofEntity, entityId);
            }
        }
        public override string ToString()
        {
            return EntityName;
        }
	}
}

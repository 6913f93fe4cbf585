/*
 * Presents the cars owned by one user as a group. The user's id serves as the group id, and
 * Link_CarAndUser objects are built in memory from each car's UserID instead of being read from
 * stored links.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
    [Serializable]
    public class CarGroup_User : EntityGroup_Base
    {
        /// <summary>
        /// The group takes the user's id as its own Id; the base receives an empty name and 0
        /// together with the link and entity types.
        /// </summary>
        public CarGroup_User(ModelBase model, int userId)
            : base("", 0, typeof(Link_CarAndUser), typeof(Car))
        {
            this.model = model;
            this.Id = userId;
        }

        #region Инициализация
        protected override string Difference_Added(string newEntity)
        {
            return CommonLibraryContext.resEvent.Difference_AddedCars(newEntity);
        }
        protected override string Difference_Removed(string oldEntity)
        {
            return CommonLibraryContext.resEvent.Difference_RemovedCars(oldEntity);
        }
        #endregion

        public override DatabaseObjectList Link_EntityAndGroupList
        {
            get
            {
                if (link_EntityAndGroupList == null)
                {
                    // Without a model an empty list is returned but not cached, so a later read
                    // after the model is set still builds the links.
                    if (Model == null) return new DatabaseObjectList(typeOfLink);
                    link_EntityAndGroupList = new DatabaseObjectList(typeOfLink);

                    // смотрим у всех видимых нами Card, какие у них есть UserID 
                    DatabaseObjectList cards = this.model.GetDatabaseObjectList(this.typeOfEntity);
                    // Once built, the list is cached and not rebuilt when cars change owner; an Id
                    // of -1 caches an empty list.
                    if (cards != null && this.Id != -1)
                    {
                        foreach (Car card in cards)
                        {
                            if (card.UserID == this.Id)
                            {
                                Link_CarAndUser link = new Link_CarAndUser();
                                link.Model = model;
                                // Link Id and EntityId are both the car's Id, so there is one
                                // distinct link per car.
                                link.Id = card.Id;
                                link.EntityId = card.Id;
                                link.GroupId = this.Id;
                                link_EntityAndGroupList.Add(link);
                            }
                        }
                    }
                }
                return link_EntityAndGroupList;
            }
        }
    }
}

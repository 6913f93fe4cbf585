/*
 * Link between an access point and an access-point group, built on Link_EntityAndEntityGroup with
 * AccessPointBase as the entity type. ModeAPB looks the linked point up in the model on each read
 * and turns it into display text.
 */
using System;
using Pribeza.Quest2.CommonLibrary;
namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Линк точки доступа и группы точек доступа (антипассбэк)
	/// </summary>
    [Serializable]
    public class Link_AccessPointAndAccessPointGroup_APB : Link_EntityAndEntityGroup
    {
        public Link_AccessPointAndAccessPointGroup_APB()
            : base(typeof(AccessPointBase))
        {
        }

        public Link_AccessPointAndAccessPointGroup_APB(EntityGroup_Base linkGroup, int entityId)
            : base(typeof(AccessPointBase),linkGroup, entityId)
		{
		}

        public string ModeAPB
        {
            get
            {
                // If SupportAPB is true the result is APB_On, if false APB_NotSupport; a missing
                // object, or one that is not an AccessPointBase, gives APB_InvalidAP.
                AccessPointBase ap = model.GetDatabaseObjectByID(typeofEntity, entityId) as AccessPointBase;

                if (ap != null)
                {
                    if (ap.SupportAPB)
                    {
                        return CommonLibraryContext.resResource.APB_On;
                    }
                    else
                    {
                        return CommonLibraryContext.resResource.APB_NotSupport;
                    }
                }
                else
                {
                    return CommonLibraryContext.resResource.APB_InvalidAP;
                }
            }
        }
    }
}

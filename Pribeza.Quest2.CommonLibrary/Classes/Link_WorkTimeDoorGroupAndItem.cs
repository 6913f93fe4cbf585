/*
 * Links an access point to a work-time door group and records how a pass through that point counts
 * on entry and on exit. Each pass type is available three ways: as a PassType enum, as an int for
 * the database and XML, and as a resource name for display and change text. CheckSelf requires an
 * item and two different pass types. The access-point source list is built lazily over
 * AccessPointQuest and AccessPointQuest2 objects.
 */
using System;
using Pribeza.Quest2.CommonLibrary.Interface;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Линк для хранения информации о межзонных группах связи с точками доступа.
	/// </summary>
    [Serializable]
	public class Link_WorkTimeDoorGroupAndItem : DatabaseObject
    {
        private int workTimeDoorGroupId;
        private int itemId;

        [NonSerialized()]
        protected System.Type[] typeArr;

        /// <summary>
        /// Not serialized; AccessPointSourceList rebuilds it on its first read after construction
        /// or deserialization.
        /// </summary>
        [NonSerialized()]
        private QuestDataSource accessPointSourceList = null;
		
		public Link_WorkTimeDoorGroupAndItem()
		{

		}

		public Link_WorkTimeDoorGroupAndItem(ModelBase model)
            :base(model)
		{
            
		}

        /// <summary>
        /// Copies ItemId and both pass types; WorkTimeDoorGroupId is not set here and depends on
        /// base.Clone.
        /// </summary>
        public override object Clone()
        {
            Link_WorkTimeDoorGroupAndItem res = base.Clone() as Link_WorkTimeDoorGroupAndItem;

            if (res == null)
                return res;

            res.ItemId = ItemId;
            // The pass types are copied field to field, not through the int properties.
            res.enterPassType = enterPassType;
            res.exitPassType = exitPassType;
            return res;
        }

        /// <summary>
        /// Only pass-type changes are appended, compared by their resource names; a change of item
        /// adds nothing here.
        /// </summary>
        public override string GetDifferenceString(DatabaseObject oldObject)
        {
            string res = base.GetDifferenceString(oldObject);

            Link_WorkTimeDoorGroupAndItem link = oldObject as Link_WorkTimeDoorGroupAndItem;

            if (link != null)
            {
                if (EnterPassTypeName != link.EnterPassTypeName)
                    res += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_EnterPassType, link.EnterPassTypeName, EnterPassTypeName);

                if (ExitPassTypeName != link.ExitPassTypeName)
                    res += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_ExitPassType, link.ExitPassTypeName, ExitPassTypeName);
            }

            return res;
        }

        private void InitAccessPointSourceList()
        {
            typeArr = new Type[2];

            typeArr[0] = typeof(AccessPointQuest);
            typeArr[1] = typeof(AccessPointQuest2);

            accessPointSourceList = new QuestDataSource(typeof(AccessPointBase), typeArr, model);
        }

        [GetFromDB]
        public int WorkTimeDoorGroupId
        {
            get
            {
                return workTimeDoorGroupId;
            }
            set
            {
                // Only read from the database; values below 1 are stored as -1.
                workTimeDoorGroupId = (value < 1) ? -1 : value;
            }
        }

        [GetFromDB, SetToXML]
        public int ItemId
        {
            get
            {
                return itemId;
            }
            set
            {
                // Values below 1 are stored as -1, which CheckSelf rejects as an unset item.
                itemId = (value < 1) ? -1 : value;
            }
        }

        /// <summary>
        /// New links default to PlusWTPass on entry and MinusWTPass on exit. The two differ, so
        /// they pass CheckSelf's equality rule.
        /// </summary>
        private PassType enterPassType = PassType.PlusWTPass;
        public PassType EnterPassTypeEnum
        {
            get
            {
                return enterPassType;
            }
            set
            {
                enterPassType = value;
            }
        }

        private PassType exitPassType = PassType.MinusWTPass;
        public PassType ExitPassTypeEnum
        {
            get
            {
                return exitPassType;
            }
            set
            {
                exitPassType = value;
            }
        }

        /// <summary>
        /// The int view used for the database and XML. Any int is cast without a range check, so an
        /// unknown stored number becomes an unnamed PassType value.
        /// </summary>
        [SetToXML, GetFromDB]
        public int EnterPassType
        {
            get
            {
                return (int)enterPassType;
            }
            set
            {
                enterPassType = (PassType)value;
            }
        }

        [GetFromDB, SetToXML]
        public int ExitPassType
        {
            get
            {
                return (int)exitPassType;
            }
            set
            {
                exitPassType = (PassType)value;
            }
        }

        /// <summary>
        /// Resolved through Utils.GetResourceByEnum, and used for display and for
        /// GetDifferenceString.
        /// </summary>
        public string EnterPassTypeName
        {
            get
            {
                return Utils.GetResourceByEnum(EnterPassTypeEnum);
            }
        }

        public string ExitPassTypeName
        {
            get
            {
                return Utils.GetResourceByEnum(ExitPassTypeEnum);
            }
        }

        public AccessPointBase Item
        {
            get
            {
                // Looked up by ItemId through getEntityByType; the result is null when the object
                // is not an AccessPointBase.
                return getEntityByType(typeof(AccessPointBase), ItemId) as AccessPointBase;
            }
        }
        public string ItemName
        {
            get
            {
                return getNameByType(typeof(AccessPointBase), ItemId);
            }
        }

        public QuestDataSource AccessPointSourceList
        {
            get
            {
                if (accessPointSourceList == null)
                    InitAccessPointSourceList();

                return accessPointSourceList;
            }
        }

        public string WorkTimeDoorGroupName
        {
            get
            {
                // Reads the field directly, so a stored -1 is passed to the name lookup as is.
                return getNameByType(typeof(WorkTimeDoorGroup), workTimeDoorGroupId);
            }
        }

        /// <summary>
        /// Checks in order that an item is set, that both sides are not OverlookPass, and that
        /// entry differs from exit; the first failing rule's message is returned. ret stays true,
        /// so the ret tests never skip a rule, and base.CheckSelf is not called.
        /// </summary>
        public override OperationResult CheckSelf()
        {
            OperationResult ret = new OperationResult(true);
            if (ret == true)
            {
                if (ret == true)
                    if (ItemId < 0)
                    { return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_NotSetItem); }
                // OverlookPass on both sides is caught here, before the equality rule can report
                // it.
                if (ret == true)
                    if (EnterPassTypeEnum == PassType.OverlookPass && ExitPassTypeEnum == PassType.OverlookPass)
                    { return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_NotPassType); }
                // Compares the int views, so any equal pair fails, for example PlusWTPass on both
                // sides.
                if (ret == true)
                    if (EnterPassType == ExitPassType)
                    { return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_EqualPassType); }
            }

            return ret;
        }
	}
}

/*
 * Assigns a schedule to an access point within an access right. The three IDs store any value
 * below 1 as -1. The access-point name comes from scanning a QuestDataSource over AccessPointQuest
 * and AccessPointQuest2 objects, built by the model constructor or lazily on the first ItemName
 * read. The schedule is looked up through the model, and CheckSelf requires both the item and the
 * schedule to be set.
 */
using System;
using Pribeza.Quest2.CommonLibrary.Interface;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// график для точки доступа 
	/// </summary>
    [Serializable]
	public class Link_ScheduleAndItem:DatabaseObject
	{

        protected int itemID;
        protected int scheduleID;
		protected int accessRightID;

        /// <summary>
        /// Not serialized, so a deserialized link rebuilds its source list on the next ItemName
        /// read.
        /// </summary>
        [NonSerialized()]
        protected System.Type[] typeArr;

        [NonSerialized()]
        public QuestDataSource AccessPontSourseList = null;

		
		public Link_ScheduleAndItem()
		{
		}
		
        /// <summary>
        /// Sets the model field before building the list, because the data source is created from
        /// that model. The parameterless constructor leaves the list null.
        /// </summary>
        public Link_ScheduleAndItem(ModelBase model)
		{
            this.model=model;
            InitAccessPontSourseList();
		}

        public void InitAccessPontSourseList()
        {
            typeArr = new Type[2];

            typeArr[0] = typeof(AccessPointQuest);
            typeArr[1] = typeof(AccessPointQuest2);

            AccessPontSourseList = new QuestDataSource(typeof(AccessPointBase), this.typeArr,  model);
        }

        /// <summary>
        /// Values below 1 are stored as -1 (for example 0 becomes -1), which CheckSelf then treats
        /// as an unset item.
        /// </summary>
        [SetToXML, GetFromDB]
        public int ItemID
        {
            get
            {
                return itemID;
            }
            set
            {
                itemID = (value < 1) ? -1 : value;
            }
        }

        [GetFromDB, SetToXML]
		public int ScheduleID {
			get {
				return this.scheduleID;
			}
			set {
                scheduleID = (value < 1) ? -1 : value;
			}
		}

        /// <summary>
        /// Kept only in memory: it is neither marked for the database nor serialized, so
        /// deserialization resets it to false.
        /// </summary>
        [NonSerialized()]
        private bool checkedFlag = false;

        public bool Checked
        {
            get
            {
                return checkedFlag;
            }
            set
            {
                checkedFlag = value;
            }
        }

        /// <summary>
        /// Only read from the database and not written to XML, unlike ItemID and ScheduleID.
        /// </summary>
        [GetFromDB]
		public int AccessRightID {
			get {
				return this.accessRightID;
			}
			set {
                accessRightID = (value < 1) ? -1 : value;
			}
		}
        
        public string ItemName{
			get {
                // A linear scan of the source list; when no access point has the ID, including -1,
                // the result is an empty string.
                if (AccessPontSourseList == null)
                    InitAccessPontSourseList();

                string res = "";

                foreach (AccessPointBase ap in AccessPontSourseList)
                {
                    if (ap.ID == this.ItemID)
                    {
                        res = ap.Name;
                        break;
                    }
                }
                return res;
            }
		}

		//связи с другими объектами
		public Schedule MySchedule{
			// Returns null when the link has no model.
			get{
                if (model != null)
                    return model.GetDatabaseObjectByID(typeof(Schedule), ScheduleID) as Schedule;
                else
                    return null;
			}
			set{
				// Stores the schedule's Id directly, skipping the below-1 mapping of the
				// ScheduleID setter.
				this.scheduleID=value.Id;
			}
		}

		public string ScheduleName{
			get{
				return this.getNameByType(typeof(Schedule),ScheduleID);
			}
		}

        public override string ToString()
        {
            // An item named "Gate" with a schedule "Weekdays" gives "Gate+Weekdays"; a missing
            // item gives "+Weekdays".
            return (this.ItemName + "+" + this.ScheduleName);
        }

        public override OperationResult CheckSelf()
        {
            // The base check runs first; after that, the -1 stored by the setters is what fails
            // the item and schedule checks.
            OperationResult ret = base.CheckSelf();
            if (ret == false)
                return ret;
            if (this.ItemID < 0)
            { return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_NotSetItem);}
            if (this.ScheduleID < 0)
            { return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_NotSetSchedule); }
            return ret;
        }
    }
}

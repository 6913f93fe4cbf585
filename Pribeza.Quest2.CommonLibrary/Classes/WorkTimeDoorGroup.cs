/*
 * Holds a named group of access points whose membership is a list of link objects. The list is
 * built on first use from the model's full link list, keeping links whose WorkTimeDoorGroupId
 * equals this group's Id, and is cached in a non-serialized field. IsDoorIncluded, DoorCount,
 * GetDoorDescription, CheckSelf and GetDifferenceString all read through that cached list.
 * PrepareForSendToBD turns the list into the Links XML string before saving, and Clone clears the
 * cache so the copy loads its own links.
 */
using System;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Group of access points counted for work time.
	/// </summary>
	[Serializable]
	public class WorkTimeDoorGroup : DatabaseObjectWithName
	{
		#region Constructors
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public WorkTimeDoorGroup() : base(CommonLibraryContext.lsResourse.DefaultValue_WorkTimeDoorGroup_Name, 64)
		{
		}
		#endregion

		#region Variables

		private String description;
		private String links;
		/// <summary>
		/// Not serialized, so a deserialized copy starts with null here and rebuilds the list from
		/// its model on first access.
		/// </summary>
		[NonSerialized]
		private DatabaseObjectList link_WorkTimeDoorGroupAndItemList = null;
		/// <summary>
		/// Description length limit that CheckSelf enforces.
		/// </summary>
		private Int32 max_len_desc = 256;
		#endregion
		#region Properties

		/// <summary>
		/// Get xml with all links access group - door
		/// </summary>
		[SetToDB]
		public String Links
		{
			// Holds only what PrepareForSendToBD last wrote; until that runs, the field is still
			// at its default of null.
			get
			{
				return this.links;
			}
		}

		/// <summary>
		/// Is door included
		/// </summary>
		/// <param name="door_id">door id</param>
		/// <returns>true/false</returns>
		//-----------------------------------------------------------------------------------------------
		public bool IsDoorIncluded(Int32 door_id)
		//-----------------------------------------------------------------------------------------------
		{
			if ( this.Link_WorkTimeDoorGroupAndItemList != null)
			{
				foreach (DatabaseObject linkObj in this.Link_WorkTimeDoorGroupAndItemList)
				{
					// Entries that are not links fail the cast and are skipped.
					Link_WorkTimeDoorGroupAndItem link = linkObj as Link_WorkTimeDoorGroupAndItem;
					if (link != null)
					{
						if (link.ItemId == door_id)
						{
							// Returns at the first matching link, so duplicate links for one door
							// do not change the result.
							return true;
						}
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// Get list of all links access group - access point
		/// </summary>
		//-----------------------------------------------------------------------------------------------
		public DatabaseObjectList Link_WorkTimeDoorGroupAndItemList
		//-----------------------------------------------------------------------------------------------
		{
			get
			{
                if (this.link_WorkTimeDoorGroupAndItemList == null)
                {
                    // Without a model, a new empty list is returned and not cached, so a later
                    // call made once a model is set still loads the links; changes to this
                    // temporary list are lost.
                    if (this.Model == null)
                    {
                        return new DatabaseObjectList(typeof(Link_WorkTimeDoorGroupAndItem));
                    }
                    this.link_WorkTimeDoorGroupAndItemList = new DatabaseObjectList(typeof(Link_WorkTimeDoorGroupAndItem));
                    // Loads every link of this type from the model and filters them here, so the
                    // cost grows with the total number of links.
                    DatabaseObjectList links = model.GetDatabaseObjectList(typeof(Link_WorkTimeDoorGroupAndItem));
                    if (links != null)
                    {
                        // An unsaved group (Id -1) caches an empty list, and that list stays
                        // cached after the group gets a real Id.
                        if (this.Id != -1)
                        {
                            foreach (Link_WorkTimeDoorGroupAndItem link in links)
                            {
                                if (link.WorkTimeDoorGroupId == this.Id)
                                {
                                    this.link_WorkTimeDoorGroupAndItemList.Add(link);
                                }
                            }
                        }
                    }
                }
                return this.link_WorkTimeDoorGroupAndItemList;
			}
		}
		/// <summary>
		/// Description for this work time group
		/// </summary>
		[SetToDB,GetFromDB]
		public String Description
		{
			get
			{
				return this.description;
			}
			set
			{
				this.description = value;
			}
		}
		/// <summary>
		/// Description for grid
		/// </summary>
		public String GridDescription
		{
			get
			{
                // A null description is also not equal to "", so both null and empty descriptions
                // return null here.
                if (this.description != "") return this.description;
                return null;
			}
		}
		/// <summary>
		/// Get count of access points included into this access point group
		/// </summary>
		public Int32 DoorCount
		{
			get
			{
				// Counts link entries, so a door linked twice counts as two.
				return this.Link_WorkTimeDoorGroupAndItemList.Count;
			}
		}
		/// <summary>
		/// Get count of users included into this user group
		/// </summary>
		public Int32 UserCount
		{
			get
			{
				Int32 usersCount = 0;
				// Scans every user in the model on each call and counts those whose
				// WorkTimeDoorGroupId matches this Id.
				DatabaseObjectList users = this.model.GetDatabaseObjectList(typeof(User));
				foreach(User user in users)
				{
					if(user.WorkTimeDoorGroupId == this.Id)
					{
						usersCount ++;
					}
				}
				return usersCount;
			}
		}

		/// <summary>
		/// Get door description 
		/// </summary>
		/// <param name="door_id">door id</param>
		/// <returns>door description</returns>
		//-----------------------------------------------------------------------------------------------
		public st_DoorDescription GetDoorDescription(Int32 door_id)
		//-----------------------------------------------------------------------------------------------
		{
			st_DoorDescription res = null;

			// Takes the first link for the door; if none matches, null is returned.
			foreach (Link_WorkTimeDoorGroupAndItem link in this.Link_WorkTimeDoorGroupAndItemList)
			{
				if (link.ItemId == door_id)
				{
					res = new st_DoorDescription();

					res.enterPassType = link.EnterPassTypeEnum;
					res.exitPassType = link.ExitPassTypeEnum;

					break;
				}
			}

			return res;
		}

		#endregion

		#region Overrides
		//-----------------------------------------------------------------------------------------------
		public override string GetDifferenceString(DatabaseObject oldObject)
		//-----------------------------------------------------------------------------------------------
		{
			String res = base.GetDifferenceString(oldObject);

			// Compare previous version
			WorkTimeDoorGroup old = oldObject as WorkTimeDoorGroup;

			if(old != null)
			{
				if(this.Description != old.Description)
				{
					res += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Description, old.Description, Description);
				}


				// Both lists come through the property getter, so the old object must also have a
				// model to report link changes.
				DatabaseObjectList currentLinkslist = Link_WorkTimeDoorGroupAndItemList;
				DatabaseObjectList oldLinkslist = old.Link_WorkTimeDoorGroupAndItemList;

				bool firstItem;
				Link_WorkTimeDoorGroupAndItem currentLink;
				Link_WorkTimeDoorGroupAndItem oldLink;
				bool is_equal;

				// Added
				firstItem = true;
				// Example: old doors {1,2} and current doors {2,3}. This loop reports 3 as added,
				// the next loop reports 1 as removed, and door 2 goes to the per-link comparison.
				// The first name in each group uses the Added or Removed format, later names use
				// Difference_Next, and a ";" closes the group if anything was written.
				foreach (Link_WorkTimeDoorGroupAndItem currentLink_for in currentLinkslist)
				{
					currentLink = currentLink_for as Link_WorkTimeDoorGroupAndItem;
					is_equal = false;
					foreach (Link_WorkTimeDoorGroupAndItem oldLink_for in oldLinkslist)
					{
						oldLink = oldLink_for as Link_WorkTimeDoorGroupAndItem;
						if (oldLink.ItemId == currentLink.ItemId)
						{
							is_equal = true;
							break;
						}
					}
					if (!is_equal)
					{
						if (firstItem)
						{
							res += CommonLibraryContext.resEvent.Difference_AddedAP(currentLink.ItemName);
							firstItem = false;
						}
						else
						{
							res += CommonLibraryContext.resEvent.Difference_Next(currentLink.ItemName);
						}
					}
				}
				if (!firstItem)
				{
					res+=";";
				}

				// delete
				firstItem = true;
				foreach (Link_WorkTimeDoorGroupAndItem oldLink_for in oldLinkslist)
				{
					oldLink = oldLink_for as Link_WorkTimeDoorGroupAndItem;
					is_equal = false;
					foreach (Link_WorkTimeDoorGroupAndItem currentLink_for in currentLinkslist)
					{
						currentLink = currentLink_for as Link_WorkTimeDoorGroupAndItem;
						if (oldLink.ItemId == currentLink.ItemId)
						{
							is_equal = true;
							break;
						}
					}
					if (!is_equal)
					{
						if (firstItem)
						{
							res += CommonLibraryContext.resEvent.Difference_RemovedAP(oldLink.ItemName);
							firstItem = false;
						}
						else
						{
							res +=CommonLibraryContext.resEvent.Difference_Next(oldLink.ItemName);
						}
					}
				}
				if (!firstItem)
				{
					res+=";";
				}

				// We find the same links
				foreach (Link_WorkTimeDoorGroupAndItem currentLink_for in currentLinkslist)
				{
					currentLink = currentLink_for as Link_WorkTimeDoorGroupAndItem;
					foreach (Link_WorkTimeDoorGroupAndItem oldLink_for in oldLinkslist)
					{
						oldLink = oldLink_for as Link_WorkTimeDoorGroupAndItem;
						if (oldLink.ItemId == currentLink.ItemId)
						{
							// Each old/current pair with the same ItemId is compared, so a
							// duplicated door adds its link differences more than once.
							res += currentLink.GetDifferenceString(oldLink);
						}
					}
				}
			}
			return res;
		}

		/// <summary>
		/// Clone work time group.
		/// </summary>
		/// <returns>Copy of work time group.</returns>
		public override object Clone()
		{
			WorkTimeDoorGroup res = base.Clone() as WorkTimeDoorGroup;
			if (res != null)
			{
				res.Description = this.Description;
				// Clearing the cache makes the copy load its links by its own Id on first access
				// instead of sharing this list.
				res.link_WorkTimeDoorGroupAndItemList = null;
			}
			return res;
		}

		/// <summary>
		/// Check self
		/// </summary>
		/// <returns>Operation result</returns>
		public override OperationResult CheckSelf()
		{
			OperationResult res = base.CheckSelf();
			if (res)
			{
				if (res)
				{
					// A group must contain at least one access point.
					if (this.DoorCount == 0)
					{
						res = new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_NoDoors);
					}
				}

				bool is_dup_ap = false;
				Link_WorkTimeDoorGroupAndItem inline1 = null;
				// Compares every pair of links and stops at the first repeat. Example: items
				// [5,7,5]: i=0 matches j=2, and inline1 is left on the first link for door 5,
				// whose name goes into the message.
				for (Int32 i=0; i < this.Link_WorkTimeDoorGroupAndItemList.Count; i++)
				{
					inline1 = this.Link_WorkTimeDoorGroupAndItemList[i] as Link_WorkTimeDoorGroupAndItem;
					for (Int32 j=i+1; j < this.Link_WorkTimeDoorGroupAndItemList.Count; j++)
					{
						Link_WorkTimeDoorGroupAndItem inline2 =  this.Link_WorkTimeDoorGroupAndItemList[j] as Link_WorkTimeDoorGroupAndItem;
						if (inline1.ItemId == inline2.ItemId)
						{
							is_dup_ap = true;
							break;
						}
					}
					if (is_dup_ap)
					{
						break;
					}
				}
				// Each later check runs only if res is still successful, so only the first failure
				// is kept: no doors, then duplicates, then description length. The duplicate scan
				// itself runs in every case.
				if (res)
				{
					if (is_dup_ap && inline1 != null)
					{
						res = new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_DupDoors(inline1.ItemName));
					}
				}

				if (res)
				{
					// Rejects a description longer than max_len_desc (256).
					if (!Utils.CheckClassField_StringLong(this.Description, this.max_len_desc))
					{
						res = new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_Description_Long(this.Description, max_len_desc.ToString()));
					}
				}
			}

			return res;
		}

		/// <summary>
		/// Prepare for send to DB
		/// </summary>
		/// <param name="objOper">Type of operation of object</param>
		/// <param name="operatorId">The person who work with this object</param>
		/// <param name="extSystemTypeID">External system type ID (QUEST, Access, etc.)</param>
		public override void PrepareForSendToBD(ObjectOperation objOper, Int32 operatorId, Int32 extSystemTypeID)
		{
			base.PrepareForSendToBD(objOper, operatorId, extSystemTypeID);
			// On Remove, the links XML is not rebuilt, so Links keeps its earlier value.
			if (objOper != ObjectOperation.Remove)
			{
				this.links = this.Link_WorkTimeDoorGroupAndItemList.ToXmlString();
			}
		}

		#endregion
	}
}

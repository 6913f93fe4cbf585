/*
 * Holds an access right: a description plus the schedule-to-item links that make it up. The links
 * are loaded lazily from the model's Link_ScheduleAndItem objects whose AccessRightID matches, and
 * they stay cached until fillLinkListFlag is reset. They are serialized into Links before a
 * database send, and CheckSelf requires at least one. After a change, ChangePost drops the cache,
 * compares the previous object's links with the reloaded ones and raises NeedLoad for each
 * affected item. The right is read-only while any user link refers to it.
 */
using System;
using System.Collections;
using Pribeza.Quest2.CommonLibrary.Classes.Devices;
using Pribeza.Quest2.CommonLibrary.Classes.ConfigData;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	[Serializable]
	public class AccessRight : DatabaseObjectWithName
	{
		/// <summary>
		/// XML of the link list, written only by PrepareForSendToBD and exposed through Links.
		/// </summary>
		protected string links;
		protected string description = "";

		/// <summary>
		/// Link cache owned by this object; it is filled on the first read of
		/// Link_ScheduleAndItemList.
		/// </summary>
		protected DatabaseObjectList link_ScheduleAndItemList = new DatabaseObjectList(typeof(Link_ScheduleAndItem));

//признак того, что список полно заполнен, что метод GetFillLinkList уже выполнялся
		protected bool fillLinkListFlag = false;

		public AccessRight() : base(CommonLibraryContext.lsResourse.DefaultValue_AccessRight_Name, 256)
		{
		}

		/// <summary>
		/// Scans every Link_AccessRightAndUser in the model on each read and counts the ones whose
		/// EntityId equals this right's Id.
		/// </summary>
		public int accessRightUserCount
		{
			get 
			{
				int count = 0;
				DatabaseObjectList link_AccessRightAndUser_List = model.GetDatabaseObjectList(typeof(Link_AccessRightAndUser));
				foreach(Link_AccessRightAndUser link_AccessRightAndUser in link_AccessRightAndUser_List)
				{
					if (link_AccessRightAndUser.EntityId == Id)
					{
						count += 1;
					}
				}
				return count; 
			}
		}
		public override bool ReadOnly{get{ return accessRightUserCount>0;}} // если к групе привязаны разрешения групп пользователей, то можно закрыть для чтения
		
		/// <summary>
		/// Описание разрешения доступа
		/// </summary>
		[GetFromDB]
		[SetToDB]
		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}

		public string GridDescription
		{
			get
			{
				// An empty description becomes null; any other text is returned unchanged.
				return description != "" ? description : null;
			}
		}

		/// <summary>
		/// Список привязок к расписаниям
		/// </summary>
		[SetToDB]
		public string Links
		{
			get
			{
				return links;
			}
		}


		/// <summary>
		/// Признак того, что список полно заполнен, что метод GetFillLinkList уже выполнялся - если нет, будет выполняться
		/// </summary>
		public bool FillLinkListFlag
		{
			get
			{
				return fillLinkListFlag;
			}
			set
			{
				fillLinkListFlag = value;
			}
		}

		/// <summary>
		/// Список привязок к расписаниям
		/// </summary>
		public DatabaseObjectList Link_ScheduleAndItemList
		{
			get
			{
				if (!fillLinkListFlag)
				{//заполнить список привязок, так как это еще не было сделано
					// With no model the cache is emptied but the flag stays false, so a later read
					// tries the load again.
					if (Model == null)
					{
						link_ScheduleAndItemList.Clear();
						return link_ScheduleAndItemList;
					}
					DatabaseObjectList list = model.GetDatabaseObjectList(typeof(Link_ScheduleAndItem));
					link_ScheduleAndItemList.Clear();
					foreach(DatabaseObject obj in list)
					{
						Link_ScheduleAndItem link = obj as Link_ScheduleAndItem;
						if (link != null && link.AccessRightID == ID)
						{
							link_ScheduleAndItemList.Add(link.Clone() as Link_ScheduleAndItem);
						}
					}
					// The flag is set only after a load from the model. ChangePost clears it here,
					// and Clone clears it on the copy, which forces a reload.
					fillLinkListFlag = true;
				}
				return link_ScheduleAndItemList;
			}
		}

		public override object Clone()
		{
			// The copy gets a cleared flag and a new empty list, so it loads its own links from
			// the model on first access instead of sharing this object's cache.
			AccessRight obj = base.Clone() as AccessRight;
			if (obj == null)
				return obj;
			obj.Description = Description;
			obj.fillLinkListFlag = false;
			obj.link_ScheduleAndItemList = new DatabaseObjectList(typeof(Link_ScheduleAndItem));
			return obj;
		}
	
		public override void PrepareForSendToBD(ObjectOperation objOper, int operatorId, int extSystemTypeID)
		{
				// вызываем базовый обработчик запрашивая только название разрешения
				// чтобы отгрузить его состояние
			base.PrepareForSendToBD(objOper, operatorId, extSystemTypeID);
			// On Remove the link XML is not rebuilt, so Links keeps whatever value it had before.
			if (objOper != ObjectOperation.Remove)
			{
				links = Link_ScheduleAndItemList.ToXmlString();
			}
		}

		public override OperationResult CheckSelf()
		{
			OperationResult res = base.CheckSelf ();
			if(!res)
				return res;
			// An access right with no schedule links fails validation with the empty-right
			// message.
			if (Link_ScheduleAndItemList.Count == 0)
				return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_AccessRight_Empty);

			return res;
		}
		public string Content
		{
			get 
			{
				// Starts from null, so a right with no links yields null. Each link adds
				// "ItemName-ScheduleName" through Utils.AddWithSeparator.
				string retVal = null;
				foreach(Link_ScheduleAndItem link in Link_ScheduleAndItemList)
				{
					retVal = Utils.AddWithSeparator(retVal, string.Format("{0}-{1}", link.ItemName, link.ScheduleName));
				}
				return retVal;
			}
		}

		//чем отличается от объекта
		public override string GetDifferenceString(DatabaseObject oldObject)
		{
			string s = base.GetDifferenceString (oldObject);
			AccessRight _old = oldObject as AccessRight;
			if (_old != null)
			{
				if (Description != _old.Description)
					s += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Description, _old.Description, Description);
				DatabaseObjectList oldLinkList = _old.Link_ScheduleAndItemList;
				//добавленные 
				bool firstTime = true;
				foreach (Link_ScheduleAndItem newLink in Link_ScheduleAndItemList)
				{
					bool isFound = false;
					foreach (Link_ScheduleAndItem oldLink in oldLinkList)
					{
						if (oldLink.ItemID == newLink.ItemID && oldLink.ScheduleID == newLink.ScheduleID)
						{
							isFound = true;
							break;
						}
					}
					if (!isFound)
					{
						if (firstTime)
						{
							s += CommonLibraryContext.resEvent.Difference_AddedLink(newLink.ToString());
							firstTime = false;
						}
						else
							s += CommonLibraryContext.resEvent.Difference_Next(newLink.ToString());
					}
				}
				if (!firstTime)
					s += ";";

				//удаленные 
				firstTime = true;
				foreach (Link_ScheduleAndItem oldLink in _old.Link_ScheduleAndItemList)
				{
					bool isFound = false;
					foreach (Link_ScheduleAndItem newLink in Link_ScheduleAndItemList)
					{
						if (oldLink.ItemID == newLink.ItemID && oldLink.ScheduleID == newLink.ScheduleID)
						{
							isFound = true;
							break;
						}
					}
					if (!isFound)
					{
						if (firstTime)
						{
							s += CommonLibraryContext.resEvent.Difference_RemovedLink(oldLink.ToString());
							firstTime = false;
						}
						else
							s += CommonLibraryContext.resEvent.Difference_Next(oldLink.ToString());
					}
				}
				if (!firstTime)
					s += ";";

			}
			return s;
		}

		//перед изменением: привязки к расписаниям берутся, пока модель не перезагрузила их список
		public override void ChangePre(DatabaseObject obj)
		{
			DatabaseObjectList links = Link_ScheduleAndItemList;
		}

		//после изменением
		public override void ChangePost(DatabaseObject obj)
		{
			// Clearing the flag first makes the reads below reload this object's links from the
			// model after the change.
			FillLinkListFlag = false;
			AccessRight _old = obj as AccessRight;
			if (_old == null)
				return;
			//элементы на перезагрузку
			ArrayList reloadIDs = new ArrayList();
			// oldLinkList holds this object's reloaded links, and link_ScheduleAndItemList holds
			// the previous object's links.
			DatabaseObjectList oldLinkList = Link_ScheduleAndItemList;
			DatabaseObjectList link_ScheduleAndItemList = _old.Link_ScheduleAndItemList;
			// Links are matched by ItemID only. A previous item whose schedule differs now, or
			// that has no link now, is queued, and then an item linked now but not before is
			// queued. For example, before {A:S1, B:S2} and now {A:S3, C:S2} queues A, B and C. An
			// item with several links can be queued more than once, and each entry raises its own
			// NeedLoad event.
			if (link_ScheduleAndItemList != null && oldLinkList != null)
			{
				//сравнение изменений в старом (_old)
				foreach (Link_ScheduleAndItem newLink in link_ScheduleAndItemList)
				{
					bool isFound = false;
					foreach (Link_ScheduleAndItem oldLink in oldLinkList)
					{
						if (newLink.ItemID == oldLink.ItemID)
						{
							isFound = true;
							if (newLink.ScheduleID == oldLink.ScheduleID)
								break;
							reloadIDs.Add(newLink.ItemID);
							break;
						}
					}
					if (!isFound)
						reloadIDs.Add(newLink.ItemID);
				}
				//сравнение на удаленные привязки
				foreach (Link_ScheduleAndItem oldLink in oldLinkList)
				{
					bool isFound = false;
					foreach (Link_ScheduleAndItem newLink in link_ScheduleAndItemList)
					{
						if (newLink.ItemID == oldLink.ItemID)
						{
							isFound = true;
							break;
						}
					}
					if (!isFound)
						reloadIDs.Add(oldLink.ItemID);
				}

				//перезагрузить контроллеры в которых были изменения
				foreach (int itemID in reloadIDs)
				{
					Event ev = new Event(EventTypeEnum.NeedLoad,SubEventTypeEnum.NotDefined,model);			
					ev.SetEntity(Classes.Event.en_EntityType.Item,itemID);
					model.TreatEvent(ev);
				}
			}
		}

		/// <summary>
		/// True when any cached link targets the given item id; reading the list triggers the lazy
		/// load.
		/// </summary>
		public bool ContainsEntityById(int id)
		{
			if (Link_ScheduleAndItemList != null)
				foreach (Link_ScheduleAndItem link in Link_ScheduleAndItemList)
					if (link.ItemID == id)
						return true;
			return false;
		}
	}
}

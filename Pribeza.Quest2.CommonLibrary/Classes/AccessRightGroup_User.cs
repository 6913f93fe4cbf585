/*
 * Represents one user's access rights as a group of Link_AccessRightAndUser links to AccessRight
 * objects. AP_Schedule_ARList flattens those rights into one AP_Schedule_AR per access point,
 * which collects every schedule and every right that reaches that point. GetChangedAP and
 * GetNotChangedAP compare this flattened view with another version of the group. Two entries are
 * equal when they share the access point id and their schedule lists are equal; the contributing
 * rights are not compared.
 */
using System;
using Pribeza.Quest2.CommonLibrary.Classes.Devices;
using Pribeza.Quest2.CommonLibrary.Classes.ConfigData;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Список разрешений группы пользователей
	/// </summary>
	[Serializable]
	public class AccessRightGroup_User : EntityGroup_Base
	{
		//конструктор
		public AccessRightGroup_User(ModelBase model, int userId) : base("", 0, typeof(Link_AccessRightAndUser), typeof(AccessRight))
		{
			this.model = model;
			// The group's Id is the user's id.
			Id = userId;
		}

		//создает описание добавленного или удаленного объекта
		protected override string Difference_Added(string newEntity)
		{
			return CommonLibraryContext.resEvent.Difference_AddedAccessRight(newEntity);
		}

		//создает описание добавленного или удаленного объекта
		protected override string Difference_Removed(string oldEntity)
		{
			return CommonLibraryContext.resEvent.Difference_RemovedAccessRight(oldEntity);
		}

		//список точек доступа с расписаниями, по сути параметры разрешений
		public DatabaseObjectList AP_Schedule_ARList
		{
			get
			{
				// Rebuilt on every read. For each linked right that resolves in the model, each of
				// its schedule links either creates an entry keyed by the link's ItemID or adds
				// its schedule and right to the existing entry. Rights that do not resolve are
				// skipped.
				DatabaseObjectList list = new DatabaseObjectList(typeof(AP_Schedule_AR));
				foreach(Link_AccessRightAndUser link in Link_EntityAndGroupList)
				{
					//разрешение
					AccessRight ar = model.GetDatabaseObjectByID(typeof(AccessRight), link.EntityId) as AccessRight;
					if (ar != null)
					{
//привязки
						foreach (Link_ScheduleAndItem link_S_AR in ar.Link_ScheduleAndItemList)
						{
							//расписание
							Schedule schedule = model.GetDatabaseObjectByID(typeof(Schedule), link_S_AR.ScheduleID) as Schedule;
							//точка доступа
							AP_Schedule_AR ap_s_ar = list.GetById(link_S_AR.ItemID) as AP_Schedule_AR;
							
							if (ap_s_ar == null)
							{
								ap_s_ar = new AP_Schedule_AR(model, link_S_AR.ItemID, schedule, ar);
								list.Add(ap_s_ar);
							}
							else
								ap_s_ar.AddSchedule(schedule, ar);
						}
					}
				}
				return list;
			}
		}

		//получить список точек доступа в которых есть различия Schedule_ARList
		public DatabaseObjectList GetChangedAP(AccessRightGroup_User old)
		{
			// Collects the new entries that differ from their counterpart in old, including ones
			// missing there because Equals on null is false, plus the entries found only in old.
			// For example, new {1:S1, 2:S2} against old {1:S1, 2:S3, 3:S1} gives entry 2 from the
			// new view and entry 3 from the old one.
			DatabaseObjectList res = new DatabaseObjectList(typeof(AP_Schedule_AR));
			DatabaseObjectList newAPList = AP_Schedule_ARList;
			DatabaseObjectList oldAPList = old.AP_Schedule_ARList;

			foreach (AP_Schedule_AR ap in newAPList)
				if (!ap.Equals(oldAPList.GetById(ap.Id)))
					res.Add(ap);
			foreach (AP_Schedule_AR ap in oldAPList)
			{
				if (!newAPList.ContainsId(ap.Id))
					res.Add(ap);
			}
			return res;
		}

		public DatabaseObjectList GetNotChangedAP(AccessRightGroup_User old)
		{
			// Returns only new entries equal to their old counterpart; entries that exist only in
			// old never appear.
			DatabaseObjectList res = new DatabaseObjectList(typeof(AP_Schedule_AR));
			DatabaseObjectList newAPList = AP_Schedule_ARList;
			DatabaseObjectList oldAPList = old.AP_Schedule_ARList;

			foreach (AP_Schedule_AR ap in newAPList)
				if (ap.Equals(oldAPList.GetById(ap.Id)))
					res.Add(ap);
			return res;
		}

		//точка доступа с привязанным расписанием
		public class AP_Schedule_AR : DatabaseObject
		{
			private DatabaseObjectList scheduleList;
			private DatabaseObjectList accessRightList;

			//конструктор
			public AP_Schedule_AR(ModelBase model, int accessPointId, Schedule schedule, AccessRight accessRight) : base(model)
			{
				// The entry's id is the access point id, which lets GetById and ContainsId look
				// entries up by access point.
				id = accessPointId;
				ScheduleList.Add(schedule);
				AccessRightList.Add(accessRight);
			}

			//добавить расписание
			public void AddSchedule(Schedule schedule, AccessRight accessRight)
			{
				// Schedules and rights are deduplicated by Id, so a schedule reached through two
				// rights is listed once while both rights are kept.
				if (!ScheduleList.ContainsId(schedule.Id))
					ScheduleList.Add(schedule);
				if (!AccessRightList.ContainsId(accessRight.Id))
					AccessRightList.Add(accessRight);
			}

			//список расписаний
			public DatabaseObjectList ScheduleList
			{
				get
				{
					if (scheduleList == null)
						scheduleList = new DatabaseObjectList(typeof(Schedule));
					return scheduleList;
				}
			}

			//список разрешений
			public DatabaseObjectList AccessRightList
			{
				get
				{
					if (accessRightList == null)
						accessRightList = new DatabaseObjectList(typeof(AccessRight));
					return accessRightList;
				}
			}

			//имя точки доступа
			public string AccessPointName
			{
				get
				{
					return getNameByType(typeof(AccessPointBase), Id);
				}
			}
			//список расписаний для точки доступа
			public string ScheduleListName
			{
				get
				{
					// Schedule names are joined with "+", and an empty result becomes null.
					string res = ScheduleList.ToString("+");
					return res != "" ? res : null;
				}
			}
			//список разрешений, по которым создано данное описание
			public string AccessRightListName
			{
				get
				{
					string res = AccessRightList.ToString();
					return res != "" ? res : null;
				}
			}

			//для сравнения
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
			/// <summary>
			/// Equality uses the access point id and ScheduleList.Equals and ignores
			/// AccessRightList. A change in which rights grant the same set of schedules therefore
			/// counts as unchanged.
			/// </summary>
			public override bool Equals(object obj)
			{
				bool res = false;
				AP_Schedule_AR check = obj as AP_Schedule_AR;
				if (check != null)
				{
					res = Id == check.Id;
					if (res)
						res = ScheduleList.Equals(check.ScheduleList);
				}
				return res;
			}
		}
	}
}

/*
 * Holds the list of task groups and trims it. SetAccordingLicence drops groups and tasks whose ids
 * belong to features the licence does not allow, and a null licence counts as allowing none of
 * them. CleanUp then drops the groups and tasks the given role has no right to. Both change
 * TaskGroupList in place.
 */
using System;
using System.Collections;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	[Serializable]
	public class TaskConfig : SerializedObject
	{
		/// <summary>
		/// Fixed ids checked against TaskGroup.ID and Task.ID: a group removed without time
		/// control, and a task removed from group rep_tg_id.
		/// </summary>
		private static int tc_tg_id = 7,
			rep_wt_id = 18,
			rep_tg_id = 6;
        private static int passageMenuItemID = 22;
		private static int lanvitoTaskGroupId = 31;
		
		public ArrayList TaskGroupList = null;

		public TaskConfig ()
		{
			TaskGroupList = new ArrayList ();
		}

		public void Clear()
		{
			TaskGroupList.Clear();
		}

		/// <summary>
		/// Each of the three blocks is checked separately against the licence. A null licence
		/// applies all three removals.
		/// </summary>
		public void SetAccordingLicence (LicenceDescrition licence)
		{
			if (licence == null || licence.IsTimeControlAccessible() == false)
			{
				// Stops at the first group whose id is tc_tg_id. Groups after it, including
				// rep_tg_id, are not visited in that case, so rep_wt_id is removed only if its
				// group comes first.
				for (int i = 0; i < TaskGroupList.Count; i++)
				{
					TaskGroup tg = TaskGroupList[i] as TaskGroup;
					if (tg != null)
					{
						if (tg.ID == tc_tg_id)
						{
							TaskGroupList.RemoveAt (i);
							break;
						}
						else if (tg.ID == rep_tg_id)
						{
							for (int j = 0; j < tg.TaskList.Count; j++)
							{
								Task t1 = tg.TaskList[j] as Task;
								if (t1 != null && t1.ID == rep_wt_id)
								{
									tg.TaskList.RemoveAt (j);
									break;
								}
							}
						}
					}
				}
			}

            if ((licence == null) || !licence.IsPhotoVerificationAccessible)
            {
                // The foreach casts each element to TaskGroup and Task, so an element of another
                // type throws InvalidCastException.
                foreach (TaskGroup tg in TaskGroupList)
                {
                    Task foundTask = null;
                    ArrayList tasks = tg.TaskList;
                    if (tasks != null)
                    {
						foreach(Task task in tasks)
						{
							if (task.ID == passageMenuItemID)
							{
								foundTask = task;
								break;
							}
						}
						// Removes the task after the inner loop, because changing the list while
						// enumerating it would throw.
						if (foundTask != null)
						{
							tasks.Remove(foundTask);
						}
                    }
                }
            }
			
			if ((licence == null) || !licence.IsIntegration_LanviTo_Accessible())
			{
				TaskGroup foundTaskGroup = null;
				// Only the first group with the matching id is found and removed.
				foreach (TaskGroup oneGroup in TaskGroupList)
				{
					if (lanvitoTaskGroupId == oneGroup.ID)
					{
						foundTaskGroup = oneGroup;
						break;
					}
				}
				if (foundTaskGroup != null)
				{
					TaskGroupList.Remove(foundTaskGroup);
				}
			}
	
		}

		/// <summary>
		/// Checks a single reused RightForObject, first for each group and then for each task in a
		/// permitted group. Example: for groups [A,B] where A is denied, A is removed, i drops back
		/// to 0 and B is checked next.
		/// </summary>
		public void CleanUp(Role role)
		{
			
			for (int i = 0; i < TaskGroupList.Count; i++)
			{
				RightForObject r = new RightForObject();
				r.ObjectType = RightForObject.en_ObjectType.TaskGroup;
				// A direct cast, so a non-TaskGroup entry throws here before the as-check below.
				r.ObjectID =  ((TaskGroup)TaskGroupList[i]).ID;
				if (!role.HaveRight(r))
				{
					TaskGroupList.RemoveAt(i);
					i--;
				}
				else
				{
					TaskGroup tg = TaskGroupList[i] as TaskGroup;
					if (tg != null)
					{
						for (int j = 0; j < tg.TaskList.Count; j++)
						{
							r.ObjectType =RightForObject.en_ObjectType.Task;
							r.ObjectID = ((Task)tg.TaskList[j]).ID;
							if (!role.HaveRight(r))
							{
								tg.TaskList.RemoveAt(j);
								j--;
							}
						}
					}
				}
			}
		}
	}
}

/*
 * Applies user records pushed by an external system to the server's User objects, and lets that
 * system request a table load on an access point. UpdateUsers loops over UpdateUser, which routes
 * each user by status. Hire and rehire go to TreatUser_Hired, which creates a user and then runs
 * TreatUser_ChangeFields on it; change statuses go straight to TreatUser_ChangeFields, with flags
 * choosing the fields to copy. Post and department names are turned into ids by GetEntityID, which
 * creates entries that do not yet exist. Public methods return 0 on success and -1 on a disabled
 * licence, failure or exception.
 */
using System;
using Daldenor.Quest2.QuestExtLanvito;
using Pribeza.Quest2.LogicCommon;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using System.Collections;

namespace Pribeza.Quest2.LogicServer
{
	public class LSforLanviTo : MarshalByRefObject, ILSforLanviTo
	{
		public LSforLanviTo()
			: base()
		{ }

		#region ILSforLanviTo Members

		/// <summary>
		/// Results of individual UpdateUser calls are ignored, so 0 means every item was processed,
		/// not that every item succeeded. A non-LanviToUser element makes the cast throw, which
		/// returns -1 and leaves the earlier users already updated.
		/// </summary>
		public int UpdateUsers(ArrayList users)
		{
			try
			{
				if (!LogicServerContext.Licence.IsIntegration_LanviTo_Accessible())
					return -1;
				foreach (LanviToUser lanviToUser in users)
					UpdateUser(lanviToUser);
			}
			catch
			{
				return -1;
			}
			return 0;
		}

		public int UpdateUser(LanviToUser lanviToUser)
		{
			try
			{
				if (!LogicServerContext.Licence.IsIntegration_LanviTo_Accessible())
					return -1;
				switch (lanviToUser.Status)
				{
					case LanviToUserStatus.Updated:
					case LanviToUserStatus.ChangedPhoto:
					case LanviToUserStatus.ChangedCard:
					case LanviToUserStatus.ChangeIdentities:
					case LanviToUserStatus.ChangedPassword:
						// The flags are positional: wid, user_number, last_name, midle_name,
						// first_name, post, org_unit, access. For these statuses only access is
						// set, so apart from status and change date, only security groups can
						// change.
						return TreatUser_ChangeFields(lanviToUser, null, false, false, false, false, false, false, false, true);



					case LanviToUserStatus.ChangePersonalInfo:
						// Copies last, middle and first name.
						return TreatUser_ChangeFields(lanviToUser, null, false, false, true, true, true, false, false, true);

					case LanviToUserStatus.ChangeSecurityGroups:
						// Copies post, department and security groups.
						return TreatUser_ChangeFields(lanviToUser, null, false, false, false, false, false, true, true, true);

					case LanviToUserStatus.ChangePost:
						// Copies WID and the user number taken from TableID.
						return TreatUser_ChangeFields(lanviToUser, null, true, true, false, false, false, false, false, true);

					case LanviToUserStatus.Hired:
					case LanviToUserStatus.Rehired:
						return TreatUser_Hired(lanviToUser);
					default:
						return -1;
				}
			}
			catch
			{
				return -1;
			}
		}
		/// <summary>
		/// Loads the user by QuestUserID, or uses paramUser when given, and attaches its photo read
		/// by ID through idp. Edits are made on a clone, which is written back with
		/// idp.SetDatabaseObjectById. Status and DateChange are copied whatever the flags are, and
		/// any failed lookup returns -1 before the write.
		/// </summary>
		private int TreatUser_ChangeFields(LanviToUser lanviToUser, User paramUser, bool wid, bool user_number, bool last_name, bool midle_name, bool first_name, bool post, bool org_unit, bool access)		{
            User iUser = paramUser == null ? LogicServerContext.model.GetDatabaseObjectByID(typeof(User), lanviToUser.QuestUserID) as User : paramUser;
			if (iUser == null)
				return -1;
			DatabaseObject photo = (DatabaseObject)Activator.CreateInstance(typeof(UserPhoto));
			LogicServerContext.idp.GetDatabaseObjectById(iUser.ID, photo);
			UserPhoto userPhoto = photo as UserPhoto;

			iUser.SetUserPhoto(userPhoto);


			User iCloneUser = iUser.Clone() as User;
			if (iCloneUser == null)
				return -1;
			iCloneUser.UserLanviToStatus = lanviToUser.Status;
			// ChangeDateTicks is read as DateTime ticks.
			iCloneUser.DateChange = new DateTime(lanviToUser.ChangeDateTicks);
            if (wid)
				iCloneUser.WID = lanviToUser.WID;                       
            if (user_number)
                iCloneUser.UserNumber = lanviToUser.TableID.ToString();
			if (last_name)
				iCloneUser.LastName = lanviToUser.LastName;
			if (first_name)
				iCloneUser.FirstName = lanviToUser.FirstName;
			if (midle_name)
				iCloneUser.MiddleName = lanviToUser.MiddleName;
			if (post)
			{
				// An empty Post clears PostId to -1, while a name is resolved or created through
				// GetEntityID; org unit and DepartmentId follow the same rule.
				if (lanviToUser.Post.Length > 0)
				{
					iCloneUser.PostId = GetEntityID(lanviToUser.Post, typeof(Post));
					if (iCloneUser.PostId < 0)
						return -1;
				}
				else
					iCloneUser.PostId = -1;
			}
			if (org_unit)
			{
				if (lanviToUser.OrgUnit.Length > 0)
				{
					iCloneUser.DepartmentId = GetEntityID(lanviToUser.OrgUnit, typeof(Department));
					if (iCloneUser.DepartmentId < 0)
						return -1;
				}
				else
					iCloneUser.DepartmentId = -1;
			}
						if (access)
			{
				// Groups are rebuilt only when UpdateSecurityGroups is set and a list is supplied;
				// otherwise the existing links stay as they are.
				if (lanviToUser.UpdateSecurityGroups && lanviToUser.SecurityGroups != null)
				{
					iCloneUser.AccessRightGroup.Link_EntityAndGroupList.Clear();
					foreach (int id in lanviToUser.SecurityGroups)
					{
						// Ids that do not resolve to an AccessRight in the model are skipped, so
						// they get no link.
						AccessRight accessRight = LogicServerContext.model.GetDatabaseObjectByID(typeof(AccessRight), id) as AccessRight;
						if (accessRight != null)
							new Link_AccessRightAndUser(iCloneUser.AccessRightGroup, id);

					}

				}
			}

			iCloneUser.PrepareForSendToBD(ObjectOperation.Update);

			OperationResult opres = LogicServerContext.idp.SetDatabaseObjectById(iCloneUser);
			if (!opres)
			{
				Quest2Logger.Write(opres.ToString());
				return -1;
			}
			// After a successful write, ForceTimeout is called on eventRequestThread.
			LogicServerContext.eventRequestThread.ForceTimeout();
			return 0;
		}

		/// <summary>
		/// Builds a new User from the incoming record and adds it through the model, not through
		/// idp. It writes the new ID back into QuestUserID, then runs the change path on the new
		/// user for security groups only. The result of that second step is ignored, so the method
		/// returns 0 once the add succeeds.
		/// </summary>
		private int TreatUser_Hired(LanviToUser lanviToUser)
		{
			User iCloneUser = new User();
			iCloneUser.Model = LogicServerContext.model;
            iCloneUser.MiddleName = lanviToUser.MiddleName;
            iCloneUser.UserNumber = lanviToUser.TableID.ToString();
			iCloneUser.LastName = lanviToUser.LastName;
			iCloneUser.FirstName = lanviToUser.FirstName;
			iCloneUser.WID = lanviToUser.WID;
			iCloneUser.UserLanviToStatus = lanviToUser.Status;
			iCloneUser.WorkTypeID = lanviToUser.WorkerType;
			iCloneUser.CompanyID = lanviToUser.CompanyID;
            iCloneUser.UserNumber = lanviToUser.TableID.ToString();
			iCloneUser.DateChange = new DateTime(lanviToUser.ChangeDateTicks);
			// Unlike the change path, an empty Post or OrgUnit leaves the id at the new User's
			// default instead of setting it to -1.
			if (lanviToUser.Post.Length > 0)
			{
				iCloneUser.PostId = GetEntityID(lanviToUser.Post, typeof(Post));
				if (iCloneUser.PostId < 0)
					return -1;
			}
			if (lanviToUser.OrgUnit.Length > 0)
			{
				iCloneUser.DepartmentId = GetEntityID(lanviToUser.OrgUnit, typeof(Department));
				if (iCloneUser.DepartmentId < 0)
					return -1;
			}
			OperationResult opres = LogicServerContext.model.AddDatabaseObject(iCloneUser);
			if (!opres)
			{
				Quest2Logger.Write(opres.ToString());
				return -1;
			}
			lanviToUser.QuestUserID = iCloneUser.ID;
			TreatUser_ChangeFields(lanviToUser, iCloneUser, false, false, false, false, false, false, false, true);

			return 0;
		}

		/// <summary>
		/// Finds the object of entity_type whose Name equals entity_name exactly, using a linear
		/// search. If none is found, it creates one, adds it to the model and returns its new ID;
		/// for example, an unknown post "Engineer" becomes a new Post named "Engineer". It returns
		/// -1 if the type has no list or the add fails.
		/// </summary>
		private int GetEntityID(string entity_name, Type entity_type)
		{
			DatabaseObjectList list = LogicServerContext.model.GetDatabaseObjectList(entity_type);
			if (list == null)
				return -1;
			DatabaseObjectWithName obj = null;
			bool found = false;
			foreach (DatabaseObject iObj in list)
			{
				obj = iObj as DatabaseObjectWithName;
				if (obj != null)
					if (obj.Name == entity_name)
					{
						found = true;
						break;
					}
			}
			if (!found)
			{
				obj = Activator.CreateInstance(entity_type) as DatabaseObjectWithName;
				obj.Model = LogicServerContext.model;
				obj.Name = entity_name;
				OperationResult opres = LogicServerContext.model.AddDatabaseObject(obj);
				if (!opres)
				{
					Quest2Logger.Write(opres.ToString());
					return -1;
				}
			}
			return obj.ID;
		}

		/// <summary>
		/// Journals a LoadTables order for access point acpID as a Service event and, if that
		/// succeeds, sends the order through dmMediator. The result is -1 when the licence is
		/// disabled, the write fails, the mediator is shut down, or the send fails.
		/// </summary>
		public int LoadDataToAccessPoint(int acpID)
		{
			try
			{
				if (!LogicServerContext.Licence.IsIntegration_LanviTo_Accessible())
					return -1;
				Order order = new Order();
				order.ItemID = acpID;
				order.ExtSystemTypeID = 1;
				// Because NeedSaveInJournal is set to true here, the journaling block below always
				// runs.
				order.NeedSaveInJournal = true;
				order.CommandType = Order.en_Type.LoadTables;
				order.EntityType = Event.en_EntityType.AccessPoint;
				order.HostName = System.Net.Dns.GetHostName();

				OperationResult res = new OperationResult(true);
				//поля для логгирования
				if (order.NeedSaveInJournal)
				{
					Event justSendEvent = new Event(EventTypeEnum.Service, SubEventTypeEnum.Common, LogicServerContext.model);
					justSendEvent.OperatorId = order.OperatorID;
					justSendEvent.ExtSystemTypeID = order.ExtSystemTypeID;
					justSendEvent.OrderType = order.CommandType;
					justSendEvent.EntityType = order.EntityType;
					justSendEvent.HostName = order.HostName;
					justSendEvent.SetEntityID(justSendEvent.EntityType, order.ItemID);

					res = LogicServerContext.idp.AddDatabaseObject(justSendEvent);
				}
				if (!res)
					return -1;
				// When the mediator is shut down, the result is DemoModeShutdown for a demo
				// licence and NoValidSync otherwise, and the failure is logged before -1 is
				// returned.
				if (LogicServerContext.dmMediator.IsShutDown())
				{
					if (LogicServerContext.Licence.LicenceType == LicenceDescrition.en_Type.Demo)
						res = new OperationResult(OperationResultType.DemoModeShutdown);
					else
						res = new OperationResult(OperationResultType.NoValidSync);
				}
				else
					res = LogicServerContext.dmMediator.SendCommand(order);
				if (!res)
				{
					Quest2Logger.Write(res);
					return -1;
				}
			}
			catch
			{
				return -1;
			}
			return 0;
		}
		#endregion
	}
}

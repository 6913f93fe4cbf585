using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.WorkStation;
using Xunit;

/// <summary>
/// Access rights, schedules, anti-passback groups, security policies, roles and operators, each made through its
/// screen and editor as the user does it and read back from the logic server.
/// </summary>
[Collection("WorkStation")]
public class AccessTests : ScreenTests
{
	public AccessTests(WorkStationFixture ws) : base(ws)
	{
	}

	[Fact]
	public void AccessRightWithTwoDoorsAndAScheduleIsGivenToAUser()
	{
		Press("ViewControl_AccessRight", "buttonAdd_Click");
		Editor_AccessRight editor = ws.WaitForm<Editor_AccessRight>();
		Set(editor, "textBoxName", "Doors " + tag);
		Tool(editor, "toolBarLinks", "toolBarButtonAdd");
		Editor_AccessRight_AddLink add = ws.WaitForm<Editor_AccessRight_AddLink>();
		// OK waits for a door; a click on the "Выбрать" box of doors 1.1 and 1.2 (with the first schedule) ticks each,
		// and door 1.2 takes the second schedule from the list of its "Расписание" cell
		Schedule nights = Named<Schedule>("Nights");
		Until(() => ws.Ui(() => !WorkStationFixture.Control(add, "buttonOK").Enabled));
		ws.Ui(() =>
		{
			DataGridView rows = (DataGridView)add.gridControlAccessPointAndSchedule.Controls[0];
			for (int h = 0; h < rows.RowCount; h++)
			{
				int door = ((Link_ScheduleAndItem)((GridView)add.gridControlAccessPointAndSchedule.MainView).GetRow(h)).ItemID;
				if (door is 2 or 3)
					ClickCell(rows, 0, h);
				if (door == 3)
					Pick(rows, 2, h, nights.Name);
			}
		});
		Ok(add);
		Until(() => ws.Ui(() => editor.gridViewLinks.RowCount == 2));
		Ok(editor);
		AccessRight right = Named<AccessRight>("Doors " + tag);
		Assert.Equal(new[] { "2:1", "3:" + nights.Id }, Server<Link_ScheduleAndItem>().Where(l => l.AccessRightID == right.Id)
			.Select(l => l.ItemID + ":" + l.ScheduleID).OrderBy(s => s));

		// the doors' tables, loaded from the event screen, are then to be loaded ("Таблицы") where a change of rights
		// changes them: the door removed from the right, the door that the right, given to user 1, adds to his
		BaseControl_ItemsList events = Screen("ViewControl_Event");
		GridView doors = (GridView)Field(events, "gridViewAP_Quest");
		string Tables(int id) => ws.Ui(() => Enumerable.Range(0, doors.RowCount).Select(h => doors.GetRow(h) as AccessPointBase).First(ap => ap?.Id == id).NeedLoadState);
		string need = CommonLibraryContext.lsResourse.NeedLoadState_Need;
		DoorConnected();
		// the logic server's model takes the new right in at its next event poll (every second), before a user changes it
		Thread.Sleep(3000);
		Until(() => ws.Ui(() => Select(doors, ap => ap.Id is 2 or 3)));
		Tool(events, "toolBarAP_Quest", "toolBarButton_Update");
		Until(() => Tables(2) == "" && Tables(3) == "", 60);
		AccessRight fewer = (AccessRight)InModel<AccessRight>(right.Id).Clone();
		ws.Ui(() =>
		{
			fewer.Link_ScheduleAndItemList.Remove(fewer.Link_ScheduleAndItemList.Cast<Link_ScheduleAndItem>().Single(l => l.ItemID == 2));
			Assert.True((bool)WSContext.wsModel.controller.Change(fewer));
		});
		Until(() => Tables(2) == need);
		Assert.Equal("", Tables(3));

		Press("ViewControl_User", "buttonChange_Click", u => u.Id == 1);
		Editor_User user = ws.WaitForm<Editor_User>();
		Tool(user, "toolBarAccessRights", "toolBarButton_AddAccessRight");
		Editor_User_AddAccessRightLinks free = ws.WaitForm<Editor_User_AddAccessRightLinks>();
		ws.Ui(() => Select(free.gridViewFreeAR, r => r.Id == right.Id));
		Ok(free);
		Ok(user);
		// the user's group of rights: GroupId the user, EntityId the right
		Server<Link_AccessRightAndUser>(l => l.GroupId == 1 && l.EntityId == right.Id);
		Until(() => Tables(3) == need);

		// taken from the user again, the right is named in the journal as removed
		int last = LastEvent();
		Press("ViewControl_User", "buttonChange_Click", u => u.Id == 1);
		user = ws.WaitForm<Editor_User>();
		Until(() => ws.Ui(() => Select((GridView)Field(user, "gridViewAccessRights"), l => ((Link_AccessRightAndUser)l).EntityId == right.Id)));
		Tool(user, "toolBarAccessRights", "toolBarButton_RemoveAccessRight");
		Ok(user);
		string removed = CommonLibraryContext.resEvent.Difference_RemovedAccessRight(right.Name);
		Wait(() => EventsAfter(last).FirstOrDefault(e => e.UserId == 1 && e.EventType == EventTypeEnum.OperatorActionChange && (e.Description ?? "").Contains(removed)));
	}

	[Fact]
	public void ScheduleKeepsItsTimeIntervals()
	{
		Press("ViewControl_Schedule", "buttonAdd_Click");
		Editor_Schedule editor = ws.WaitForm<Editor_Schedule>();
		Set(editor, "textBoxName", "Shifts " + tag);
		Tool(editor, "toolBarTimeZones", "toolBarButtonAdd");
		TimeZoneQuest tz = Wait(() => ws.Ui(() => editor.gridViewTimeZones.GetRow(1) as TimeZoneQuest));
		ws.Ui(() =>
		{
			tz.Monday = tz.Tuesday = tz.Wednesday = tz.Thursday = tz.Friday = false;
			tz.Saturday = true;
			tz.DateTimeBegin = DateTime.Today.AddHours(9);
			tz.DateTimeEnd = DateTime.Today.AddHours(13.5);
		});
		Ok(editor);

		Schedule schedule = Named<Schedule>("Shifts " + tag);
		Assert.Equal(new[] { "True False 08:00-17:00", "False True 09:00-13:30" }, schedule.timeZoneList.Cast<TimeZoneQuest>()
			.Select(t => t.Friday + " " + t.Saturday + " " + t.DateTimeBegin.ToString("HH:mm") + "-" + t.DateTimeEnd.ToString("HH:mm")));
	}

	[Fact]
	public void AntiPassbackGroupHoldsTwoDoorsAndIsRemoved()
	{
		// a door belongs to one group at most: the groups of earlier runs give theirs back
		ws.Ui(() =>
		{
			foreach (DatabaseObject g in WSContext.wsModel.GetDatabaseObjectList(typeof(AccessPointGroup_APB)).Cast<DatabaseObject>().ToArray())
				WSContext.wsModel.controller.Remove(g);
		});
		Until(() => ws.Ui(() => WSContext.wsModel.GetDatabaseObjectList(typeof(AccessPointGroup_APB)).Count) == 0);

		Press("ViewControl_AccessPointGroup_APB", "buttonAdd_Click");
		Editor_AccessPointGroup_APB editor = ws.WaitForm<Editor_AccessPointGroup_APB>();
		Set(editor, "textBoxName", "Turnstiles " + tag);
		Tool(editor, "toolBarAP", "toolBarButtonAdd");
		Editor_AccessPointGroup_APB_AddLinks add = ws.WaitForm<Editor_AccessPointGroup_APB_AddLinks>();
		ws.Ui(() => Select(add.gridViewFreeAP, ap => ap.Id == 2 || ap.Id == 3));
		Ok(add);
		Until(() => ws.Ui(() => editor.gridViewAP.RowCount == 2));
		Ok(editor);

		AccessPointGroup_APB group = Named<AccessPointGroup_APB>("Turnstiles " + tag);
		Assert.Equal(new[] { 2, 3 }, Server<Link_AccessPointAndAccessPointGroup_APB>().Where(l => l.GroupId == group.Id)
			.Select(l => l.EntityId).OrderBy(i => i));

		// removed from its screen (the add-links dialog, closed, no longer listens to the model): the event poll goes on
		// and brings the removal's journal event
		BaseControl_ItemsList screen = Press("ViewControl_AccessPointGroup_APB", "buttonRemove_Click", g => g.Id == group.Id);
		Yes();
		Until(() => ws.Ui(() => screen.gridItemView.RowCount == 0));
		Wait(() => ws.Ui(() => WSContext.wsModel.GetDatabaseObjectList(typeof(Event)).Cast<Event>()
			.FirstOrDefault(e => e.GetObjectOperation == ObjectOperation.Remove && e.AccessPointGroup_APBId == group.Id)));
	}

	[Fact]
	public void SecurityPolicyIsLinkedToARole()
	{
		Role guards = new Role();
		guards.Name = "Guards " + tag;
		guards.Model = WSContext.wsModel;
		Assert.True(ws.Ui(() => (bool)WSContext.wsModel.controller.Add(guards)));
		InModel<Role>(guards.Id);

		// policy 9: the "Access schedules" screen, under policy 102 of the "Access" group
		Press("ViewControl_SecurityPolicy", "buttonChange_Click", c =>
		{
			DevExpress.XtraTreeList.TreeList tree = (DevExpress.XtraTreeList.TreeList)WorkStationFixture.Control(c, "treeListPolicies");
			tree.Selection.Clear();
			tree.Selection.Add(tree.FindNodeByKeyID(9));
		});
		Editor_SecurityPolicy editor = ws.WaitForm<Editor_SecurityPolicy>();
		ws.Ui(() => ((Role)WSContext.wsModel.GetDatabaseObjectByID(typeof(Role), guards.Id)).Check = true);
		Ok(editor);

		Until(() => Server<Link_SecurityPolicyAndRole>().Count(l => l.RoleID == guards.Id && (l.SecurityPolicyID == 9 || l.SecurityPolicyID == 102)) == 2);
	}

	[Fact]
	public void RoleIsMadeWithThePoliciesOfAGroup()
	{
		Press("ViewControl_Role", "buttonAdd_Click");
		Editor_Role editor = ws.WaitForm<Editor_Role>();
		Set(editor, "textBoxName", "Access keepers " + tag);
		// a click on the check box of the "Access" group (policy 102) ticks it with its three screens (8, 9, 10)
		ws.Ui(() =>
		{
			DataGridView rows = (DataGridView)editor.treeList.Controls[0];
			Rectangle cell = rows.GetCellDisplayRectangle(0, ((IList)Field(rows, "NodeRows")).IndexOf(editor.treeList.FindNodeByKeyID(102)), false);
			MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 24, cell.Y + cell.Height / 2, 0);
			typeof(Control).GetMethod("OnMouseDown", Any).Invoke(rows, new object[] { click });
			typeof(Control).GetMethod("OnMouseUp", Any).Invoke(rows, new object[] { click });
		});
		Ok(editor);

		Role role = Named<Role>("Access keepers " + tag);
		Assert.Equal(new[] { 8, 9, 10, 102 }, Server<Link_SecurityPolicyAndRole>().Where(l => l.RoleID == role.Id)
			.Select(l => l.SecurityPolicyID).OrderBy(i => i));
	}

	[Fact]
	public void OperatorIsRefusedATakenLogin()
	{
		Press("ViewControl_Operator", "buttonAdd_Click");
		Editor_Operator editor = ws.WaitForm<Editor_Operator>();
		Set(editor, "textBoxLogin", "admin");
		Set(editor, "textBoxPassword", "secret");
		Set(editor, "textBoxPasswordConfirm", "secret");
		ws.Ui(() => editor.comboBoxRole.SelectedItem = WSContext.wsModel.GetDatabaseObjectByID(typeof(Role), 1));
		Ok(editor, false);
		Form warning = Wait(() => ws.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm")));
		Assert.Contains("admin", ws.Ui(() => (string)warning.GetType().GetField("msgbox_text", Any).GetValue(warning)));
		ws.Ui(() => warning.Close());
		Assert.True(ws.Ui(() => editor.Visible));

		Set(editor, "textBoxLogin", "guard" + tag);
		Ok(editor);
		Operator op = Server<Operator>(o => o.Login == "guard" + tag);
		Assert.Equal(1, op.RoleID);
		Assert.Single(Server<Operator>(), o => o.Login == "admin");
	}
}

using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.WorkStation;
using Xunit;

/// <summary>
/// Access rights, schedules, anti-passback groups, security policies, roles and operators, each made through its
/// screen and editor as the user does it and read back from the logic server.
/// </summary>
[Collection("WorkStation")]
public class AccessTests
{
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
	readonly WorkStationFixture ws;
	readonly string tag = (DateTime.Now.Ticks / 10000 % 1000000).ToString();

	static System.Collections.Generic.List<DateTime> ticks;
	public AccessTests(WorkStationFixture ws)
	{
		this.ws = ws;
		if (ticks == null) { ticks = new System.Collections.Generic.List<DateTime>(); ws.Ui(() => { System.Windows.Forms.Timer t = new System.Windows.Forms.Timer(); t.Interval = 200; t.Tick += delegate { lock (ticks) ticks.Add(DateTime.Now); }; t.Start(); }); }
	}

	/// <summary>Opens the screen from the navigation bar, selects its rows and presses its button (buttonAdd_Click, buttonChange_Click).</summary>
	void Press(string screen, string button, Action<BaseControl_ItemsList> select = null)
	{
		ws.Ui(() => ws.Main.ActivateViewControlByExecuterName(screen));
		BaseControl_ItemsList c = ws.Ui(() => (BaseControl_ItemsList)WorkStationFixture.Control(ws.Main, screen));
		if (select != null)
			ws.Ui(() => select(c));
		ws.UiAsync(() => c.GetType().GetMethod(button, Any).Invoke(c, new object[] { null, EventArgs.Empty }));
	}

	static void Select(GridView view, Func<DatabaseObject, bool> select)
	{
		view.ClearSelection();
		for (int h = 0; h < view.RowCount; h++)
			if (select((DatabaseObject)view.GetRow(h)))
			{
				view.FocusedRowHandle = h;
				view.SelectRow(h);
			}
	}

	/// <summary>Clicks a button of an editor's tool bar (which may open a dialog).</summary>
	void Tool(Form f, string bar, string button)
	{
		ws.UiAsync(() => typeof(ToolBar).GetMethod("OnButtonClick", Any).Invoke(WorkStationFixture.Control(f, bar),
			new object[] { new ToolBarButtonClickEventArgs((ToolBarButton)f.GetType().GetField(button, Any).GetValue(f)) }));
	}

	void Ok(Form f)
	{
		Button ok = (Button)WorkStationFixture.Control(f, "buttonOK");
		Until(() => ws.Ui(() => ok.Enabled));
		ws.UiAsync(() => ok.PerformClick());
	}

	void Set(Form f, string name, string text)
	{
		ws.Ui(() => WorkStationFixture.Control(f, name).Text = text);
	}

	void Until(Func<bool> f)
	{
		Wait(() => f() ? "" : null);
	}

	T Wait<T>(Func<T> f) where T : class
	{
		DateTime st = DateTime.Now;
		for (DateTime end = DateTime.Now.AddSeconds(20); DateTime.Now < end; Thread.Sleep(200))
		{
			T t = f();
			if (t != null)
				return t;
		}
		string tk; lock (ticks) tk = " ticks since start " + ticks.Count(x => x > st) + " last " + ticks.LastOrDefault().ToString("HH:mm:ss.fff") + " now " + DateTime.Now.ToString("HH:mm:ss.fff");
		throw new TimeoutException(tk + " open: " + string.Join(", ", ws.Ui(() => Application.OpenForms.Cast<Form>().Where(x => x.Visible).Select(x => x.Text).ToArray())));
	}

	static T[] Server<T>()
	{
		DatabaseObjectList list;
		Assert.True((bool)WSContext.LSforWS.GetDatabaseObjectList(typeof(T), out list));
		return list.Cast<T>().ToArray();
	}

	T Named<T>(string name) where T : DatabaseObjectWithName
	{
		return Wait(() => Server<T>().FirstOrDefault(o => o.Name == name));
	}

	/// <summary>Waits for the workstation's model to hold the object (the event poll brings it).</summary>
	void InModel(Type type, int id)
	{
		Until(() => ws.Ui(() => WSContext.wsModel.GetDatabaseObjectByID(type, id) != null));
	}

	[Fact]
	public void AccessRightWithTwoDoorsAndAScheduleIsGivenToAUser()
	{
		Press("ViewControl_AccessRight", "buttonAdd_Click");
		Editor_AccessRight editor = ws.WaitForm<Editor_AccessRight>();
		Set(editor, "textBoxName", "Doors " + tag);
		Tool(editor, "toolBarLinks", "toolBarButtonAdd");
		Editor_AccessRight_AddLink add = ws.WaitForm<Editor_AccessRight_AddLink>();
		ws.Ui(() =>
		{
			foreach (Link_ScheduleAndItem link in (DatabaseObjectList)add.gridControlAccessPointAndSchedule.DataSource)
				if (link.ItemID == 2 || link.ItemID == 3)
				{
					link.Checked = true;
					link.MySchedule = (Schedule)WSContext.wsModel.GetDatabaseObjectByID(typeof(Schedule), 1);
				}
		});
		Ok(add);
		Until(() => ws.Ui(() => editor.gridViewLinks.RowCount == 2));
		DateTime clicked = DateTime.MinValue, dlgEnd = DateTime.MinValue;
		ws.Ui(() => { WorkStationFixture.Control(editor, "buttonOK").Click += delegate { clicked = DateTime.Now; }; editor.VisibleChanged += delegate { dlgEnd = DateTime.Now; }; });
		DateTime okAt = DateTime.Now;
		Ok(editor);
		AccessRight right;
		try { right = Named<AccessRight>("Doors " + tag); }
		catch (Exception e) { throw new Exception("ok at " + okAt.ToString("HH:mm:ss.fff") + " clicked " + clicked.ToString("HH:mm:ss.fff") + " closed " + dlgEnd.ToString("HH:mm:ss.fff") + " dr " + editor.DialogResult + " " + e.Message); }
		Assert.Equal(new[] { "2:1", "3:1" }, Server<Link_ScheduleAndItem>().Where(l => l.AccessRightID == right.Id)
			.Select(l => l.ItemID + ":" + l.ScheduleID).OrderBy(s => s));

		InModel(typeof(AccessRight), right.Id);
		Press("ViewControl_User", "buttonChange_Click", c => Select(c.gridItemView, u => u.Id == 1));
		Editor_User user = ws.WaitForm<Editor_User>();
		Tool(user, "toolBarAccessRights", "toolBarButton_AddAccessRight");
		Editor_User_AddAccessRightLinks free = ws.WaitForm<Editor_User_AddAccessRightLinks>();
		ws.Ui(() => Select(free.gridViewFreeAR, r => r.Id == right.Id));
		Ok(free);
		Until(() => !ws.Ui(() => free.Visible));
		Ok(user);
		// the user's group of rights: GroupId the user, EntityId the right
		Wait(() => Server<Link_AccessRightAndUser>().FirstOrDefault(l => l.GroupId == 1 && l.EntityId == right.Id));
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
	public void AntiPassbackGroupHoldsTwoDoors()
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
	}

	[Fact]
	public void SecurityPolicyIsLinkedToARole()
	{
		Role guards = new Role();
		guards.Name = "Guards " + tag;
		guards.Model = WSContext.wsModel;
		Assert.True(ws.Ui(() => (bool)WSContext.wsModel.controller.Add(guards)));
		InModel(typeof(Role), guards.Id);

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
		// the "Access" group (policy 102) is checked with its three screens (8, 9, 10)
		ws.Ui(() => typeof(Editor_Role).GetMethod("SetCheckedNode", Any).Invoke(editor, new object[] { editor.treeList.FindNodeByKeyID(102) }));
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
		Ok(editor);
		Form warning = Wait(() => ws.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm")));
		Assert.Contains("admin", ws.Ui(() => (string)warning.GetType().GetField("msgbox_text", Any).GetValue(warning)));
		ws.Ui(() => warning.Close());
		Assert.True(ws.Ui(() => editor.Visible));

		Set(editor, "textBoxLogin", "guard" + tag);
		Ok(editor);
		Operator op = Wait(() => Server<Operator>().FirstOrDefault(o => o.Login == "guard" + tag));
		Assert.Equal(1, op.RoleID);
		Assert.Single(Server<Operator>().Where(o => o.Login == "admin"));
	}
}

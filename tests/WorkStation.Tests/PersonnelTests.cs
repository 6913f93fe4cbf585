using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Daldenor.Quest2.QuestExtLanvito;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.WorkStation;
using Xunit;

/// <summary>
/// Employees, the HR lists, departments, posts, firms, cars, keys and badges, each made through its screen and editor
/// as the user does it and read back from the logic server.
/// </summary>
[Collection("WorkStation")]
public class PersonnelTests : ScreenTests
{
	public PersonnelTests(WorkStationFixture ws) : base(ws)
	{
	}

	/// <summary>An employee written to the logic server elsewhere, once the workstation's model holds him.</summary>
	User AddUser(string lastName, Action<User> set = null)
	{
		User user = new User();
		user.LastName = lastName;
		user.FirstName = "Anna";
		if (set != null)
			set(user);
		user.PrepareForSendToBD(ObjectOperation.Add, 1, -1);
		int id;
		Assert.True((bool)WSContext.LSforWS.AddDatabaseObject(user, out id));
		return InModel<User>(id);
	}

	[Fact]
	public void EmployeeIsAddedChangedAndDeleted()
	{
		Press("ViewControl_User", "buttonAdd_Click");
		Editor_User editor = ws.WaitForm<Editor_User>();
		Set(editor, "textBoxLastName", "Petrov" + tag);
		Set(editor, "textBoxFirstName", "Petr");
		Set(editor, "textBoxUserNumber", "N" + tag);
		Set(editor, "textBoxPhoneWork", "+7 (495) 123-45-67");
		Ok(editor);
		User user = Server<User>(u => u.LastName == "Petrov" + tag);
		Assert.Equal("Petr N" + tag + " +7 (495) 123-45-67", user.FirstName + " " + user.UserNumber + " " + user.PnoneNumberWork);

		InModel<User>(user.Id);
		Press("ViewControl_User", "buttonChange_Click", u => u.Id == user.Id);
		editor = ws.WaitForm<Editor_User>();
		Set(editor, "textBoxMiddleName", "Petrovich");
		Set(editor, "textBoxPassportNumber", "123456");
		Ok(editor);
		user = Server<User>(u => u.Id == user.Id && u.MiddleName == "Petrovich");
		Assert.Equal("Petrov" + tag + " 123456", user.LastName + " " + user.PassportNumber);

		Wait(() => ws.Ui(() => ((User)WSContext.wsModel.GetDatabaseObjectByID(typeof(User), user.Id)).MiddleName == "Petrovich" ? "" : null));
		Press("ViewControl_User", "buttonRemove_Click", u => u.Id == user.Id);
		Yes();
		Until(() => !Server<User>().Any(u => u.Id == user.Id));
	}

	[Fact]
	public void TransferredOutListShowsOnlyItsStatus()
	{
		User gone = AddUser("Gone" + tag, u => u.UserLanviToStatus = LanviToUserStatus.TransferOut);
		User hired = AddUser("Hired" + tag, u => u.UserLanviToStatus = LanviToUserStatus.Hired);
		BaseControl_ItemsList screen = Press("ViewControl_User_TransferOut", "buttonRefresh_Click");
		User[] shown = Wait(() => ws.Ui(() =>
		{
			User[] rows = Enumerable.Range(0, screen.gridItemView.RowCount).Select(h => (User)screen.gridItemView.GetRow(h)).ToArray();
			return rows.Any(u => u.Id == gone.Id) ? rows : null;
		}));
		Assert.DoesNotContain(shown, u => u.Id == hired.Id);
		Assert.All(shown, u => Assert.Equal(LanviToUserStatus.TransferOut, u.UserLanviToStatus));
	}

	[Fact]
	public void DepartmentIsAddedUnderAParentAndRemoved()
	{
		Press("ViewControl_Department", "buttonAdd_Click");
		Editor_Department editor = ws.WaitForm<Editor_Department>();
		Set(editor, "textBoxName", "Head office " + tag);
		Ok(editor);
		Department parent = Named<Department>("Head office " + tag);
		InModel<Department>(parent.Id);

		Press("ViewControl_Department", "buttonAdd_Click");
		editor = ws.WaitForm<Editor_Department>();
		Set(editor, "textBoxName", "Sales " + tag);
		ws.Ui(() => editor.questPopupControlTreeListParentDepartmentName.EditValue = WSContext.wsModel.GetDatabaseObjectByID(typeof(Department), parent.Id));
		Ok(editor);
		Department child = Named<Department>("Sales " + tag);
		Assert.Equal(parent.Id, child.ParentDepartmentId);

		InModel<Department>(child.Id);
		BaseControl_ItemsList screen = Screen("ViewControl_Department");
		ws.Ui(() =>
		{
			DevExpress.XtraTreeList.TreeList tree = (DevExpress.XtraTreeList.TreeList)WorkStationFixture.Control(screen, "treeListDepartment");
			tree.Selection.Clear();
			tree.Selection.Add(tree.FindNodeByKeyID(child.Id));
		});
		Click(screen, "buttonRemove_Click");
		Yes();
		Until(() => !Server<Department>().Any(d => d.Id == child.Id));
		Assert.Contains(Server<Department>(), d => d.Id == parent.Id);
	}

	[Fact]
	public void PostIsAdded()
	{
		Press("ViewControl_Post", "buttonAdd_Click");
		PostEditor editor = ws.WaitForm<PostEditor>();
		Set(editor, "textBoxName", "Инженер " + tag);
		Set(editor, "textBoxNameEng", "Engineer");
		Ok(editor);
		Assert.Equal("Engineer", Named<Post>("Инженер " + tag).NameEng);
	}

	[Fact]
	public void CarIsLinkedToAUser()
	{
		User driver = AddUser("Driver" + tag);
		Press("ViewControl_Car", "buttonAdd_Click");
		Editor_Car editor = ws.WaitForm<Editor_Car>();
		Set(editor, "textBoxNumber", "A" + tag);
		Set(editor, "textBoxModel", "Volvo");
		Set(editor, "textBoxColor", "red");
		Ok(editor);
		Car car = Server<Car>(c => c.Number == "A" + tag);
		Assert.Equal("Volvo red -1", car.CarModel + " " + car.Color + " " + car.UserID);

		InModel<Car>(car.Id);
		Press("ViewControl_User", "buttonChange_Click", u => u.Id == driver.Id);
		Editor_User user = ws.WaitForm<Editor_User>();
		Tool(user, "toolBarCars", "toolBarCarsButtonAdd");
		Editor_CarToUser free = ws.WaitForm<Editor_CarToUser>();
		ws.Ui(() => Select(free.gridViewFreeCars, c => c.Id == car.Id));
		Ok(free);
		Wait(() => ws.Ui(() => ((GridView)user.gridControlCars.MainView).RowCount == 1 ? user : null));
		Ok(user);
		Server<Car>(c => c.Id == car.Id && c.UserID == driver.Id);
	}

	[Fact]
	public void KeyIsAssignedToAUser()
	{
		User owner = AddUser("Owner" + tag);
		string code = "77/" + (int.Parse(tag) % 60000);
		Press("ViewControl_Key", "buttonAdd_Click");
		Editor_Key editor = ws.WaitForm<Editor_Key>();
		ws.Ui(() => editor.comboBoxKeyType.SelectedItem = editor.comboBoxKeyType.Items.Cast<KeyType>().First(t => t.Id == 2));
		Set(editor, "textBoxKeyCode", code);
		Ok(editor);
		Key key = Server<Key>(k => k.KeyCode == code);
		Assert.Equal("2 -1", key.KeyTypeID + " " + key.UserID);

		InModel<Key>(key.Id);
		Press("ViewControl_User", "buttonChange_Click", u => u.Id == owner.Id);
		Editor_User user = ws.WaitForm<Editor_User>();
		Tool(user, "toolBarKey", "toolBarButtonAdd");
		Editor_KeyToUser free = ws.WaitForm<Editor_KeyToUser>();
		ws.Ui(() => Select(free.gridViewFreeKeys, k => k.Id == key.Id));
		Ok(free);
		Wait(() => ws.Ui(() => ((GridView)user.gridControlKey.MainView).RowCount == 1 ? user : null));
		Ok(user);
		Server<Key>(k => k.Id == key.Id && k.UserID == owner.Id);
	}

	[Fact]
	public void BadgeLayoutIsPrintedForTwoUsers()
	{
		Press("ViewControl_Badge", "buttonAdd_Click");
		Ok(ws.WaitForm<Ask_Badge>());
		Editor_Badge editor = ws.WaitForm<Editor_Badge>();
		Set(editor, "textBoxName", "Staff " + tag);
		int fields = ws.Ui(() =>
		{
			CheckedListBox list = (CheckedListBox)WorkStationFixture.Control(editor, "checkedListBoxFields");
			for (int i = 0; i < list.Items.Count; i++)
				list.SetItemChecked(i, true);
			return list.Items.Count;
		});
		Ok(editor);
		Badge badge = Named<Badge>("Staff " + tag);
		badge.Parameters_XML = badge.Parameters_XML;
		Assert.Equal(1, badge.Type);
		Assert.Equal("86x54 " + fields, badge.badgeData.Width + "x" + badge.badgeData.Height + " " + badge.badgeData.Fields.Cast<BadgeField>().Count(f => f.InUse));

		InModel<Badge>(badge.Id);
		int[] users = { AddUser("Smith" + tag, u => u.BadgeId = badge.Id).Id, AddUser("Jones" + tag, u => u.BadgeId = badge.Id).Id };
		Press("ViewControl_User", "buttonPrint_Click", u => users.Contains(u.Id));
		Form preview = Wait(() => ws.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Controls.OfType<DevExpress.XtraPrinting.Control.PrintControl>().Any())));
		PrintingSystem ps = ws.Ui(() => preview.Controls.OfType<DevExpress.XtraPrinting.Control.PrintControl>().First().PrintingSystem);
		ws.Ui(() =>
		{
			// one page, a picture for each badge, drawn from the two users' data
			Assert.Single((Image[])typeof(PrintingSystem).GetMethod("RenderPages", Any).Invoke(ps, null));
			Assert.Equal(2, ((IList)typeof(PrintingSystem).GetField("Bricks", Any).GetValue(ps)).Cast<object>().Count(b => b.GetType().GetField("Image").GetValue(b) != null));
			object printed = ps.Links.Cast<PrintableComponentLink>().Last().Component;
			Assert.Equal(new[] { "Jones" + tag, "Smith" + tag }, ((ArrayList)printed.GetType().GetField("badges", Any).GetValue(printed)).Cast<Badge>()
				.Select(b => b.badgeData.Fields.Cast<BadgeField>().First(f => f.FieldName == "LastName").Value as string).OrderBy(s => s));
			preview.Close();
		});
	}

	/// <summary>Every screen of the navigation bar opens at once, again and again: its tool bar is laid out a few times, not without end.</summary>
	[Fact]
	public void EveryScreenOpensAtOnceAgainAndAgain()
	{
		string[] screens = WSContext.taskConfig.TaskGroupList.Cast<TaskGroup>().SelectMany(g => g.TaskList.Cast<Task>()).Select(t => t.ExecutorName).ToArray();
		for (int round = 0; round < 2; round++)
			foreach (string name in screens)
			{
				int resized = 0;
				EventHandler count = delegate { resized++; };
				ToolBar bar = ws.Ui(() => (ToolBar)Field(WorkStationFixture.Control(ws.Main, name), "toolBar"));
				ws.Ui(() =>
				{
					bar.Resize += count;
					ws.Main.ActivateViewControlByExecuterName(name);
				});
				ws.WakeUp();
				System.Threading.Thread.Sleep(200);
				ws.Ui(() => bar.Resize -= count);
				Assert.True(resized < 10, name + " laid its tool bar out " + resized + " times");
			}
	}
}

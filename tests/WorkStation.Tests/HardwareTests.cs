using System;
using System.Collections;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;
using Pribeza.Quest2.WorkStation;
using Xunit;

/// <summary>
/// The hardware tree, the auto-configuration wizard, the door commands and manual events of the event screen and the
/// passage windows, against the device service's simulated line: port 1 holds controllers 1 and 2, the configuration
/// controller 1 (of device server 1) with access points 2 and 3.
/// </summary>
[Collection("WorkStation")]
public class HardwareTests : ScreenTests
{
	public HardwareTests(WorkStationFixture ws) : base(ws)
	{
	}

	/// <summary>Focuses the node of the element in the hardware tree (once the tree shows it).</summary>
	TreeListNode Focus(BaseControl_ItemsList screen, DatabaseObject element)
	{
		TreeList tree = (TreeList)Field(screen, "treeListConfig");
		return Wait(() => ws.Ui(() =>
		{
			ConfigElement e = WSContext.wsModel.GetDatabaseObjectList(typeof(ConfigElement)).Cast<ConfigElement>()
				.FirstOrDefault(c => c.Element != null && c.Element.GetType() == element.GetType() && c.Element.Id == element.Id);
			TreeListNode node = e == null ? null : tree.FindNodeByKeyID(e.Id);
			if (node != null)
				tree.FocusedNode = node;
			return node;
		}));
	}

	/// <summary>Removes through the model what earlier runs added: access points, controllers, ports, device servers.</summary>
	void Clear(Func<DatabaseObject, bool> which)
	{
		Type[] types = { typeof(AccessPointQuest), typeof(Controller_Quest), typeof(Device_Quest), typeof(DeviceServer) };
		ws.Ui(() =>
		{
			foreach (Type t in types)
				foreach (DatabaseObject o in WSContext.wsModel.GetDatabaseObjectList(t).Cast<DatabaseObject>().Where(which).ToArray())
					Assert.True((bool)WSContext.wsModel.controller.Remove(o));
		});
		Until(() => !ws.Ui(() => types.Any(t => WSContext.wsModel.GetDatabaseObjectList(t).Cast<DatabaseObject>().Any(which))));
	}

	[Fact]
	public void ControllerAddedInTheTreeUnderANewDeviceServerGetsAnAccessPointForEachDoor()
	{
		// one device server a host: this one is on another (and the licence counts those)
		Clear(o => o is DeviceServer ? o.Id != 1 : o is Device ? ((Device)o).DeviceServerID != 1 : ((Item)o).DeviceID != 1);
		BaseControl_ItemsList tree = Screen("ViewControl_ConfigElement");
		Focus(tree, InModel<BusinessLogicalServer>(1));
		Click(tree, "buttonAdd_Click");
		Editor_DeviceServer dsEditor = ws.WaitForm<Editor_DeviceServer>();
		Set(dsEditor, "textBoxName", "Server " + tag);
		Set(dsEditor, "textBoxHost", "127.0.0.2");
		Set(dsEditor, "numericPort", 50199m);
		Ok(dsEditor);
		DeviceServer ds = Server<DeviceServer>(d => d.Name == "Server " + tag);
		Assert.Equal("127.0.0.2", ds.Detail.host);

		Focus(tree, InModel<DeviceServer>(ds.Id));
		Click(tree, "buttonAdd_Click");
		Ok(ws.WaitForm<Editor_DeviceQuest>());
		Device_Quest port = Server<Device_Quest>(d => d.DeviceServerID == ds.Id);

		Focus(tree, InModel<Device_Quest>(port.Id));
		Click(tree, "buttonAdd_Click");
		Editor_ControllerQuest editor = ws.WaitForm<Editor_ControllerQuest>();
		Set(editor, "textBoxName", "Controller " + tag);
		Set(editor, "comboBoxDoorCount", 1);
		Ok(editor);
		Controller_Quest controller = Server<Controller_Quest>(c => c.Name == "Controller " + tag);
		Assert.Equal(2, controller.DoorCount);

		AccessPointQuest[] doors = Wait(() => Server<AccessPointQuest>().Where(ap => ap.ParentID == controller.Id).OrderBy(ap => ap.DoorNumber).ToArray() is var d && d.Length == 2 ? d : null);
		Assert.Equal(new[] { "1 " + port.Id, "2 " + port.Id }, doors.Select(ap => ap.DoorNumber + " " + ap.DeviceID));
		foreach (AccessPointQuest door in doors)
			Focus(tree, door);
	}

	[Fact]
	public void WizardFindsBothControllersOfTheLineAndAddsTheNewOne()
	{
		// what an earlier run added goes: the configuration holds controller 1 alone
		Clear(o => o is Item && ((Item)o).DeviceID == 1 && o.Id > 3);
		BaseControl_ItemsList tree = Screen("ViewControl_ConfigElement");
		Focus(tree, InModel<DeviceServer>(1));
		Click(tree, "buttonAutoConfig_Click");
		WizardAutoConfigQuest wizard = ws.WaitForm<WizardAutoConfigQuest>();
		Click(wizard, "buttonNext_Click");
		Wait(() => ws.Ui(() => ((DevExpress.XtraGrid.GridControl)Field(wizard, "gridControlFindCOM")).DataSource), 60);
		Click(wizard, "buttonNext_Click");
		ArrayList found = Wait(() => ws.Ui(() => wizard.ItemsInfo), 90);
		// controller 2 is new; controller 1, of the configuration, was found too: it is not among the lost ones
		Assert.Equal(new[] { 2 }, ws.Ui(() => found.Cast<ControllerInfo>().Select(c => c.NumberInLine).ToArray()));
		Assert.Empty(ws.Ui(() => (ArrayList)Field(wizard, "controllersLost")));
		int last = LastEvent();
		Click(wizard, "buttonNext_Click");
		// the new controller gets two doors: "Две" from the list of its "Конфигурация" cell
		DataGridView counts = Wait(() => ws.Ui(() => wizard.gridControlSetDoorCount.Controls.OfType<DataGridView>().FirstOrDefault(g => g.Visible && g.RowCount == 1)));
		ws.Ui(() => Pick(counts, 3, 0, "Две"));
		Ok(wizard);

		Controller_Quest added = Server<Controller_Quest>(c => c.DeviceID == 1 && c.NumberInLine == 2);
		Assert.Equal(2, added.DoorCount);
		AccessPointQuest door = Server<AccessPointQuest>(ap => ap.ParentID == added.Id && ap.DoorNumber == 1);
		Server<AccessPointQuest>(ap => ap.ParentID == added.Id && ap.DoorNumber == 2);
		Assert.Equal("1: 0 0 1", door.DoorNumber + ": " + door.TimeWaitOpenDoor + " " + door.TimeWaitCloseDoor + " " + door.TimeControlImpulse);
		// the tree shows them without Refresh: the configuration's journal event reached the model
		Focus(tree, added);
		Focus(tree, door);

		// user 1's right gets the new door; the journal asks for the device server's restart, the event screen restarts it
		// and it takes the new controller with its keys: his key, then the door opening, is his Entrance there (reader 1)
		AccessRight right = (AccessRight)InModel<AccessRight>(1).Clone();
		ws.Ui(() =>
		{
			Link_ScheduleAndItem link = new Link_ScheduleAndItem(WSContext.wsModel);
			link.ItemID = door.Id;
			link.ScheduleID = 1;
			right.Link_ScheduleAndItemList.Add(link);
			Assert.True((bool)WSContext.wsModel.controller.Change(right));
		});
		// the logic server's model takes the change in at its next event poll (every second), as a user's restart comes later
		Thread.Sleep(3000);
		BaseControl_ItemsList screen = Screen("ViewControl_Event");
		Wait(() => EventsAfter(last).FirstOrDefault(e => e.SubEventType == SubEventTypeEnum.NeedRestartDS));
		last = LastEvent();
		Until(() => ws.Ui(() => Select((GridView)Field(screen, "gridViewDS"), ds => ds.Id == 1)));
		Tool(screen, "toolBar_DS", "toolBarButtonRestart");
		// the keys are written to the door with its readers off (a key shown then is not read): the key is shown until granted
		last = Wait(() =>
		{
			Sim("1 2 key 1 12/3456\n");
			Thread.Sleep(1000);
			return EventsAfter(last).FirstOrDefault(e => e.ItemId == door.Id && e.UserId == 1 && e.EventType == EventTypeEnum.AccessGranted);
		}).Id;
		Sim("1 2 open 1\n");
		Event ev = Wait(() => EventsAfter(last).FirstOrDefault(e => e.ItemId == door.Id && e.UserId == 1 && e.EventType != EventTypeEnum.AccessGranted));
		Assert.Equal("Entrance ByKey", ev.EventType + " " + ev.SubEventType);
	}

	[Fact]
	public void DoorOpenedFromTheEventScreenReachesTheControllerAndTheJournal()
	{
		BaseControl_ItemsList screen = Screen("ViewControl_Event");
		DoorConnected();
		int last = LastEvent();
		GridView doors = (GridView)Field(screen, "gridViewAP_Quest");
		Until(() => ws.Ui(() => Select(doors, ap => ap.Id == 2)));
		Tool(screen, "toolBarAP_Quest", "toolBarButton_OpenDoor");

		// the controller's "opened by command" record, shown in the screen's journal
		GridView journal = (GridView)Field(screen, "gridViewEvent");
		Wait(() => ws.Ui(() => Enumerable.Range(0, journal.RowCount).Select(h => journal.GetRow(h) as Event)
			.FirstOrDefault(e => e != null && e.Id > last && e.ItemId == 2 && e.EventType == EventTypeEnum.AccessGranted && e.SubEventType == SubEventTypeEnum.ByCommand)));
		Assert.Contains(EventsAfter(last), e => e.ItemId == 2 && e.EventType == EventTypeEnum.CommandDone);
	}

	[Fact]
	public void ManualEventIsWrittenToTheJournal()
	{
		BaseControl_ItemsList screen = Screen("ViewControl_Event");
		int last = LastEvent();
		Click(screen, "buttonAdd_Click");
		Editor_EventExt editor = ws.WaitForm<Editor_EventExt>();
		ws.Ui(() =>
		{
			editor.comboBoxUser.EditValue = WSContext.wsModel.GetDatabaseObjectByID(typeof(User), 1);
			editor.comboBoxQuestDataSource.EditValue = WSContext.wsModel.GetDatabaseObjectByID(typeof(AccessPointQuest), 2);
			editor.comboBoxEventType.EditValue = WSContext.wsModel.GetDatabaseObjectByID(typeof(EventType), (int)EventTypeEnum.Entrance);
			editor.comboBoxSubEventType.EditValue = WSContext.wsModel.GetDatabaseObjectByID(typeof(SubEventType), (int)SubEventTypeEnum.NotDefined);
		});
		Set(editor, "textBoxDescription", "Let in by the guard " + tag);
		Ok(editor);

		Event ev = Wait(() => EventsAfter(last).FirstOrDefault(e => e.Description == "Let in by the guard " + tag));
		Assert.Equal("1 2 Entrance NotDefined", ev.UserId + " " + ev.ItemId + " " + ev.EventType + " " + ev.SubEventType);
	}

	[Fact]
	public void PassageWindowShowsWhoPassedItsDoor()
	{
		BaseControl_ItemsList screen = Screen("ViewControl_Passage");
		int[] before = Server<PassageWindow>().Select(p => p.Id).ToArray();
		Click(screen, "buttonAdd_Click");
		Editor_PassageWindow editor = ws.WaitForm<Editor_PassageWindow>();
		ws.Ui(() =>
		{
			ComboBox doors = (ComboBox)WorkStationFixture.Control(editor, "comboBoxAccessPoint");
			doors.SelectedItem = doors.Items.Cast<DatabaseObject>().First(ap => ap.Id == 2);
		});
		Ok(editor);
		PassageWindow window = Server<PassageWindow>(p => !before.Contains(p.Id));
		Assert.Equal(2, window.ItemId);

		// user 1's key at door 1 of controller 1 (access point 2)
		DoorConnected();
		InModel<PassageWindow>(window.Id);
		Sim("1 1 key 1 12/3456\n");
		Wait(() => ws.Ui(() => ((PassageWindow)WSContext.wsModel.GetDatabaseObjectByID(typeof(PassageWindow), window.Id)).UserName.Contains("Ivanov") ? "" : null));
	}
}

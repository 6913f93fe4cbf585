using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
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
public class HardwareTests
{
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
	readonly WorkStationFixture ws;
	readonly string tag = (DateTime.Now.Ticks / 10000 % 1000000).ToString();

	public HardwareTests(WorkStationFixture ws)
	{
		this.ws = ws;
	}

	BaseControl_ItemsList Screen(string name)
	{
		ws.Ui(() => ws.Main.ActivateViewControlByExecuterName(name));
		return ws.Ui(() => (BaseControl_ItemsList)WorkStationFixture.Control(ws.Main, name));
	}

	/// <summary>Calls a handler of a screen or a dialog (which may open a dialog).</summary>
	void Press(object c, string handler)
	{
		ws.UiAsync(() => c.GetType().GetMethod(handler, Any).Invoke(c, new object[] { null, EventArgs.Empty }));
	}

	static System.Collections.Concurrent.ConcurrentDictionary<string, int> counts = new System.Collections.Concurrent.ConcurrentDictionary<string, int>();
	static void Hook(System.Windows.Forms.Control c)
	{
		string key = (c.Parent == null ? "" : c.Parent.Name + "/") + c.Name + ":" + c.GetType().Name;
		c.SizeChanged += delegate { counts.AddOrUpdate(key + ".size", 1, (k, v) => v + 1); };
		c.Layout += delegate { counts.AddOrUpdate(key + ".layout", 1, (k, v) => v + 1); };
		foreach (System.Windows.Forms.Control k in c.Controls)
			Hook(k);
	}

	static object Field(object o, string name)
	{
		for (Type t = o.GetType(); ; t = t.BaseType)
			if (t.GetField(name, Any) != null)
				return t.GetField(name, Any).GetValue(o);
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

	void Ok(Form f)
	{
		Button ok = (Button)WorkStationFixture.Control(f, "buttonOK");
		Wait(() => ws.Ui(() => ok.Enabled) ? ok : null);
		// Mono's modal loop sees the editor closed at its next message: the main window's repaint is one
		ws.UiAsync(() =>
		{
			ok.PerformClick();
			ws.Main.Invalidate(true);
		});
	}

	void Set(Form f, string name, object value)
	{
		ws.Ui(() =>
		{
			System.Windows.Forms.Control c = WorkStationFixture.Control(f, name);
			c.GetType().GetProperty(value is string ? "Text" : value is int ? "SelectedIndex" : "Value").SetValue(c, value);
		});
	}

	T Wait<T>(Func<T> f, int seconds = 30, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0) where T : class
	{
		for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(300))
		{
			T t = f();
			if (t != null)
				return t;
		}
		throw new TimeoutException("line " + line + ": " + string.Join(" | ", ws.Ui(() => Application.OpenForms.Cast<Form>().Select(x => x.GetType().Name + x.Visible + ":" + x.Text + ":" + (x.GetType().GetField("msgbox_text", Any) == null ? "" : x.GetType().GetField("msgbox_text", Any).GetValue(x))).ToArray())));
	}

	static T[] Server<T>()
	{
		DatabaseObjectList list;
		Assert.True((bool)WSContext.LSforWS.GetDatabaseObjectList(typeof(T), out list));
		return list.Cast<T>().ToArray();
	}

	static Event[] EventsAfter(int last)
	{
		DatabaseObjectList list;
		Assert.True((bool)WSContext.LSforWS.GetDatabaseObjectListLast(typeof(Event), last, out list));
		foreach (Event e in list)
			e.Model = WSContext.wsModel;
		return list.Cast<Event>().ToArray();
	}

	static int LastEvent()
	{
		DatabaseObjectList top;
		Assert.True((bool)WSContext.LSforWS.GetDatabaseObjectListTop(typeof(Event), 1, out top));
		return top.Count == 0 ? 0 : ((Event)top[0]).Id;
	}

	/// <summary>Waits for the logic server to see access point 2 connected (the device service started with it).</summary>
	void DoorConnected()
	{
		Wait(() =>
		{
			ArrayList states;
			WSContext.LSforWS.GetDatabaseObjectStatesById(typeof(AccessPointQuest), 2, out states);
			return states != null && states.OfType<DatabaseObjectState_Connect>().Any(s => s.CurrentState == DatabaseObjectState_Connect.State.Connect) ? states : null;
		}, 90);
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
		Wait(() => ws.Ui(() => types.Any(t => WSContext.wsModel.GetDatabaseObjectList(t).Cast<DatabaseObject>().Any(which))) ? null : "");
	}

	DatabaseObject InModel(Type type, int id)
	{
		return Wait(() => ws.Ui(() => WSContext.wsModel.GetDatabaseObjectByID(type, id)));
	}

	[Fact]
	public void ControllerAddedInTheTreeUnderANewDeviceServerGetsAnAccessPointForEachDoor()
	{
		// one device server a host: this one is on another (and the licence counts those)
		Clear(o => o is DeviceServer ? o.Id != 1 : o is Device ? ((Device)o).DeviceServerID != 1 : ((Item)o).DeviceID != 1);
		BaseControl_ItemsList tree = Screen("ViewControl_ConfigElement");
		Focus(tree, InModel(typeof(BusinessLogicalServer), 1));
		Press(tree, "buttonAdd_Click");
		Editor_DeviceServer dsEditor = ws.WaitForm<Editor_DeviceServer>();
		Set(dsEditor, "textBoxName", "Server " + tag);
		Set(dsEditor, "textBoxHost", "127.0.0.2");
		Set(dsEditor, "numericPort", 50199m);
		Ok(dsEditor);
		DeviceServer ds = Wait(() => Server<DeviceServer>().FirstOrDefault(d => d.Name == "Server " + tag));
		Assert.Equal("127.0.0.2", ds.Detail.host);

		Focus(tree, InModel(typeof(DeviceServer), ds.Id));
		Press(tree, "buttonAdd_Click");
		ws.Ui(() => { foreach (Form fm in Application.OpenForms) Hook(fm); });
		Ok(ws.WaitForm<Editor_DeviceQuest>());
		for (int k = 0; k < 4; k++)
		{
			Thread.Sleep(1500);
			File.AppendAllText("/tmp/hwdbg.txt", "DBG counts " + string.Join(" ", counts.Select(kv => kv.Key + "=" + kv.Value)) + "\n");
		}
		Device_Quest port = Wait(() => Server<Device_Quest>().FirstOrDefault(d => d.DeviceServerID == ds.Id));

		Focus(tree, InModel(typeof(Device_Quest), port.Id));
		Press(tree, "buttonAdd_Click");
		Editor_ControllerQuest editor = ws.WaitForm<Editor_ControllerQuest>();
		Set(editor, "textBoxName", "Controller " + tag);
		Set(editor, "comboBoxDoorCount", 1);
		Ok(editor);
		Controller_Quest controller = Wait(() => Server<Controller_Quest>().FirstOrDefault(c => c.Name == "Controller " + tag));
		Assert.Equal(2, controller.DoorCount);

		AccessPointQuest[] doors = Wait(() => Server<AccessPointQuest>().Where(ap => ap.ParentID == controller.Id).OrderBy(ap => ap.DoorNumber).ToArray());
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
		Focus(tree, InModel(typeof(DeviceServer), 1));
		Press(tree, "buttonAutoConfig_Click");
		WizardAutoConfigQuest wizard = ws.WaitForm<WizardAutoConfigQuest>();
		Press(wizard, "buttonNext_Click");
		Wait(() => ws.Ui(() => ((DevExpress.XtraGrid.GridControl)Field(wizard, "gridControlFindCOM")).DataSource), 60);
		Press(wizard, "buttonNext_Click");
		ArrayList found = Wait(() => ws.Ui(() => wizard.ItemsInfo), 90);
		// controller 2 is new; controller 1, of the configuration, was found too: it is not among the lost ones
		Assert.Equal(new[] { 2 }, ws.Ui(() => found.Cast<ControllerInfo>().Select(c => c.NumberInLine).ToArray()));
		Assert.Empty(ws.Ui(() => (ArrayList)Field(wizard, "controllersLost")));
		Press(wizard, "buttonNext_Click");
		Ok(wizard);

		Controller_Quest added = Wait(() => Server<Controller_Quest>().FirstOrDefault(c => c.DeviceID == 1 && c.NumberInLine == 2));
		Assert.Equal(1, added.DoorCount);
		Assert.Equal(1, Wait(() => Server<AccessPointQuest>().FirstOrDefault(ap => ap.ParentID == added.Id)).DoorNumber);
	}

	[Fact]
	public void DoorOpenedFromTheEventScreenReachesTheControllerAndTheJournal()
	{
		BaseControl_ItemsList screen = Screen("ViewControl_Event");
		DoorConnected();
		int last = LastEvent();
		GridView doors = (GridView)Field(screen, "gridViewAP_Quest");
		ws.Ui(() =>
		{
			doors.ClearSelection();
			for (int h = 0; h < doors.RowCount; h++)
				if (((DatabaseObject)doors.GetRow(h)).Id == 2)
				{
					doors.FocusedRowHandle = h;
					doors.SelectRow(h);
				}
		});
		ws.UiAsync(() => typeof(ToolBar).GetMethod("OnButtonClick", Any).Invoke(Field(screen, "toolBarAP_Quest"),
			new object[] { new ToolBarButtonClickEventArgs((ToolBarButton)Field(screen, "toolBarButton_OpenDoor")) }));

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
		Press(screen, "buttonAdd_Click");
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
		Press(screen, "buttonAdd_Click");
		Editor_PassageWindow editor = ws.WaitForm<Editor_PassageWindow>();
		ws.Ui(() =>
		{
			ComboBox doors = (ComboBox)WorkStationFixture.Control(editor, "comboBoxAccessPoint");
			doors.SelectedItem = doors.Items.Cast<DatabaseObject>().First(ap => ap.Id == 2);
		});
		Ok(editor);
		PassageWindow window = Wait(() => Server<PassageWindow>().FirstOrDefault(p => !before.Contains(p.Id)));
		Assert.Equal(2, window.ItemId);

		// user 1's key at door 1 of controller 1 (access point 2)
		DoorConnected();
		InModel(typeof(PassageWindow), window.Id);
		string bin = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'));
		File.AppendAllText(Path.Combine(bin, "Pribeza.Quest2.DeviceService", "QuestSim.in"), "1 1 key 1 12/3456\n");
		Wait(() => ws.Ui(() => ((PassageWindow)WSContext.wsModel.GetDatabaseObjectByID(typeof(PassageWindow), window.Id)).UserName.Contains("Ivanov") ? "" : null));
	}
}

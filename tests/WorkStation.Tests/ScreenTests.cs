using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.WorkStation;
using Xunit;

/// <summary>
/// What the screen tests do as the operator does it: open a screen from the navigation bar, select its rows, press its
/// buttons, fill and confirm the editors; then read the result back from the logic server or the workstation's model.
/// A test leaves no dialog behind: what it left open (a failed one) is closed after it.
/// </summary>
public abstract class ScreenTests : IDisposable
{
	protected const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
	protected readonly WorkStationFixture ws;
	protected readonly string tag = (DateTime.Now.Ticks / 10000 % 1000000).ToString();

	protected ScreenTests(WorkStationFixture ws)
	{
		this.ws = ws;
	}

	public void Dispose()
	{
		ws.CloseDialogs();
	}

	protected BaseControl_ItemsList Screen(string name)
	{
		ws.Ui(() => ws.Main.ActivateViewControlByExecuterName(name));
		return ws.Ui(() => (BaseControl_ItemsList)WorkStationFixture.Control(ws.Main, name));
	}

	/// <summary>Opens the screen, selects its rows (once it shows them) and presses its button (which may open a dialog).</summary>
	protected BaseControl_ItemsList Press(string screen, string handler, Func<DatabaseObject, bool> select = null)
	{
		BaseControl_ItemsList c = Screen(screen);
		if (select != null)
			Until(() => ws.Ui(() => Select(c.gridItemView, select)));
		Click(c, handler);
		return c;
	}

	protected BaseControl_ItemsList Press(string screen, string handler, Action<BaseControl_ItemsList> select)
	{
		BaseControl_ItemsList c = Screen(screen);
		ws.Ui(() => select(c));
		Click(c, handler);
		return c;
	}

	/// <summary>Calls a click handler of a screen or a dialog (which may open a dialog).</summary>
	protected void Click(object c, string handler)
	{
		ws.UiAsync(() => c.GetType().GetMethod(handler, Any).Invoke(c, new object[] { null, EventArgs.Empty }));
	}

	protected static bool Select(GridView view, Func<DatabaseObject, bool> select)
	{
		bool any = false;
		view.ClearSelection();
		for (int h = 0; h < view.RowCount; h++)
			if (select((DatabaseObject)view.GetRow(h)))
			{
				view.FocusedRowHandle = h;
				view.SelectRow(h);
				any = true;
			}
		return any;
	}

	/// <summary>Clicks the middle of a grid's cell.</summary>
	protected static void ClickCell(DataGridView rows, int column, int row)
	{
		Rectangle cell = rows.GetCellDisplayRectangle(column, row, false);
		MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
		foreach (string e in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
			typeof(Control).GetMethod(e, Any).Invoke(rows, new object[] { click });
	}

	/// <summary>Picks an item by its text from the list of a grid's drop-down cell: a click focuses the cell, a second opens its list.</summary>
	protected static void Pick(DataGridView rows, int column, int row, string text)
	{
		ClickCell(rows, column, row);
		ClickCell(rows, column, row);
		ComboBox list = (ComboBox)rows.EditingControl;
		list.SelectedIndex = list.Items.IndexOf(text);
		list.DroppedDown = false;
	}

	/// <summary>Clicks a button of a tool bar (which may open a dialog).</summary>
	protected void Tool(Control owner, string bar, string button)
	{
		ws.UiAsync(() => typeof(ToolBar).GetMethod("OnButtonClick", Any).Invoke(Field(owner, bar),
			new object[] { new ToolBarButtonClickEventArgs((ToolBarButton)Field(owner, button)) }));
	}

	/// <summary>Presses the dialog's OK and waits for it to close (unless it is to stay open, refusing what it holds).</summary>
	protected void Ok(Form f, bool closes = true)
	{
		Button ok = (Button)WorkStationFixture.Control(f, "buttonOK");
		Until(() => ws.Ui(() => ok.Enabled));
		ws.UiAsync(() => ok.PerformClick());
		ws.WakeUp();
		// Mono may leave Visible set on a dialog that ShowDialog has closed
		if (closes)
			Until(() => ws.Ui(() => !f.Visible || !Application.OpenForms.Cast<Form>().Contains(f)));
	}

	/// <summary>Answers "Yes" to the question the workstation asks.</summary>
	protected void Yes()
	{
		Button yes = Wait(() => ws.Ui(() => Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm")
			.SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text.Replace("&", "") == "Yes")));
		ws.UiAsync(() => yes.PerformClick());
	}

	/// <summary>Sets a control's text, its selected index (an int) or its value.</summary>
	protected void Set(Form f, string name, object value)
	{
		ws.Ui(() =>
		{
			Control c = WorkStationFixture.Control(f, name);
			c.GetType().GetProperty(value is string ? "Text" : value is int ? "SelectedIndex" : "Value").SetValue(c, value);
		});
	}

	protected static object Field(object o, string name)
	{
		for (Type t = o.GetType(); t != null; t = t.BaseType)
		{
			FieldInfo f = t.GetField(name, Any | BindingFlags.DeclaredOnly);
			if (f != null)
				return f.GetValue(o);
		}
		return null;
	}

	protected T Wait<T>(Func<T> f, int seconds = 30) where T : class
	{
		for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(200))
		{
			T t = f();
			if (t != null)
				return t;
			ws.WakeUp();
		}
		throw new TimeoutException(ws.OpenForms());
	}

	protected void Until(Func<bool> f, int seconds = 30)
	{
		Wait(() => f() ? "" : null, seconds);
	}

	protected static T[] Server<T>()
	{
		DatabaseObjectList list;
		Assert.True((bool)WSContext.LSforWS.GetDatabaseObjectList(typeof(T), out list));
		return list.Cast<T>().ToArray();
	}

	/// <summary>The first object of the logic server that matches (once there is one).</summary>
	protected T Server<T>(Func<T, bool> match) where T : class
	{
		return Wait(() => Server<T>().FirstOrDefault(match));
	}

	protected static Event[] EventsAfter(int last)
	{
		DatabaseObjectList list;
		Assert.True((bool)WSContext.LSforWS.GetDatabaseObjectListLast(typeof(Event), last, out list));
		foreach (Event e in list)
			e.Model = WSContext.wsModel;
		return list.Cast<Event>().ToArray();
	}

	/// <summary>Activity at the simulated controllers: lines appended to the device service's QuestSim.in.</summary>
	protected static void Sim(string lines)
	{
		System.IO.File.AppendAllText(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/')),
			"Pribeza.Quest2.DeviceService", "QuestSim.in"), lines);
	}

	protected static int LastEvent()
	{
		DatabaseObjectList top;
		Assert.True((bool)WSContext.LSforWS.GetDatabaseObjectListTop(typeof(Event), 1, out top));
		return top.Count == 0 ? 0 : ((Event)top[0]).Id;
	}

	/// <summary>Waits for the logic server to see access point 2 connected (the device service started with it).</summary>
	protected void DoorConnected()
	{
		Wait(() =>
		{
			ArrayList states;
			WSContext.LSforWS.GetDatabaseObjectStatesById(typeof(AccessPointQuest), 2, out states);
			return states != null && states.OfType<DatabaseObjectState_Connect>().Any(s => s.CurrentState == DatabaseObjectState_Connect.State.Connect) ? states : null;
		}, 90);
	}

	protected T Named<T>(string name) where T : DatabaseObjectWithName
	{
		return Server<T>(o => o.Name == name);
	}

	/// <summary>The object of the workstation's model, once the event poll has brought it.</summary>
	protected T InModel<T>(int id) where T : DatabaseObject
	{
		return Wait(() => ws.Ui(() => (T)WSContext.wsModel.GetDatabaseObjectByID(typeof(T), id)));
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;
using Pribeza.Quest2.QuestWindowsControlLibrary;
using Pribeza.Quest2.WorkStation;
using Xunit;

/// <summary>The calendar editor's year calendar: the day the operator clicks is the day it selects.</summary>
[Collection("WorkStation")]
public class CalendarTests : ScreenTests
{
	public CalendarTests(WorkStationFixture ws) : base(ws)
	{
	}

	/// <summary>The middle of a day as the calendar paints it: months of 150 x 170 from (5, 35) in rows of three, weeks from Monday in rows of 20 below a 45 px head.</summary>
	static Point PaintedAt(DateTime day)
	{
		int first = ((int)new DateTime(day.Year, day.Month, 1).DayOfWeek + 6) % 7;
		int column = ((int)day.DayOfWeek + 6) % 7;
		int week = (first + day.Day - 1) / 7;
		return new Point(5 + (day.Month - 1) % 3 * 150 + column * 20 + 10, 35 + (day.Month - 1) / 3 * 170 + 45 + week * 20 + 10);
	}

	/// <summary>A left click as the window system brings it: button down and up at the point.</summary>
	void ClickAt(CalendarTimeControl calendar, Point p)
	{
		ws.Ui(() =>
		{
			foreach (int msg in new[] { 0x201, 0x202 })
			{
				Message m = Message.Create(calendar.Handle, msg, (IntPtr)(msg == 0x201 ? 1 : 0), (IntPtr)(p.Y << 16 | p.X));
				typeof(Control).GetMethod("WndProc", Any).Invoke(calendar, new object[] { m });
			}
		});
	}

	[Fact]
	public void ClickOnADaySelectsThatDay()
	{
		Press("ViewControl_Calendar", "buttonAdd_Click");
		Ok(ws.WaitForm<Editor_SetCalendarYear>());
		Editor_Calendar editor = ws.WaitForm<Editor_Calendar>();
		CalendarTimeControl calendar = (CalendarTimeControl)Field(editor, "calendarTimeControl1");
		int year = ws.Ui(() => calendar.DateSelected.Year);
		foreach (DateTime day in new[] { new DateTime(year, 1, 7), new DateTime(year, 12, 24) })
		{
			ClickAt(calendar, PaintedAt(day));
			Assert.Equal(day, ws.Ui(() => calendar.DateSelected));
		}
	}
}

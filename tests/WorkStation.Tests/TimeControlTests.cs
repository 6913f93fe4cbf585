using System;
using System.Collections;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.QuestWindowsControlLibrary;
using Pribeza.Quest2.WorkStation;
using Xunit;

/// <summary>
/// Time control: a calendar, a base work schedule and a work schedule on it, a work-time door group, absences and the
/// work-time report, each made through its screen and editor and read back from the logic server. The calendar's year
/// is the one its first editor offers (the first without a calendar), the chain is made once for the tests that need it.
/// </summary>
[Collection("WorkStation")]
public class TimeControlTests : ScreenTests
{
	static Calendar calendar;
	static WorkSchedule schedule;
	static WorkTimeDoorGroup doors;

	public TimeControlTests(WorkStationFixture ws) : base(ws)
	{
	}

	void Choose(Form f, string combo, int id)
	{
		ws.Ui(() =>
		{
			ComboBox c = (ComboBox)Field(f, combo);
			c.SelectedItem = c.Items.OfType<DatabaseObject>().First(o => o.Id == id);
		});
	}

	/// <summary>The calendar of the year (or of the one that Editor_SetCalendarYear offers), with its 2 January a holiday.</summary>
	Calendar MakeCalendar(int year = 0)
	{
		Press("ViewControl_Calendar", "buttonAdd_Click");
		Editor_SetCalendarYear first = ws.WaitForm<Editor_SetCalendarYear>();
		if (year != 0)
			ws.Ui(() => ((NumericUpDown)Field(first, "numericYear")).Value = year);
		year = ws.Ui(() => (int)((NumericUpDown)Field(first, "numericYear")).Value);
		Ok(first);
		Editor_Calendar editor = ws.WaitForm<Editor_Calendar>();
		ws.Ui(() =>
		{
			st_SpecialDay day;
			day.date = new DateTime(year, 1, 2);
			day.type = (int)TimeControlDayEnum.HolidayType;
			((CalendarTimeControl)Field(editor, "calendarTimeControl1")).AddSpecialDay(day);
		});
		Ok(editor);
		return InModel<Calendar>(Server<Calendar>(c => c.Year == year).Id);
	}

	/// <summary>A base work schedule on the calendar of last year (the report counts past days only) and a work schedule on that.</summary>
	WorkSchedule MakeSchedule()
	{
		DatabaseObjectList list;
		Assert.True((bool)WSContext.LSforWS.GetDatabaseObjectList(typeof(Calendar), out list));
		Calendar past = list.Cast<Calendar>().FirstOrDefault(c => c.Year == DateTime.Today.Year - 1);
		calendar = past == null ? MakeCalendar(DateTime.Today.Year - 1) : InModel<Calendar>(past.Id);
		Press("ViewControl_BaseWorkSchedule", "buttonAdd_Click");
		Form first = ws.WaitForm<Editor_SetBaseWorkSchedule>();
		ws.Ui(() => ((TextBox)Field(first, "textBoxName")).Text = "Base " + tag);
		Choose(first, "comboBoxCalendar", calendar.Id);
		Ok(first);
		Ok(ws.WaitForm<Editor_BaseWorkSchedule>());
		BaseWorkSchedule baseSchedule = InModel<BaseWorkSchedule>(Server<BaseWorkSchedule>(b => b.Name == "Base " + tag).Id);

		Press("ViewControl_WorkSchedule", "buttonAdd_Click");
		Form choose = ws.WaitForm<Editor_WorkSchedule_AddBaseSchedule>();
		Choose(choose, "comboBoxBaseSchedule", baseSchedule.Id);
		Ok(choose);
		Form editor = ws.WaitForm<Editor_WorkSchedule>();
		ws.Ui(() => ((TextBox)Field(editor, "textBoxName")).Text = "Work " + tag);
		Ok(editor);
		return schedule = InModel<WorkSchedule>(Server<WorkSchedule>(w => w.Name == "Work " + tag).Id);
	}

	/// <summary>A work-time door group with doors 1.1 and 1.2 (access points 2 and 3).</summary>
	WorkTimeDoorGroup MakeDoorGroup()
	{
		Press("ViewControl_WorkTimeDoorGroup", "buttonAdd_Click");
		Form editor = ws.WaitForm<Editor_WorkTimeDoorGroup>();
		ws.Ui(() => ((TextBox)Field(editor, "textBoxName")).Text = "Doors " + tag);
		foreach (int door in new[] { 2, 3 })
		{
			Click(editor, "buttonAddLink_Click");
			Form link = ws.WaitForm<Editor_WorkTimeDoorGroup_AddLink>();
			Choose(link, "comboBoxAccessPoint", door);
			Ok(link);
		}
		Ok(editor);
		doors = InModel<WorkTimeDoorGroup>(Server<WorkTimeDoorGroup>(g => g.Name == "Doors " + tag).Id);
		ws.Ui(() => WSContext.wsModel.LoadList(typeof(Link_WorkTimeDoorGroupAndItem)));
		return doors;
	}

	User NewUser(string name, int schedule, int doors)
	{
		User user = new User();
		user.LastName = name;
		user.FirstName = "Anna";
		user.WorkScheduleId = schedule;
		user.WorkTimeDoorGroupId = doors;
		user.PrepareForSendToBD(ObjectOperation.Add, 1, -1);
		int id;
		Assert.True((bool)WSContext.LSforWS.AddDatabaseObject(user, out id));
		return InModel<User>(id);
	}

	/// <summary>The first Wednesday of March of the calendar's year.</summary>
	static DateTime Workday()
	{
		DateTime day = new DateTime(calendar.Year, 3, 1);
		while (day.DayOfWeek != DayOfWeek.Wednesday)
			day = day.AddDays(1);
		return day;
	}

	[Fact]
	public void CalendarYearKeepsTheHolidaySetOnItsControl()
	{
		Calendar made = MakeCalendar();
		Assert.True(made.Year > DateTime.Today.Year - 1);
		Assert.Equal((int)TimeControlDayEnum.HolidayType, made.dayAndTypeList.Cast<st_SpecialDay>().First(d => d.date == new DateTime(made.Year, 1, 2)).type);
	}

	[Fact]
	public void WorkScheduleOnABaseScheduleWorksOnWeekdaysButNotOnHolidays()
	{
		WorkSchedule made = schedule ?? MakeSchedule();
		made.Model = WSContext.wsModel;
		Assert.Equal(TimeSpan.FromHours(8), made.GetDayDescription(Workday()).tsGetTotalWorkTime());
		Assert.Null(made.GetDayDescription(new DateTime(calendar.Year, 1, 2)));
		Assert.Null(made.GetDayDescription(Workday().AddDays(3)));
	}

	[Fact]
	public void WorkTimeDoorGroupHoldsItsDoor()
	{
		WorkTimeDoorGroup group = doors ?? MakeDoorGroup();
		Server<Link_WorkTimeDoorGroupAndItem>(l => l.WorkTimeDoorGroupId == group.Id);
		Assert.Equal(new[] { 2, 3 }, Server<Link_WorkTimeDoorGroupAndItem>().Where(l => l.WorkTimeDoorGroupId == group.Id).Select(l => l.ItemId).OrderBy(i => i));
		Assert.Equal(PassType.PlusWTPass, group.GetDoorDescription(2).enterPassType);
	}

	[Fact]
	public void AbsenceOfAUserHasItsType()
	{
		Press("ViewControl_AbsenceType", "buttonAdd_Click");
		Form editor = ws.WaitForm<Editor_AbsenceType>();
		ws.Ui(() =>
		{
			((TextBox)Field(editor, "textBoxName")).Text = "Leave " + tag;
			((TextBox)Field(editor, "textBoxSignOfType")).Text = "L";
			((NumericUpDown)Field(editor, "numericWorktimeRate")).Value = 50;
		});
		Ok(editor);
		AbsenceType type = InModel<AbsenceType>(Server<AbsenceType>(t => t.Name == "Leave " + tag).Id);
		Assert.Equal(50, type.WorktimeRate);

		User user = NewUser("Absent " + tag, -1, -1);
		DateTime begin = DateTime.Today.AddDays(30).AddHours(9);
		Press("ViewControl_Absence", "buttonAdd_Click");
		Editor_Absence absence = ws.WaitForm<Editor_Absence>();
		ws.Ui(() =>
		{
			absence.questPopupControlGridUser.EditValue = user;
			absence.questPopupControlGridAbsenceType.EditValue = type;
			((Pribeza.Quest2.WorkStation.Control.QuestDateTimeControl)Field(absence, "questDateTimeControlBegin")).EditValue = begin;
			((Pribeza.Quest2.WorkStation.Control.QuestDateTimeControl)Field(absence, "questDateTimeControlEnd")).EditValue = begin.AddHours(9);
		});
		Ok(absence);
		Absence saved = Server<Absence>(a => a.AbsenceTypeId == type.Id);
		Assert.Equal(user.Id, saved.UserId);
		Assert.Equal(begin, saved.AbsenceBegin);
	}

	[Fact]
	public void WorkTimeReportGivesTheHoursBetweenTwoPasses()
	{
		if (schedule == null)
			MakeSchedule();
		if (doors == null)
			MakeDoorGroup();
		// the worker (user 2, key 12/3457 allowed at doors 1.1 and 1.2) gets the schedule and the door group
		User worker = Server<User>(u => u.Id == 2);
		worker.WorkScheduleId = schedule.Id;
		worker.WorkTimeDoorGroupId = doors.Id;
		worker.PrepareForSendToBD(ObjectOperation.Change, 1, -1);
		Assert.True((bool)WSContext.LSforWS.SetDatabaseObjectById(worker));
		Until(() => InModel<User>(2).WorkTimeDoorGroupId == doors.Id);
		int id = worker.Id;
		// his passes through the simulated controller: his key, then the door opening; in at door 1.1, out at door 1.2
		DoorConnected();
		int last = LastEvent();
		Sim("1 1 key 1 12/3457\n1 1 open 1\n");
		Event entrance = Wait(() => EventsAfter(last).FirstOrDefault(e => e.EventType == EventTypeEnum.Entrance && e.UserId == id));
		Assert.Equal("2 ByKey 2", entrance.ItemId + " " + entrance.SubEventType + " " + entrance.KeyId);
		Thread.Sleep(1100);
		Sim("1 1 key 2 12/3457\n1 1 open 2\n");
		Event exit = Wait(() => EventsAfter(last).FirstOrDefault(e => e.EventType == EventTypeEnum.Exit && e.UserId == id));
		Assert.Equal("3 ByKey 2", exit.ItemId + " " + exit.SubEventType + " " + exit.KeyId);
		DateTime day = entrance.Time.Date;

		WorkTimeReportTemplate template = new WorkTimeReportTemplate();
		template.Model = WSContext.wsModel;
		template.Name = "Hours " + tag;
		template.EntityType = en_WTReportObject.enWTRPerson;
		template.EntityId = id;
		template.PeriodType = PeriodType.DateTimeInterval;
		template.DateFrom = day;
		template.DateTo = day.AddDays(1).AddSeconds(-1);
		Assert.True((bool)ws.Ui(() => WSContext.wsModel.controller.Add(template)));
		InModel<WorkTimeReportTemplate>(template.Id);
		Press("ViewControl_ReportTemplateForTimeControl", "buttonMakeReport_Click", t => t.Id == template.Id);
		Form_WorkTimeReport report = ws.WaitForm<Form_WorkTimeReport>();
		ArrayList rows = ws.Ui(() => (ArrayList)((DevExpress.XtraGrid.GridControl)Field(report, "gridControlReport")).DataSource);
		ws.Ui(() => report.Close());
		cl_TimeControlResource.WorkTimeRecord row = (cl_TimeControlResource.WorkTimeRecord)Assert.Single(rows);
		Assert.Equal(exit.Time - entrance.Time, row.Actual);
		Assert.True(row.Actual > TimeSpan.Zero);
		Assert.Equal(entrance.Time.ToString("HH:mm:ss"), row.FirstEntranceTime);
		Assert.Equal(exit.Time.ToString("HH:mm:ss"), row.LastExitTime);
	}
}

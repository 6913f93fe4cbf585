using System;
using System.Linq;
using DevExpress.XtraGrid;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.WorkStation;
using Xunit;

/// <summary>
/// Event reports: a template's report built by its screen from the journal of the logic server, and the event report list.
/// </summary>
[Collection("WorkStation")]
public class EventReportTests : ScreenTests
{
	public EventReportTests(WorkStationFixture ws) : base(ws)
	{
	}

	static int Add(DatabaseObject obj)
	{
		obj.PrepareForSendToBD(ObjectOperation.Add, 1, -1);
		int id;
		Assert.True((bool)WSContext.LSforWS.AddDatabaseObject(obj, out id));
		return id;
	}

	/// <summary>A pass of the user through door 1.1 as the device manager writes it.</summary>
	static int Pass(int user, DateTime time)
	{
		Event pass = new Event();
		pass.Time = time;
		pass.EventTypeAndSubEventTypeLinkId = new Event(EventTypeEnum.Entrance, SubEventTypeEnum.ByKey, WSContext.wsModel).EventTypeAndSubEventTypeLinkId;
		pass.ItemId = 2;
		pass.UserId = user;
		int id;
		Assert.True((bool)WSContext.LSforWS.AddDatabaseObject(pass, out id));
		return id;
	}

	[Fact]
	public void TemplateForOneUserAndPeriodListsExactlyTheirEvents()
	{
		User user = new User();
		user.LastName = "Reported " + tag;
		user.FirstName = "Boris";
		int id = Add(user);
		DateTime day = DateTime.Today.AddDays(-10);
		int[] inside = { Pass(id, day.AddHours(10)), Pass(id, day.AddHours(11)) };
		Pass(id, day.AddDays(1).AddHours(10));
		Pass(1, day.AddHours(10));

		EventReportTemplate template = new EventReportTemplate();
		template.Model = WSContext.wsModel;
		template.Name = "One user " + tag;
		template.PeriodType = PeriodType.DateTimeInterval;
		template.DateFrom = day;
		template.DateTo = day.AddDays(1).AddSeconds(-1);
		template.GetRequestLinkByType(typeof(User)).Add(id);
		Assert.True((bool)ws.Ui(() => WSContext.wsModel.controller.Add(template)));

		BaseControl_ItemsList c = Screen("ViewControl_EventReportTemplate");
		GridControl grid = ws.Ui(() => (GridControl)WorkStationFixture.Control(c, "gridControlEventReport"));
		Until(() => ws.Ui(() => Select(c.gridItemView, t => t.Id == template.Id)));
		ws.Ui(() => c.GetType().GetMethod("buttonReport_Click", Any).Invoke(c, new object[] { null, EventArgs.Empty }));
		Assert.Equal(inside, ws.Ui(() => ((DatabaseObjectList)grid.DataSource).Cast<Event>().Select(e => e.Id).OrderBy(i => i).ToArray()));
	}

	[Fact]
	public void EventReportListShowsNewEventsAndLeadsToTheTemplates()
	{
		BaseControl_ItemsList c = Screen("ViewControl_EventReport");
		int id = Pass(1, DateTime.Now);
		GridControl grid = ws.Ui(() => (GridControl)WorkStationFixture.Control(c, "gridControlEventReport"));
		Wait(() => ws.Ui(() => ((DatabaseObjectList)grid.DataSource).GetById(id)));
		Click(c, "buttonReport_Click");
		Until(() => ws.Ui(() => WorkStationFixture.Control(ws.Main, "ViewControl_EventReportTemplate").Visible));
	}
}

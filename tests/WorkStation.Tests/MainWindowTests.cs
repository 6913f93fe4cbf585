using System;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.WorkStation;
using Xunit;

[Collection("WorkStation")]
public class MainWindowTests
{
	readonly WorkStationFixture ws;

	public MainWindowTests(WorkStationFixture ws)
	{
		this.ws = ws;
	}

	[Fact]
	public void LoginLoadsTheModelAndTheTaskMenu()
	{
		Assert.Equal(1, WSContext.OperatorID);
		Assert.Equal("admin", WSContext.OperatorLogin);
		Assert.True(WSContext.wsModel.GetDatabaseObjectList(typeof(Operator)).ContainsId(1));
		int groups = ws.Ui(() => ((DevExpress.XtraNavBar.NavBarControl)WorkStationFixture.Control(ws.Main, "navBarTaskGroup")).Groups.Count);
		Assert.Equal(WSContext.taskConfig.TaskGroupList.Count, groups);
		ws.Ui(() => ws.Main.ActivateViewControlByExecuterName("ViewControl_User"));
		Assert.True(ws.Ui(() => WorkStationFixture.Control(ws.Main, "ViewControl_User").Visible));
	}
}

[Collection("WorkStation")]
public class DialogTests
{
	readonly WorkStationFixture ws;

	public DialogTests(WorkStationFixture ws)
	{
		this.ws = ws;
	}

	void Click(string handler)
	{
		System.Reflection.MethodInfo m = typeof(formMain).GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		ws.UiAsync(() => m.Invoke(ws.Main, new object[] { null, null }));
	}

	[Fact]
	public void LicenceAndAboutDialogsShowTheServersAnswers()
	{
		Click("m_bbLicence_ItemClick");
		Form_Licence licence = ws.WaitForm<Form_Licence>();
		Assert.Equal("Business", ws.Ui(() => WorkStationFixture.Control(licence, "labelTypeValue").Text));
		ws.Ui(() => licence.Close());
		Click("m_bbAbout_ItemClick");
		Form_About about = ws.WaitForm<Form_About>();
		ws.Ui(() => about.Close());
	}

	[Fact]
	public void DiagnosticsTestRunsItsStepsAgainstTheServer()
	{
		Click("barButtonItemDiagnosticsTest_ItemClick");
		FormDiagnosticsTest test = ws.WaitForm<FormDiagnosticsTest>();
		ListView steps = ws.Ui(() =>
		{
			((Button)WorkStationFixture.Control(test, "buttonStart")).PerformClick();
			return (ListView)WorkStationFixture.Control(test, "listViewTest");
		});
		Assert.Equal(6, ws.Ui(() => steps.Items.Count));
		ws.Ui(() => test.Close());
	}
}

[Collection("WorkStation")]
public class LiveRefreshTests
{
	[Fact]
	public void ObjectAddedElsewhereReachesTheModelByTheEventPoll()
	{
		User user = new User();
		user.LastName = "Elsewhere";
		user.FirstName = "Olga";
		user.PrepareForSendToBD(ObjectOperation.Add, 1, -1);
		int id;
		Assert.True((bool)WSContext.LSforWS.AddDatabaseObject(user, out id));
		DateTime end = DateTime.Now.AddSeconds(20);
		while (WSContext.wsModel.GetDatabaseObjectByID(typeof(User), id) == null && DateTime.Now < end)
			System.Threading.Thread.Sleep(300);
		Assert.NotNull(WSContext.wsModel.GetDatabaseObjectByID(typeof(User), id));
	}
}

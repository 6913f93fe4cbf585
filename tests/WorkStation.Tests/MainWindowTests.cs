using System;
using System.Linq;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Interface;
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

		// a model that the login loads fails when the logic server fails a list that is loaded before others
		WSModel model = new WSModel();
		ILogicServerForWorkStation ls = WSContext.LSforWS;
		WSContext.LSforWS = (ILogicServerForWorkStation)new OneListFails(typeof(ILogicServerForWorkStation), ls, OneListFails.FirstLoaded(model)).GetTransparentProxy();
		try
		{
			Assert.False(model.LoadLists(delegate { }));
		}
		finally
		{
			WSContext.LSforWS = ls;
		}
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
		LicenceDescrition served;
		Assert.True((bool)WSContext.LSforWS.GetCurrentLicence(out served));
		Click("m_bbLicence_ItemClick");
		Form_Licence licence = ws.WaitForm<Form_Licence>();
		Assert.Equal(served.LicenceType.ToString(), ws.Ui(() => WorkStationFixture.Control(licence, "labelTypeValue").Text));
		string[] rows = ws.Ui(() => ((ListView)WorkStationFixture.Control(licence, "listViewLicence")).Items.Cast<ListViewItem>()
			.Select(i => i.Text + ": " + i.SubItems[1].Text).ToArray());
		Assert.Equal(served.ListDescription.Cast<GridRecord>().Select(r => r.Name + ": " + r.Value).ToArray(), rows);
		ws.Ui(() => licence.Close());

		Pribeza.Quest2.CommonLibrary.Classes.ConfigData.VersionComponent version;
		Assert.True((bool)WSContext.LSforWS.GetCurrentVersion(out version));
		Click("m_bbAbout_ItemClick");
		Form_About about = ws.WaitForm<Form_About>();
		Assert.Equal(version.VisibleDescription, ws.Ui(() => WorkStationFixture.Control(about, "labelLSVersion").Text));
		Assert.Equal(WSContext.HostName + ", admin", ws.Ui(() => WorkStationFixture.Control(about, "labelServer").Text));
		ws.Ui(() => about.Close());
	}

	[Fact]
	public void DiagnosticsTestRunsItsStepsAgainstTheServer()
	{
		Click("barButtonItemDiagnosticsTest_ItemClick");
		FormDiagnosticsTest test = ws.WaitForm<FormDiagnosticsTest>();
		string[] results = ws.Ui(() =>
		{
			((Button)WorkStationFixture.Control(test, "buttonStart")).PerformClick();
			return ((ListView)WorkStationFixture.Control(test, "listViewTest")).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
		});
		// each step's answer from the logic server, as OperationResult gives it: done
		Assert.Equal(6, results.Length);
		Assert.All(results, r => Assert.Equal(new Pribeza.Quest2.CommonLibrary.OperationResult(true).ToString(), r));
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

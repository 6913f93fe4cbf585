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
}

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

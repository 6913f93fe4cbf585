/*
 * Main window and entry point of a workstation client. Main prepares the shared WSContext,
 * configures remoting, asks for a login and checks component configuration, then runs the form
 * held in WSContext.formMainExec. The constructor reports each loading stage through the
 * dLoadSystem callback, adds every view control hidden into mainPanel, and builds the task
 * navigator and the matching cross menu from WSContext.taskConfig. Clicks in either one reach
 * ActivateViewControlByItem, which swaps the active view by control name. Closing takes two
 * passes: the first pass is cancelled and a background thread calls WSContext.ShutDown, then
 * closes the form for real.
 */
#region Using directives
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Runtime.Remoting;

using System.Net;
using System.Net.Sockets;

using System.Threading;

using System.Windows.Forms;

using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Interface;

using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary;
using Microsoft.Practices.EnterpriseLibrary.Logging; 
#endregion

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// главная форма
	/// </summary>
	public class formMain : System.Windows.Forms.Form
	{

		#region Controls
		
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
		
		private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
		private DevExpress.XtraBars.Docking.DockPanel dockPanelTaskGroup;
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraNavBar.NavBarControl navBarTaskGroup;
		private DevExpress.XtraBars.BarManager barManagerMain;
		private DevExpress.XtraBars.Bar barMainMenu;
		private DevExpress.XtraBars.BarSubItem barMenuViewCross;

		private DevExpress.XtraBars.BarCheckItem barMenuViewCheckPanelControl;
		private System.Windows.Forms.Splitter splitter1;
		private DevExpress.XtraBars.Bar barTempMenu;
		private System.Windows.Forms.ImageList imageMainList;
		private DevExpress.XtraBars.BarButtonItem barButtonLoadLayoutNavBarTaskGroup;
		private DevExpress.XtraBars.BarButtonItem barButtonSaveLayoutNavBarTaskGroup;
		private DevExpress.XtraBars.BarButtonItem barButtonLoadControlPanel;
		private DevExpress.XtraBars.BarButtonItem barButtonItem2;

		private DevExpress.XtraBars.Docking.DockManager dockManagerTaskGroup;
		private DevExpress.XtraBars.Bar barStatusMenu;
		private DevExpress.XtraBars.BarSubItem iPaintStyle;
		private System.Windows.Forms.ImageList imageList1;
		private DevExpress.XtraBars.BarButtonItem barButtonPaintDefault;
		private DevExpress.XtraBars.BarButtonItem barButtonPaintWindowsXP;
		private DevExpress.XtraBars.BarButtonItem barButtonPaintOfficeXP;
		private DevExpress.XtraBars.BarButtonItem barButtonPaintOffice2000;
		private DevExpress.XtraBars.BarButtonItem barButtonPaintOffice2003;
		private DevExpress.XtraBars.BarButtonItem barButtonControlPanelDefault;
		private DevExpress.XtraBars.BarButtonItem barButtonItem4;
		private DevExpress.XtraBars.BarButtonItem barButtonItem6;
		private DevExpress.XtraBars.BarButtonItem barButtonItem7;
		private System.Windows.Forms.Panel mainPanel;
		private DevExpress.XtraBars.BarListItem barListItem1;
		private DevExpress.XtraBars.BarSubItem barSubItem2;
		private DevExpress.XtraBars.BarSubItem barMenuLanguage;
		private DevExpress.XtraBars.BarButtonItem barButtonItem3;
		private DevExpress.XtraBars.BarButtonItem barButtonItem5;
		private DevExpress.XtraBars.BarSubItem barSubItem5;

		private DevExpress.XtraBars.BarSubItem barMenuStyle;
		private DevExpress.XtraBars.BarSubItem barMenuStylePaint;
		private DevExpress.XtraBars.BarSubItem barMenuStyleControlPanel;
		private DevExpress.XtraBars.BarSubItem barMenuDiagnostics;
		private DevExpress.XtraBars.BarSubItem barButtonItemFile;
		private DevExpress.XtraBars.BarSubItem barButtonItemView;
		private DevExpress.XtraBars.BarSubItem barButtonItemAbout;
		private DevExpress.XtraBars.BarButtonItem barButtonItem8;
		private DevExpress.XtraBars.BarListItem barListItem2;
		private DevExpress.XtraBars.BarEditItem barEditItem1;
		private DevExpress.XtraBars.BarButtonItem barButtonItem9;
		private DevExpress.XtraBars.BarButtonItem barButtonItemDiagnosticsStatistics;
		private DevExpress.XtraBars.BarButtonItem barButtonItemDiagnosticsTest;
		private DevExpress.XtraBars.BarButtonItem barButtonItem10;
		private DevExpress.XtraBars.BarButtonItem barButtonItem11;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.BarDockControl barDockControl1;
		private DevExpress.XtraBars.BarDockControl barDockControl2;
		private DevExpress.XtraBars.BarDockControl barDockControl3;
		private DevExpress.XtraBars.BarDockControl barDockControl4;
		private DevExpress.XtraBars.BarEditItem barEditItem2;
		public DevExpress.XtraBars.BarStaticItem barStaticItemCurOperator;
		private BarButtonItem m_bbLicence;
		private BarButtonItem m_bbAbout;
		private ImageList imageListGridMenuLocalize;
		private BarSubItem barSubItem1;
		private BarEditItem barEditItem3;
		private BarButtonItem barButtonItem1;
		private BarEditItem barEditItem4;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;

		#endregion

		/// <summary>
		/// Task configuration instance created with the form; the navigator and menu below are
		/// built from WSContext.taskConfig instead.
		/// </summary>
		Pribeza.Quest2.CommonLibrary.Classes.TaskConfig tConf =
			new Pribeza.Quest2.CommonLibrary.Classes.TaskConfig();
		/// <summary>
		/// View controls are created with the form, before the constructor body runs, and
		/// CreateEssentialControls places each one in mainPanel under a fixed name.
		/// </summary>
		ViewControl_Post View_Post = new ViewControl_Post();
		ViewControl_SecurityPolicy View_SecurityPolicy = new ViewControl_SecurityPolicy();
		ViewControl_Role View_Role = new ViewControl_Role();
		ViewControl_Operator View_Operator = new ViewControl_Operator();
		ViewControl_Department View_Department = new ViewControl_Department();
		ViewControl_Schedule View_Schedule = new ViewControl_Schedule();
		/// <summary>
		/// The field is a card view but is registered as "ViewControl_Key", so tasks must use that
		/// name to reach it.
		/// </summary>
		ViewControl_Card View_Key = new ViewControl_Card();
		ViewControl_User View_User = new ViewControl_User();
		ViewControl_AccessRight View_AccessRight = new ViewControl_AccessRight();
		ViewControl_Event View_Event = new ViewControl_Event();
		ViewControl_Calendar View_Calendar = new ViewControl_Calendar();
		ViewControl_EventReportTemplate View_EventReportTemplate = new ViewControl_EventReportTemplate();
		ViewControl_AbsenceType View_AbsenceType = new ViewControl_AbsenceType();
		ViewControl_Absence View_Absence = new ViewControl_Absence();
		ViewControl_EventReport View_EventReport = new ViewControl_EventReport();

		ViewControl_BaseWorkSchedule View_BaseWorkSchedule = new ViewControl_BaseWorkSchedule();
		ViewControl_WorkTimeDoorGroup View_WorkTimeDoorGroup = new ViewControl_WorkTimeDoorGroup();
		ViewControl_WorkSchedule View_WorkSchedule = new ViewControl_WorkSchedule();
		ViewControl_ReportTemplateForTimeControl View_ReportForTimeControl = new ViewControl_ReportTemplateForTimeControl();
		ViewControl_WorkTimeReportTemplate View_WorkTimeReportTemplate = new ViewControl_WorkTimeReportTemplate();

		ViewControl_SendCommand View_SendCommand = new ViewControl_SendCommand();

		ViewControl_ConfigElement View_ConfigElement = new ViewControl_ConfigElement();

		/// <summary>
		/// Public, unlike the other views, so code outside the form can reach this view directly.
		/// </summary>
		public ViewControl_Passage View_Passage = new ViewControl_Passage();
		ViewControl_AccessPointGroup_APB View_AccessPointGroup_APB = new ViewControl_AccessPointGroup_APB();
		ViewControl_Badge View_Badge = new ViewControl_Badge();
		ViewControl_Firm View_Firm = new ViewControl_Firm();
		ViewControl_Car View_Car = new ViewControl_Car();

		ViewControl_User_ChangePersonalInfo View_User_ChangePersonalInfo = new ViewControl_User_ChangePersonalInfo();
		ViewControl_User_ChangePost View_User_ChangePost = new ViewControl_User_ChangePost();
		ViewControl_User_Fired View_User_Fired = new ViewControl_User_Fired();
		ViewControl_User_Hired View_User_Hired = new ViewControl_User_Hired();
		ViewControl_User_LastDay View_User_LastDay = new ViewControl_User_LastDay();
		ViewControl_User_TransferIn View_User_TransferIn = new ViewControl_User_TransferIn();
		ViewControl_User_TransferOut View_User_TransferOut = new ViewControl_User_TransferOut();

		/// <summary>
		/// Pairs Export.MyInitialize in the constructor with Export.MyTerminate in Dispose, so
		/// terminate runs only after a successful initialize and only once.
		/// </summary>
		private bool xlsExportActivated = false;

		private View_FormMain myView;

		/// <summary>
		/// While false, formMain_Closing cancels every close request; only stopDelegate sets it
		/// after shutdown has finished.
		/// </summary>
		public bool realClose = false;
		/// <summary>
		/// Stays non-null after the first close attempt, so repeated close requests do not start a
		/// second shutdown thread.
		/// </summary>
		System.Threading.Thread stopThread = null;
		
		/// <summary>
		/// Конструктор
		/// </summary>
		public formMain(DLoadSystem dLoadSystem)
		{
			// Must run first: every later step uses controls such as mainPanel, navBarTaskGroup
			// and barStaticItemCurOperator that are created here.
			InitializeComponent();

			this.Text = Application.ProductName;
 
			// Each stage is announced through the caller's callback before it runs; the flag is
			// always true in this constructor.
			dLoadSystem(WSContext.wsResourse.Message_LoadSystem_CreateEssentialControls, true);
			CreateEssentialControls();

			dLoadSystem(WSContext.wsResourse.Message_LoadSystem_LoadNavBarTaskGroup, true);
			LoadNavBarTaskGroup();

			dLoadSystem(WSContext.wsResourse.Message_LoadSystem_InitStatusBar, true);
			// The current operator is looked up by the ID stored at login; if no operator is
			// found, the status bar caption is left empty rather than failing.
			Operator curOp = 
				WSContext.wsModel.GetDatabaseObjectByID(typeof(Operator), WSContext.OperatorID) as Operator;
			if (curOp == null)
			{
				this.barStaticItemCurOperator.Caption = "";
			}
			else
			{
				this.barStaticItemCurOperator.Caption = WSContext.wsResourse.CurrentOperator(curOp.FullName);				
			}

			// по умолчанию - запуск процесса экспорта в MSExcel
			if (!xlsExportActivated)
			{
				// Export is started at most once per form; the flag lets Dispose know that it has
				// to terminate it.
				Pribeza.Quest2.XLSExport.Export.MyInitialize();
				xlsExportActivated = true;
			}

			dLoadSystem(WSContext.wsResourse.Message_LoadSystem_CreateMainView, true);

			// The main view object is created last, after the controls and navigator exist, and
			// receives both the shared model and this form.
			myView = new View_FormMain(WSContext.wsModel, this);

			// These image collections are reached through the type rather than an instance, so
			// replacing entries 0 and 1 changes the column menus of every grid in the process.
			DevExpress.XtraGrid.Menu.GridMenuImages.Column.Images[0] = imageListGridMenuLocalize.Images[0];
			DevExpress.XtraGrid.Menu.GridMenuImages.Column.Images[1] = imageListGridMenuLocalize.Images[1];

			// Same replacement for tree-list column menus, using the same two images.
			DevExpress.XtraTreeList.Menu.TreeListMenuImages.Column.Images[0] = imageListGridMenuLocalize.Images[0];
			DevExpress.XtraTreeList.Menu.TreeListMenuImages.Column.Images[1] = imageListGridMenuLocalize.Images[1];
		}

		/// <summary>
		/// Dispose
		/// </summary>
		protected override void Dispose( bool disposing )
		{			
			// Logoff is sent on every Dispose call, whatever the disposing flag says, and before
			// any components are released.
			LogoffOperatorInfo lfi = new LogoffOperatorInfo();
			lfi.HostName = System.Net.Dns.GetHostName();
			lfi.OperatorID = WSContext.OperatorID;

			((IAuthorization)WSContext.LSforWS).Logoff_Operator(lfi);

			// Managed components are released only on an explicit dispose, not during
			// finalization.
			if( disposing )
				if(components != null)
				{
					components.Dispose();
				}

			base.Dispose( disposing );

			// если необхоимо, завершаем процесс экспорта в MSExcel
			if (xlsExportActivated)
			{
				// Export is stopped after base disposal and only if the constructor had started
				// it.
				Pribeza.Quest2.XLSExport.Export.MyTerminate();
				xlsExportActivated = false;
			}
		}
		#region Form
		/// <summary>
		/// Designer-generated layout whose captions, sizes and positions come from the form's
		/// resources. The main menu holds View, Diagnostics, About and File; the style, language
		/// and diagnostics submenus and the layout toolbar are set never to show. Paint-style
		/// buttons share GroupIndex 1 and panel-style buttons share GroupIndex 2 as check buttons,
		/// and their Description strings are used as style names. MaxItemId is 62; items added at
		/// run time take their IDs from GetNewItemId. It also wires Load, Closing and Closed.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(formMain));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.barManagerMain = new DevExpress.XtraBars.BarManager(this.components);
			this.barStatusMenu = new DevExpress.XtraBars.Bar();
			this.barStaticItemCurOperator = new DevExpress.XtraBars.BarStaticItem();
			this.barMainMenu = new DevExpress.XtraBars.Bar();
			this.barButtonItemView = new DevExpress.XtraBars.BarSubItem();
			this.barMenuViewCross = new DevExpress.XtraBars.BarSubItem();
			this.barMenuStyle = new DevExpress.XtraBars.BarSubItem();
			this.barMenuStylePaint = new DevExpress.XtraBars.BarSubItem();
			this.barButtonPaintDefault = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonPaintWindowsXP = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonPaintOfficeXP = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonPaintOffice2000 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonPaintOffice2003 = new DevExpress.XtraBars.BarButtonItem();
			this.barMenuStyleControlPanel = new DevExpress.XtraBars.BarSubItem();
			this.barButtonControlPanelDefault = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
			this.barMenuLanguage = new DevExpress.XtraBars.BarSubItem();
			this.barMenuViewCheckPanelControl = new DevExpress.XtraBars.BarCheckItem();
			this.barMenuDiagnostics = new DevExpress.XtraBars.BarSubItem();
			this.barButtonItemDiagnosticsStatistics = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemDiagnosticsTest = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemAbout = new DevExpress.XtraBars.BarSubItem();
			this.m_bbLicence = new DevExpress.XtraBars.BarButtonItem();
			this.m_bbAbout = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemFile = new DevExpress.XtraBars.BarSubItem();
			this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
			this.barTempMenu = new DevExpress.XtraBars.Bar();
			this.barButtonLoadControlPanel = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonSaveLayoutNavBarTaskGroup = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonLoadLayoutNavBarTaskGroup = new DevExpress.XtraBars.BarButtonItem();
			this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.dockManagerTaskGroup = new DevExpress.XtraBars.Docking.DockManager();
			this.dockPanelTaskGroup = new DevExpress.XtraBars.Docking.DockPanel();
			this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
			this.navBarTaskGroup = new DevExpress.XtraNavBar.NavBarControl();
			this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
			this.barListItem1 = new DevExpress.XtraBars.BarListItem();
			this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
			this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
			this.barListItem2 = new DevExpress.XtraBars.BarListItem();
			this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
			this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
			this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
			this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
			this.barEditItem3 = new DevExpress.XtraBars.BarEditItem();
			this.barEditItem4 = new DevExpress.XtraBars.BarEditItem();
			this.imageMainList = new System.Windows.Forms.ImageList(this.components);
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.iPaintStyle = new DevExpress.XtraBars.BarSubItem();
			this.mainPanel = new System.Windows.Forms.Panel();
			this.barSubItem5 = new DevExpress.XtraBars.BarSubItem();
			this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
			this.imageListGridMenuLocalize = new System.Windows.Forms.ImageList(this.components);
			this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManagerTaskGroup)).BeginInit();
			this.dockPanelTaskGroup.SuspendLayout();
			this.dockPanel1_Container.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.navBarTaskGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageList1.ImageSize")));
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// barManagerMain
			// 
			this.barManagerMain.AllowCustomization = false;
			this.barManagerMain.AllowQuickCustomization = false;
			this.barManagerMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
																				this.barStatusMenu,
																				this.barMainMenu,
																				this.barTempMenu});
			this.barManagerMain.Controller = this.barAndDockingController1;
			this.barManagerMain.DockControls.Add(this.barDockControlTop);
			this.barManagerMain.DockControls.Add(this.barDockControlBottom);
			this.barManagerMain.DockControls.Add(this.barDockControlLeft);
			this.barManagerMain.DockControls.Add(this.barDockControlRight);
			this.barManagerMain.DockManager = this.dockManagerTaskGroup;
			this.barManagerMain.Form = this;
			this.barManagerMain.Images = this.imageList1;
			this.barManagerMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
																					 this.barStaticItemCurOperator,
																					 this.barButtonItemFile,
																					 this.barButtonItemView,
																					 this.barMenuViewCheckPanelControl,
																					 this.barMenuViewCross,
																					 this.barButtonLoadControlPanel,
																					 this.barButtonSaveLayoutNavBarTaskGroup,
																					 this.barButtonLoadLayoutNavBarTaskGroup,
																					 this.barButtonItem2,
																					 this.barMenuStyle,
																					 this.barButtonPaintDefault,
																					 this.barButtonPaintWindowsXP,
																					 this.barButtonPaintOfficeXP,
																					 this.barButtonPaintOffice2000,
																					 this.barButtonPaintOffice2003,
																					 this.barMenuStylePaint,
																					 this.barMenuStyleControlPanel,
																					 this.barButtonControlPanelDefault,
																					 this.barButtonItem4,
																					 this.barButtonItem6,
																					 this.barButtonItem7,
																					 this.barListItem1,
																					 this.barSubItem2,
																					 this.barMenuLanguage,
																					 this.barButtonItem3,
																					 this.barButtonItem5,
																					 this.barButtonItemAbout,
																					 this.barMenuDiagnostics,
																					 this.barButtonItemDiagnosticsStatistics,
																					 this.barButtonItemDiagnosticsTest,
																					 this.barListItem2,
																					 this.barEditItem1,
																					 this.barButtonItem9,
																					 this.barButtonItem10,
																					 this.barButtonItem11,
																					 this.barEditItem2,
																					 this.m_bbLicence,
																					 this.m_bbAbout,
																					 this.barSubItem1,
																					 this.barEditItem3,
																					 this.barButtonItem1,
																					 this.barEditItem4});
			this.barManagerMain.MainMenu = this.barMainMenu;
			this.barManagerMain.MaxItemId = 62;
			this.barManagerMain.StatusBar = this.barStatusMenu;
			// 
			// barStatusMenu
			// 
			this.barStatusMenu.BarName = "barStatusMenu";
			this.barStatusMenu.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
			this.barStatusMenu.DockCol = 0;
			this.barStatusMenu.DockRow = 0;
			this.barStatusMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
			this.barStatusMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																									   new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemCurOperator)});
			this.barStatusMenu.OptionsBar.AllowQuickCustomization = false;
			this.barStatusMenu.OptionsBar.DisableClose = true;
			this.barStatusMenu.OptionsBar.DisableCustomization = true;
			this.barStatusMenu.OptionsBar.DrawDragBorder = false;
			this.barStatusMenu.OptionsBar.DrawSizeGrip = true;
			this.barStatusMenu.OptionsBar.UseWholeRow = true;
			this.barStatusMenu.Text = resources.GetString("barStatusMenu.Text");
			// 
			// barStaticItemCurOperator
			// 
			this.barStaticItemCurOperator.AccessibleDescription = resources.GetString("barStaticItemCurOperator.AccessibleDescription");
			this.barStaticItemCurOperator.AccessibleName = resources.GetString("barStaticItemCurOperator.AccessibleName");
			this.barStaticItemCurOperator.Caption = resources.GetString("barStaticItemCurOperator.Caption");
			this.barStaticItemCurOperator.Description = resources.GetString("barStaticItemCurOperator.Description");
			this.barStaticItemCurOperator.Hint = resources.GetString("barStaticItemCurOperator.Hint");
			this.barStaticItemCurOperator.Id = 1;
			this.barStaticItemCurOperator.Name = "barStaticItemCurOperator";
			this.barStaticItemCurOperator.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// barMainMenu
			// 
			this.barMainMenu.BarName = "barMainMenu";
			this.barMainMenu.DockCol = 0;
			this.barMainMenu.DockRow = 0;
			this.barMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.barMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																									 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemView),
																									 new DevExpress.XtraBars.LinkPersistInfo(this.barMenuDiagnostics),
																									 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAbout),
																									 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFile)});
			this.barMainMenu.OptionsBar.AllowQuickCustomization = false;
			this.barMainMenu.OptionsBar.DisableClose = true;
			this.barMainMenu.OptionsBar.DisableCustomization = true;
			this.barMainMenu.OptionsBar.UseWholeRow = true;
			this.barMainMenu.Text = resources.GetString("barMainMenu.Text");
			// 
			// barButtonItemView
			// 
			this.barButtonItemView.AccessibleDescription = resources.GetString("barButtonItemView.AccessibleDescription");
			this.barButtonItemView.AccessibleName = resources.GetString("barButtonItemView.AccessibleName");
			this.barButtonItemView.Caption = resources.GetString("barButtonItemView.Caption");
			this.barButtonItemView.CategoryGuid = new System.Guid("4b500c6c-e915-4ee8-befc-568417126c06");
			this.barButtonItemView.Description = resources.GetString("barButtonItemView.Description");
			this.barButtonItemView.Hint = resources.GetString("barButtonItemView.Hint");
			this.barButtonItemView.Id = 4;
			this.barButtonItemView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																										   new DevExpress.XtraBars.LinkPersistInfo(this.barMenuViewCross),
																										   new DevExpress.XtraBars.LinkPersistInfo(this.barMenuStyle, true),
																										   new DevExpress.XtraBars.LinkPersistInfo(this.barMenuLanguage),
																										   new DevExpress.XtraBars.LinkPersistInfo(this.barMenuViewCheckPanelControl, true)});
			this.barButtonItemView.Name = "barButtonItemView";
			// 
			// barMenuViewCross
			// 
			this.barMenuViewCross.AccessibleDescription = resources.GetString("barMenuViewCross.AccessibleDescription");
			this.barMenuViewCross.AccessibleName = resources.GetString("barMenuViewCross.AccessibleName");
			this.barMenuViewCross.Caption = resources.GetString("barMenuViewCross.Caption");
			this.barMenuViewCross.CategoryGuid = new System.Guid("114d890f-5da7-4f26-be84-bc5179726025");
			this.barMenuViewCross.Description = resources.GetString("barMenuViewCross.Description");
			this.barMenuViewCross.Hint = resources.GetString("barMenuViewCross.Hint");
			this.barMenuViewCross.Id = 6;
			this.barMenuViewCross.ImageIndex = 40;
			this.barMenuViewCross.Name = "barMenuViewCross";
			// 
			// barMenuStyle
			// 
			this.barMenuStyle.AccessibleDescription = resources.GetString("barMenuStyle.AccessibleDescription");
			this.barMenuStyle.AccessibleName = resources.GetString("barMenuStyle.AccessibleName");
			this.barMenuStyle.Caption = resources.GetString("barMenuStyle.Caption");
			this.barMenuStyle.Description = resources.GetString("barMenuStyle.Description");
			this.barMenuStyle.Hint = resources.GetString("barMenuStyle.Hint");
			this.barMenuStyle.Id = 16;
			this.barMenuStyle.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																									  new DevExpress.XtraBars.LinkPersistInfo(this.barMenuStylePaint),
																									  new DevExpress.XtraBars.LinkPersistInfo(this.barMenuStyleControlPanel)});
			this.barMenuStyle.Name = "barMenuStyle";
			this.barMenuStyle.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// barMenuStylePaint
			// 
			this.barMenuStylePaint.AccessibleDescription = resources.GetString("barMenuStylePaint.AccessibleDescription");
			this.barMenuStylePaint.AccessibleName = resources.GetString("barMenuStylePaint.AccessibleName");
			this.barMenuStylePaint.Caption = resources.GetString("barMenuStylePaint.Caption");
			this.barMenuStylePaint.Description = resources.GetString("barMenuStylePaint.Description");
			this.barMenuStylePaint.Hint = resources.GetString("barMenuStylePaint.Hint");
			this.barMenuStylePaint.Id = 22;
			this.barMenuStylePaint.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																										  new DevExpress.XtraBars.LinkPersistInfo(this.barButtonPaintDefault),
																										  new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyleCheck, this.barButtonPaintWindowsXP, DevExpress.XtraBars.BarItemPaintStyle.Standard),
																										  new DevExpress.XtraBars.LinkPersistInfo(this.barButtonPaintOfficeXP),
																										  new DevExpress.XtraBars.LinkPersistInfo(this.barButtonPaintOffice2000),
																										  new DevExpress.XtraBars.LinkPersistInfo(this.barButtonPaintOffice2003)});
			this.barMenuStylePaint.Name = "barMenuStylePaint";
			// 
			// barButtonPaintDefault
			// 
			this.barButtonPaintDefault.AccessibleDescription = resources.GetString("barButtonPaintDefault.AccessibleDescription");
			this.barButtonPaintDefault.AccessibleName = resources.GetString("barButtonPaintDefault.AccessibleName");
			this.barButtonPaintDefault.AllowAllUp = true;
			this.barButtonPaintDefault.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonPaintDefault.Caption = resources.GetString("barButtonPaintDefault.Caption");
			this.barButtonPaintDefault.Description = resources.GetString("barButtonPaintDefault.Description");
			this.barButtonPaintDefault.GroupIndex = 1;
			this.barButtonPaintDefault.Hint = resources.GetString("barButtonPaintDefault.Hint");
			this.barButtonPaintDefault.Id = 17;
			this.barButtonPaintDefault.Name = "barButtonPaintDefault";
			this.barButtonPaintDefault.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDefault_ItemClick);
			// 
			// barButtonPaintWindowsXP
			// 
			this.barButtonPaintWindowsXP.AccessibleDescription = resources.GetString("barButtonPaintWindowsXP.AccessibleDescription");
			this.barButtonPaintWindowsXP.AccessibleName = resources.GetString("barButtonPaintWindowsXP.AccessibleName");
			this.barButtonPaintWindowsXP.AllowAllUp = true;
			this.barButtonPaintWindowsXP.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonPaintWindowsXP.Caption = resources.GetString("barButtonPaintWindowsXP.Caption");
			this.barButtonPaintWindowsXP.Description = resources.GetString("barButtonPaintWindowsXP.Description");
			this.barButtonPaintWindowsXP.GroupIndex = 1;
			this.barButtonPaintWindowsXP.Hint = resources.GetString("barButtonPaintWindowsXP.Hint");
			this.barButtonPaintWindowsXP.Id = 18;
			this.barButtonPaintWindowsXP.Name = "barButtonPaintWindowsXP";
			this.barButtonPaintWindowsXP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDefault_ItemClick);
			// 
			// barButtonPaintOfficeXP
			// 
			this.barButtonPaintOfficeXP.AccessibleDescription = resources.GetString("barButtonPaintOfficeXP.AccessibleDescription");
			this.barButtonPaintOfficeXP.AccessibleName = resources.GetString("barButtonPaintOfficeXP.AccessibleName");
			this.barButtonPaintOfficeXP.AllowAllUp = true;
			this.barButtonPaintOfficeXP.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonPaintOfficeXP.Caption = resources.GetString("barButtonPaintOfficeXP.Caption");
			this.barButtonPaintOfficeXP.Description = resources.GetString("barButtonPaintOfficeXP.Description");
			this.barButtonPaintOfficeXP.GroupIndex = 1;
			this.barButtonPaintOfficeXP.Hint = resources.GetString("barButtonPaintOfficeXP.Hint");
			this.barButtonPaintOfficeXP.Id = 19;
			this.barButtonPaintOfficeXP.Name = "barButtonPaintOfficeXP";
			this.barButtonPaintOfficeXP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDefault_ItemClick);
			// 
			// barButtonPaintOffice2000
			// 
			this.barButtonPaintOffice2000.AccessibleDescription = resources.GetString("barButtonPaintOffice2000.AccessibleDescription");
			this.barButtonPaintOffice2000.AccessibleName = resources.GetString("barButtonPaintOffice2000.AccessibleName");
			this.barButtonPaintOffice2000.AllowAllUp = true;
			this.barButtonPaintOffice2000.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonPaintOffice2000.Caption = resources.GetString("barButtonPaintOffice2000.Caption");
			this.barButtonPaintOffice2000.Description = resources.GetString("barButtonPaintOffice2000.Description");
			this.barButtonPaintOffice2000.GroupIndex = 1;
			this.barButtonPaintOffice2000.Hint = resources.GetString("barButtonPaintOffice2000.Hint");
			this.barButtonPaintOffice2000.Id = 20;
			this.barButtonPaintOffice2000.Name = "barButtonPaintOffice2000";
			this.barButtonPaintOffice2000.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDefault_ItemClick);
			// 
			// barButtonPaintOffice2003
			// 
			this.barButtonPaintOffice2003.AccessibleDescription = resources.GetString("barButtonPaintOffice2003.AccessibleDescription");
			this.barButtonPaintOffice2003.AccessibleName = resources.GetString("barButtonPaintOffice2003.AccessibleName");
			this.barButtonPaintOffice2003.AllowAllUp = true;
			this.barButtonPaintOffice2003.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonPaintOffice2003.Caption = resources.GetString("barButtonPaintOffice2003.Caption");
			this.barButtonPaintOffice2003.Description = resources.GetString("barButtonPaintOffice2003.Description");
			this.barButtonPaintOffice2003.GroupIndex = 1;
			this.barButtonPaintOffice2003.Hint = resources.GetString("barButtonPaintOffice2003.Hint");
			this.barButtonPaintOffice2003.Id = 21;
			this.barButtonPaintOffice2003.Name = "barButtonPaintOffice2003";
			this.barButtonPaintOffice2003.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDefault_ItemClick);
			// 
			// barMenuStyleControlPanel
			// 
			this.barMenuStyleControlPanel.AccessibleDescription = resources.GetString("barMenuStyleControlPanel.AccessibleDescription");
			this.barMenuStyleControlPanel.AccessibleName = resources.GetString("barMenuStyleControlPanel.AccessibleName");
			this.barMenuStyleControlPanel.Caption = resources.GetString("barMenuStyleControlPanel.Caption");
			this.barMenuStyleControlPanel.Description = resources.GetString("barMenuStyleControlPanel.Description");
			this.barMenuStyleControlPanel.Hint = resources.GetString("barMenuStyleControlPanel.Hint");
			this.barMenuStyleControlPanel.Id = 24;
			this.barMenuStyleControlPanel.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																											  new DevExpress.XtraBars.LinkPersistInfo(this.barButtonControlPanelDefault),
																											  new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7),
																											  new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6),
																											  new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4)});
			this.barMenuStyleControlPanel.Name = "barMenuStyleControlPanel";
			// 
			// barButtonControlPanelDefault
			// 
			this.barButtonControlPanelDefault.AccessibleDescription = resources.GetString("barButtonControlPanelDefault.AccessibleDescription");
			this.barButtonControlPanelDefault.AccessibleName = resources.GetString("barButtonControlPanelDefault.AccessibleName");
			this.barButtonControlPanelDefault.AllowAllUp = true;
			this.barButtonControlPanelDefault.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonControlPanelDefault.Caption = resources.GetString("barButtonControlPanelDefault.Caption");
			this.barButtonControlPanelDefault.Description = resources.GetString("barButtonControlPanelDefault.Description");
			this.barButtonControlPanelDefault.GroupIndex = 2;
			this.barButtonControlPanelDefault.Hint = resources.GetString("barButtonControlPanelDefault.Hint");
			this.barButtonControlPanelDefault.Id = 25;
			this.barButtonControlPanelDefault.Name = "barButtonControlPanelDefault";
			this.barButtonControlPanelDefault.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonControlPanelDefault_ItemClick);
			// 
			// barButtonItem7
			// 
			this.barButtonItem7.AccessibleDescription = resources.GetString("barButtonItem7.AccessibleDescription");
			this.barButtonItem7.AccessibleName = resources.GetString("barButtonItem7.AccessibleName");
			this.barButtonItem7.AllowAllUp = true;
			this.barButtonItem7.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonItem7.Caption = resources.GetString("barButtonItem7.Caption");
			this.barButtonItem7.Description = resources.GetString("barButtonItem7.Description");
			this.barButtonItem7.GroupIndex = 2;
			this.barButtonItem7.Hint = resources.GetString("barButtonItem7.Hint");
			this.barButtonItem7.Id = 28;
			this.barButtonItem7.Name = "barButtonItem7";
			this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonControlPanelDefault_ItemClick);
			// 
			// barButtonItem6
			// 
			this.barButtonItem6.AccessibleDescription = resources.GetString("barButtonItem6.AccessibleDescription");
			this.barButtonItem6.AccessibleName = resources.GetString("barButtonItem6.AccessibleName");
			this.barButtonItem6.AllowAllUp = true;
			this.barButtonItem6.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonItem6.Caption = resources.GetString("barButtonItem6.Caption");
			this.barButtonItem6.Description = resources.GetString("barButtonItem6.Description");
			this.barButtonItem6.GroupIndex = 2;
			this.barButtonItem6.Hint = resources.GetString("barButtonItem6.Hint");
			this.barButtonItem6.Id = 27;
			this.barButtonItem6.Name = "barButtonItem6";
			this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonControlPanelDefault_ItemClick);
			// 
			// barButtonItem4
			// 
			this.barButtonItem4.AccessibleDescription = resources.GetString("barButtonItem4.AccessibleDescription");
			this.barButtonItem4.AccessibleName = resources.GetString("barButtonItem4.AccessibleName");
			this.barButtonItem4.AllowAllUp = true;
			this.barButtonItem4.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonItem4.Caption = resources.GetString("barButtonItem4.Caption");
			this.barButtonItem4.Description = resources.GetString("barButtonItem4.Description");
			this.barButtonItem4.GroupIndex = 2;
			this.barButtonItem4.Hint = resources.GetString("barButtonItem4.Hint");
			this.barButtonItem4.Id = 26;
			this.barButtonItem4.Name = "barButtonItem4";
			this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonControlPanelDefault_ItemClick);
			// 
			// barMenuLanguage
			// 
			this.barMenuLanguage.AccessibleDescription = resources.GetString("barMenuLanguage.AccessibleDescription");
			this.barMenuLanguage.AccessibleName = resources.GetString("barMenuLanguage.AccessibleName");
			this.barMenuLanguage.Caption = resources.GetString("barMenuLanguage.Caption");
			this.barMenuLanguage.Description = resources.GetString("barMenuLanguage.Description");
			this.barMenuLanguage.Hint = resources.GetString("barMenuLanguage.Hint");
			this.barMenuLanguage.Id = 32;
			this.barMenuLanguage.Name = "barMenuLanguage";
			this.barMenuLanguage.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// barMenuViewCheckPanelControl
			// 
			this.barMenuViewCheckPanelControl.AccessibleDescription = resources.GetString("barMenuViewCheckPanelControl.AccessibleDescription");
			this.barMenuViewCheckPanelControl.AccessibleName = resources.GetString("barMenuViewCheckPanelControl.AccessibleName");
			this.barMenuViewCheckPanelControl.Caption = resources.GetString("barMenuViewCheckPanelControl.Caption");
			this.barMenuViewCheckPanelControl.CategoryGuid = new System.Guid("4b500c6c-e915-4ee8-befc-568417126c06");
			this.barMenuViewCheckPanelControl.Checked = true;
			this.barMenuViewCheckPanelControl.Description = resources.GetString("barMenuViewCheckPanelControl.Description");
			this.barMenuViewCheckPanelControl.Hint = resources.GetString("barMenuViewCheckPanelControl.Hint");
			this.barMenuViewCheckPanelControl.Id = 5;
			this.barMenuViewCheckPanelControl.Name = "barMenuViewCheckPanelControl";
			this.barMenuViewCheckPanelControl.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barMenuViewCheckPanelControl_CheckedChanged_1);
			// 
			// barMenuDiagnostics
			// 
			this.barMenuDiagnostics.AccessibleDescription = resources.GetString("barMenuDiagnostics.AccessibleDescription");
			this.barMenuDiagnostics.AccessibleName = resources.GetString("barMenuDiagnostics.AccessibleName");
			this.barMenuDiagnostics.Caption = resources.GetString("barMenuDiagnostics.Caption");
			this.barMenuDiagnostics.Description = resources.GetString("barMenuDiagnostics.Description");
			this.barMenuDiagnostics.Enabled = false;
			this.barMenuDiagnostics.Hint = resources.GetString("barMenuDiagnostics.Hint");
			this.barMenuDiagnostics.Id = 41;
			this.barMenuDiagnostics.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																											new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDiagnosticsStatistics),
																											new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDiagnosticsTest)});
			this.barMenuDiagnostics.Name = "barMenuDiagnostics";
			this.barMenuDiagnostics.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// barButtonItemDiagnosticsStatistics
			// 
			this.barButtonItemDiagnosticsStatistics.AccessibleDescription = resources.GetString("barButtonItemDiagnosticsStatistics.AccessibleDescription");
			this.barButtonItemDiagnosticsStatistics.AccessibleName = resources.GetString("barButtonItemDiagnosticsStatistics.AccessibleName");
			this.barButtonItemDiagnosticsStatistics.Caption = resources.GetString("barButtonItemDiagnosticsStatistics.Caption");
			this.barButtonItemDiagnosticsStatistics.Description = resources.GetString("barButtonItemDiagnosticsStatistics.Description");
			this.barButtonItemDiagnosticsStatistics.Hint = resources.GetString("barButtonItemDiagnosticsStatistics.Hint");
			this.barButtonItemDiagnosticsStatistics.Id = 42;
			this.barButtonItemDiagnosticsStatistics.Name = "barButtonItemDiagnosticsStatistics";
			this.barButtonItemDiagnosticsStatistics.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDiagnosticsStatistics_ItemClick);
			// 
			// barButtonItemDiagnosticsTest
			// 
			this.barButtonItemDiagnosticsTest.AccessibleDescription = resources.GetString("barButtonItemDiagnosticsTest.AccessibleDescription");
			this.barButtonItemDiagnosticsTest.AccessibleName = resources.GetString("barButtonItemDiagnosticsTest.AccessibleName");
			this.barButtonItemDiagnosticsTest.Caption = resources.GetString("barButtonItemDiagnosticsTest.Caption");
			this.barButtonItemDiagnosticsTest.Description = resources.GetString("barButtonItemDiagnosticsTest.Description");
			this.barButtonItemDiagnosticsTest.Hint = resources.GetString("barButtonItemDiagnosticsTest.Hint");
			this.barButtonItemDiagnosticsTest.Id = 43;
			this.barButtonItemDiagnosticsTest.Name = "barButtonItemDiagnosticsTest";
			this.barButtonItemDiagnosticsTest.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDiagnosticsTest_ItemClick);
			// 
			// barButtonItemAbout
			// 
			this.barButtonItemAbout.AccessibleDescription = resources.GetString("barButtonItemAbout.AccessibleDescription");
			this.barButtonItemAbout.AccessibleName = resources.GetString("barButtonItemAbout.AccessibleName");
			this.barButtonItemAbout.Caption = resources.GetString("barButtonItemAbout.Caption");
			this.barButtonItemAbout.Description = resources.GetString("barButtonItemAbout.Description");
			this.barButtonItemAbout.Hint = resources.GetString("barButtonItemAbout.Hint");
			this.barButtonItemAbout.Id = 40;
			this.barButtonItemAbout.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																											new DevExpress.XtraBars.LinkPersistInfo(this.m_bbLicence),
																											new DevExpress.XtraBars.LinkPersistInfo(this.m_bbAbout)});
			this.barButtonItemAbout.Name = "barButtonItemAbout";
			// 
			// m_bbLicence
			// 
			this.m_bbLicence.AccessibleDescription = resources.GetString("m_bbLicence.AccessibleDescription");
			this.m_bbLicence.AccessibleName = resources.GetString("m_bbLicence.AccessibleName");
			this.m_bbLicence.Caption = resources.GetString("m_bbLicence.Caption");
			this.m_bbLicence.Description = resources.GetString("m_bbLicence.Description");
			this.m_bbLicence.Hint = resources.GetString("m_bbLicence.Hint");
			this.m_bbLicence.Id = 57;
			this.m_bbLicence.ImageIndex = 41;
			this.m_bbLicence.Name = "m_bbLicence";
			this.m_bbLicence.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_bbLicence_ItemClick);
			// 
			// m_bbAbout
			// 
			this.m_bbAbout.AccessibleDescription = resources.GetString("m_bbAbout.AccessibleDescription");
			this.m_bbAbout.AccessibleName = resources.GetString("m_bbAbout.AccessibleName");
			this.m_bbAbout.Caption = resources.GetString("m_bbAbout.Caption");
			this.m_bbAbout.Description = resources.GetString("m_bbAbout.Description");
			this.m_bbAbout.Hint = resources.GetString("m_bbAbout.Hint");
			this.m_bbAbout.Id = 58;
			this.m_bbAbout.ImageIndex = 42;
			this.m_bbAbout.Name = "m_bbAbout";
			this.m_bbAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_bbAbout_ItemClick);
			// 
			// barButtonItemFile
			// 
			this.barButtonItemFile.AccessibleDescription = resources.GetString("barButtonItemFile.AccessibleDescription");
			this.barButtonItemFile.AccessibleName = resources.GetString("barButtonItemFile.AccessibleName");
			this.barButtonItemFile.Caption = resources.GetString("barButtonItemFile.Caption");
			this.barButtonItemFile.CategoryGuid = new System.Guid("0aaf60bb-3606-4b5f-8e6d-6e57bf86c8e2");
			this.barButtonItemFile.Description = resources.GetString("barButtonItemFile.Description");
			this.barButtonItemFile.Hint = resources.GetString("barButtonItemFile.Hint");
			this.barButtonItemFile.Id = 3;
			this.barButtonItemFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																										   new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1)});
			this.barButtonItemFile.Name = "barButtonItemFile";
			// 
			// barButtonItem1
			// 
			this.barButtonItem1.AccessibleDescription = resources.GetString("barButtonItem1.AccessibleDescription");
			this.barButtonItem1.AccessibleName = resources.GetString("barButtonItem1.AccessibleName");
			this.barButtonItem1.Caption = resources.GetString("barButtonItem1.Caption");
			this.barButtonItem1.Description = resources.GetString("barButtonItem1.Description");
			this.barButtonItem1.Hint = resources.GetString("barButtonItem1.Hint");
			this.barButtonItem1.Id = 60;
			this.barButtonItem1.ImageIndex = 43;
			this.barButtonItem1.Name = "barButtonItem1";
			this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExit_ItemClick);
			// 
			// barTempMenu
			// 
			this.barTempMenu.BarName = "barTempMenu";
			this.barTempMenu.DockCol = 0;
			this.barTempMenu.DockRow = 1;
			this.barTempMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.barTempMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																									 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonLoadControlPanel),
																									 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSaveLayoutNavBarTaskGroup),
																									 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonLoadLayoutNavBarTaskGroup)});
			this.barTempMenu.OptionsBar.AllowQuickCustomization = false;
			this.barTempMenu.OptionsBar.DisableCustomization = true;
			this.barTempMenu.OptionsBar.Hidden = true;
			this.barTempMenu.Text = resources.GetString("barTempMenu.Text");
			this.barTempMenu.Visible = false;
			// 
			// barButtonLoadControlPanel
			// 
			this.barButtonLoadControlPanel.AccessibleDescription = resources.GetString("barButtonLoadControlPanel.AccessibleDescription");
			this.barButtonLoadControlPanel.AccessibleName = resources.GetString("barButtonLoadControlPanel.AccessibleName");
			this.barButtonLoadControlPanel.Caption = resources.GetString("barButtonLoadControlPanel.Caption");
			this.barButtonLoadControlPanel.Description = resources.GetString("barButtonLoadControlPanel.Description");
			this.barButtonLoadControlPanel.Hint = resources.GetString("barButtonLoadControlPanel.Hint");
			this.barButtonLoadControlPanel.Id = 11;
			this.barButtonLoadControlPanel.Name = "barButtonLoadControlPanel";
			this.barButtonLoadControlPanel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonLoadControlPanel_ItemClick);
			// 
			// barButtonSaveLayoutNavBarTaskGroup
			// 
			this.barButtonSaveLayoutNavBarTaskGroup.AccessibleDescription = resources.GetString("barButtonSaveLayoutNavBarTaskGroup.AccessibleDescription");
			this.barButtonSaveLayoutNavBarTaskGroup.AccessibleName = resources.GetString("barButtonSaveLayoutNavBarTaskGroup.AccessibleName");
			this.barButtonSaveLayoutNavBarTaskGroup.Caption = resources.GetString("barButtonSaveLayoutNavBarTaskGroup.Caption");
			this.barButtonSaveLayoutNavBarTaskGroup.Description = resources.GetString("barButtonSaveLayoutNavBarTaskGroup.Description");
			this.barButtonSaveLayoutNavBarTaskGroup.Hint = resources.GetString("barButtonSaveLayoutNavBarTaskGroup.Hint");
			this.barButtonSaveLayoutNavBarTaskGroup.Id = 12;
			this.barButtonSaveLayoutNavBarTaskGroup.Name = "barButtonSaveLayoutNavBarTaskGroup";
			this.barButtonSaveLayoutNavBarTaskGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSaveLayoutNavBarTaskGroup_ItemClick);
			// 
			// barButtonLoadLayoutNavBarTaskGroup
			// 
			this.barButtonLoadLayoutNavBarTaskGroup.AccessibleDescription = resources.GetString("barButtonLoadLayoutNavBarTaskGroup.AccessibleDescription");
			this.barButtonLoadLayoutNavBarTaskGroup.AccessibleName = resources.GetString("barButtonLoadLayoutNavBarTaskGroup.AccessibleName");
			this.barButtonLoadLayoutNavBarTaskGroup.Caption = resources.GetString("barButtonLoadLayoutNavBarTaskGroup.Caption");
			this.barButtonLoadLayoutNavBarTaskGroup.Description = resources.GetString("barButtonLoadLayoutNavBarTaskGroup.Description");
			this.barButtonLoadLayoutNavBarTaskGroup.Hint = resources.GetString("barButtonLoadLayoutNavBarTaskGroup.Hint");
			this.barButtonLoadLayoutNavBarTaskGroup.Id = 13;
			this.barButtonLoadLayoutNavBarTaskGroup.Name = "barButtonLoadLayoutNavBarTaskGroup";
			this.barButtonLoadLayoutNavBarTaskGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonLoadLayoutNavBarTaskGroup_ItemClick);
			// 
			// barAndDockingController1
			// 
			this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.AccessibleDescription = resources.GetString("barDockControlTop.AccessibleDescription");
			this.barDockControlTop.AccessibleName = resources.GetString("barDockControlTop.AccessibleName");
			this.barDockControlTop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("barDockControlTop.Anchor")));
			this.barDockControlTop.Enabled = ((bool)(resources.GetObject("barDockControlTop.Enabled")));
			this.barDockControlTop.Font = ((System.Drawing.Font)(resources.GetObject("barDockControlTop.Font")));
			this.barDockControlTop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("barDockControlTop.ImeMode")));
			this.barDockControlTop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("barDockControlTop.RightToLeft")));
			this.barDockControlTop.Text = resources.GetString("barDockControlTop.Text");
			this.barDockControlTop.Visible = ((bool)(resources.GetObject("barDockControlTop.Visible")));
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.AccessibleDescription = resources.GetString("barDockControlBottom.AccessibleDescription");
			this.barDockControlBottom.AccessibleName = resources.GetString("barDockControlBottom.AccessibleName");
			this.barDockControlBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("barDockControlBottom.Anchor")));
			this.barDockControlBottom.Enabled = ((bool)(resources.GetObject("barDockControlBottom.Enabled")));
			this.barDockControlBottom.Font = ((System.Drawing.Font)(resources.GetObject("barDockControlBottom.Font")));
			this.barDockControlBottom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("barDockControlBottom.ImeMode")));
			this.barDockControlBottom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("barDockControlBottom.RightToLeft")));
			this.barDockControlBottom.Text = resources.GetString("barDockControlBottom.Text");
			this.barDockControlBottom.Visible = ((bool)(resources.GetObject("barDockControlBottom.Visible")));
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.AccessibleDescription = resources.GetString("barDockControlLeft.AccessibleDescription");
			this.barDockControlLeft.AccessibleName = resources.GetString("barDockControlLeft.AccessibleName");
			this.barDockControlLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("barDockControlLeft.Anchor")));
			this.barDockControlLeft.Enabled = ((bool)(resources.GetObject("barDockControlLeft.Enabled")));
			this.barDockControlLeft.Font = ((System.Drawing.Font)(resources.GetObject("barDockControlLeft.Font")));
			this.barDockControlLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("barDockControlLeft.ImeMode")));
			this.barDockControlLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("barDockControlLeft.RightToLeft")));
			this.barDockControlLeft.Text = resources.GetString("barDockControlLeft.Text");
			this.barDockControlLeft.Visible = ((bool)(resources.GetObject("barDockControlLeft.Visible")));
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.AccessibleDescription = resources.GetString("barDockControlRight.AccessibleDescription");
			this.barDockControlRight.AccessibleName = resources.GetString("barDockControlRight.AccessibleName");
			this.barDockControlRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("barDockControlRight.Anchor")));
			this.barDockControlRight.Enabled = ((bool)(resources.GetObject("barDockControlRight.Enabled")));
			this.barDockControlRight.Font = ((System.Drawing.Font)(resources.GetObject("barDockControlRight.Font")));
			this.barDockControlRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("barDockControlRight.ImeMode")));
			this.barDockControlRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("barDockControlRight.RightToLeft")));
			this.barDockControlRight.Text = resources.GetString("barDockControlRight.Text");
			this.barDockControlRight.Visible = ((bool)(resources.GetObject("barDockControlRight.Visible")));
			// 
			// dockManagerTaskGroup
			// 
			this.dockManagerTaskGroup.Controller = this.barAndDockingController1;
			this.dockManagerTaskGroup.Form = this;
			this.dockManagerTaskGroup.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
																										  this.dockPanelTaskGroup});
			this.dockManagerTaskGroup.TopZIndexControls.AddRange(new string[] {
																				  "DevExpress.XtraBars.BarDockControl",
																				  "System.Windows.Forms.StatusBar"});
			// 
			// dockPanelTaskGroup
			// 
			this.dockPanelTaskGroup.AccessibleDescription = resources.GetString("dockPanelTaskGroup.AccessibleDescription");
			this.dockPanelTaskGroup.AccessibleName = resources.GetString("dockPanelTaskGroup.AccessibleName");
			this.dockPanelTaskGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dockPanelTaskGroup.Anchor")));
			this.dockPanelTaskGroup.AutoScroll = ((bool)(resources.GetObject("dockPanelTaskGroup.AutoScroll")));
			this.dockPanelTaskGroup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("dockPanelTaskGroup.AutoScrollMargin")));
			this.dockPanelTaskGroup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("dockPanelTaskGroup.AutoScrollMinSize")));
			this.dockPanelTaskGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dockPanelTaskGroup.BackgroundImage")));
			this.dockPanelTaskGroup.Controls.Add(this.dockPanel1_Container);
			this.dockPanelTaskGroup.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
			this.dockPanelTaskGroup.Enabled = ((bool)(resources.GetObject("dockPanelTaskGroup.Enabled")));
			this.dockPanelTaskGroup.Font = ((System.Drawing.Font)(resources.GetObject("dockPanelTaskGroup.Font")));
			this.dockPanelTaskGroup.Hint = resources.GetString("dockPanelTaskGroup.Hint");
			this.dockPanelTaskGroup.ID = new System.Guid("604e0197-ff45-4b0a-a675-cccf236350bc");
			this.dockPanelTaskGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dockPanelTaskGroup.ImeMode")));
			this.dockPanelTaskGroup.Location = ((System.Drawing.Point)(resources.GetObject("dockPanelTaskGroup.Location")));
			this.dockPanelTaskGroup.Name = "dockPanelTaskGroup";
			this.dockPanelTaskGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dockPanelTaskGroup.RightToLeft")));
			this.dockPanelTaskGroup.Size = ((System.Drawing.Size)(resources.GetObject("dockPanelTaskGroup.Size")));
			this.dockPanelTaskGroup.TabText = resources.GetString("dockPanelTaskGroup.TabText");
			this.dockPanelTaskGroup.Text = resources.GetString("dockPanelTaskGroup.Text");
			this.dockPanelTaskGroup.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dockPanelTaskGroup_ClosedPanel);
			// 
			// dockPanel1_Container
			// 
			this.dockPanel1_Container.AccessibleDescription = resources.GetString("dockPanel1_Container.AccessibleDescription");
			this.dockPanel1_Container.AccessibleName = resources.GetString("dockPanel1_Container.AccessibleName");
			this.dockPanel1_Container.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dockPanel1_Container.Anchor")));
			this.dockPanel1_Container.AutoScroll = ((bool)(resources.GetObject("dockPanel1_Container.AutoScroll")));
			this.dockPanel1_Container.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("dockPanel1_Container.AutoScrollMargin")));
			this.dockPanel1_Container.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("dockPanel1_Container.AutoScrollMinSize")));
			this.dockPanel1_Container.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dockPanel1_Container.BackgroundImage")));
			this.dockPanel1_Container.Controls.Add(this.navBarTaskGroup);
			this.dockPanel1_Container.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dockPanel1_Container.Dock")));
			this.dockPanel1_Container.Enabled = ((bool)(resources.GetObject("dockPanel1_Container.Enabled")));
			this.dockPanel1_Container.Font = ((System.Drawing.Font)(resources.GetObject("dockPanel1_Container.Font")));
			this.dockPanel1_Container.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dockPanel1_Container.ImeMode")));
			this.dockPanel1_Container.Location = ((System.Drawing.Point)(resources.GetObject("dockPanel1_Container.Location")));
			this.dockPanel1_Container.Name = "dockPanel1_Container";
			this.dockPanel1_Container.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dockPanel1_Container.RightToLeft")));
			this.dockPanel1_Container.Size = ((System.Drawing.Size)(resources.GetObject("dockPanel1_Container.Size")));
			this.dockPanel1_Container.TabIndex = ((int)(resources.GetObject("dockPanel1_Container.TabIndex")));
			this.dockPanel1_Container.Text = resources.GetString("dockPanel1_Container.Text");
			this.dockPanel1_Container.Visible = ((bool)(resources.GetObject("dockPanel1_Container.Visible")));
			// 
			// navBarTaskGroup
			// 
			this.navBarTaskGroup.AccessibleDescription = resources.GetString("navBarTaskGroup.AccessibleDescription");
			this.navBarTaskGroup.AccessibleName = resources.GetString("navBarTaskGroup.AccessibleName");
			this.navBarTaskGroup.ActiveGroup = null;
			this.navBarTaskGroup.AllowSelectedLink = true;
			this.navBarTaskGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("navBarTaskGroup.Anchor")));
			this.navBarTaskGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("navBarTaskGroup.BackgroundImage")));
			this.navBarTaskGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("navBarTaskGroup.Dock")));
			this.navBarTaskGroup.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
			this.navBarTaskGroup.Enabled = ((bool)(resources.GetObject("navBarTaskGroup.Enabled")));
			this.navBarTaskGroup.Font = ((System.Drawing.Font)(resources.GetObject("navBarTaskGroup.Font")));
			this.navBarTaskGroup.HotTrackedGroupCursor = System.Windows.Forms.Cursors.Hand;
			this.navBarTaskGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("navBarTaskGroup.ImeMode")));
			this.navBarTaskGroup.Location = ((System.Drawing.Point)(resources.GetObject("navBarTaskGroup.Location")));
			this.navBarTaskGroup.Name = "navBarTaskGroup";
			this.navBarTaskGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("navBarTaskGroup.RightToLeft")));
			this.navBarTaskGroup.Size = ((System.Drawing.Size)(resources.GetObject("navBarTaskGroup.Size")));
			this.navBarTaskGroup.TabIndex = ((int)(resources.GetObject("navBarTaskGroup.TabIndex")));
			this.navBarTaskGroup.Text = resources.GetString("navBarTaskGroup.Text");
			this.navBarTaskGroup.View = new DevExpress.XtraNavBar.ViewInfo.XPExplorerBarViewInfoRegistrator();
			this.navBarTaskGroup.Visible = ((bool)(resources.GetObject("navBarTaskGroup.Visible")));
			this.navBarTaskGroup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.navBarTaskGroup_MouseDown);
			// 
			// barButtonItem2
			// 
			this.barButtonItem2.AccessibleDescription = resources.GetString("barButtonItem2.AccessibleDescription");
			this.barButtonItem2.AccessibleName = resources.GetString("barButtonItem2.AccessibleName");
			this.barButtonItem2.Caption = resources.GetString("barButtonItem2.Caption");
			this.barButtonItem2.Description = resources.GetString("barButtonItem2.Description");
			this.barButtonItem2.Hint = resources.GetString("barButtonItem2.Hint");
			this.barButtonItem2.Id = 15;
			this.barButtonItem2.Name = "barButtonItem2";
			// 
			// barListItem1
			// 
			this.barListItem1.AccessibleDescription = resources.GetString("barListItem1.AccessibleDescription");
			this.barListItem1.AccessibleName = resources.GetString("barListItem1.AccessibleName");
			this.barListItem1.Caption = resources.GetString("barListItem1.Caption");
			this.barListItem1.Description = resources.GetString("barListItem1.Description");
			this.barListItem1.Hint = resources.GetString("barListItem1.Hint");
			this.barListItem1.Id = 29;
			this.barListItem1.Name = "barListItem1";
			// 
			// barSubItem2
			// 
			this.barSubItem2.AccessibleDescription = resources.GetString("barSubItem2.AccessibleDescription");
			this.barSubItem2.AccessibleName = resources.GetString("barSubItem2.AccessibleName");
			this.barSubItem2.Caption = resources.GetString("barSubItem2.Caption");
			this.barSubItem2.Description = resources.GetString("barSubItem2.Description");
			this.barSubItem2.Hint = resources.GetString("barSubItem2.Hint");
			this.barSubItem2.Id = 31;
			this.barSubItem2.Name = "barSubItem2";
			// 
			// barButtonItem3
			// 
			this.barButtonItem3.AccessibleDescription = resources.GetString("barButtonItem3.AccessibleDescription");
			this.barButtonItem3.AccessibleName = resources.GetString("barButtonItem3.AccessibleName");
			this.barButtonItem3.AllowAllUp = true;
			this.barButtonItem3.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonItem3.Caption = resources.GetString("barButtonItem3.Caption");
			this.barButtonItem3.Description = resources.GetString("barButtonItem3.Description");
			this.barButtonItem3.GroupIndex = 1;
			this.barButtonItem3.Hint = resources.GetString("barButtonItem3.Hint");
			this.barButtonItem3.Id = 38;
			this.barButtonItem3.Name = "barButtonItem3";
			// 
			// barButtonItem5
			// 
			this.barButtonItem5.AccessibleDescription = resources.GetString("barButtonItem5.AccessibleDescription");
			this.barButtonItem5.AccessibleName = resources.GetString("barButtonItem5.AccessibleName");
			this.barButtonItem5.AllowAllUp = true;
			this.barButtonItem5.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonItem5.Caption = resources.GetString("barButtonItem5.Caption");
			this.barButtonItem5.Description = resources.GetString("barButtonItem5.Description");
			this.barButtonItem5.GroupIndex = 1;
			this.barButtonItem5.Hint = resources.GetString("barButtonItem5.Hint");
			this.barButtonItem5.Id = 39;
			this.barButtonItem5.Name = "barButtonItem5";
			// 
			// barListItem2
			// 
			this.barListItem2.AccessibleDescription = resources.GetString("barListItem2.AccessibleDescription");
			this.barListItem2.AccessibleName = resources.GetString("barListItem2.AccessibleName");
			this.barListItem2.Caption = resources.GetString("barListItem2.Caption");
			this.barListItem2.Description = resources.GetString("barListItem2.Description");
			this.barListItem2.Hint = resources.GetString("barListItem2.Hint");
			this.barListItem2.Id = 45;
			this.barListItem2.Name = "barListItem2";
			// 
			// barEditItem1
			// 
			this.barEditItem1.AccessibleDescription = resources.GetString("barEditItem1.AccessibleDescription");
			this.barEditItem1.AccessibleName = resources.GetString("barEditItem1.AccessibleName");
			this.barEditItem1.Caption = resources.GetString("barEditItem1.Caption");
			this.barEditItem1.Description = resources.GetString("barEditItem1.Description");
			this.barEditItem1.Edit = null;
			this.barEditItem1.Hint = resources.GetString("barEditItem1.Hint");
			this.barEditItem1.Id = 48;
			this.barEditItem1.Name = "barEditItem1";
			// 
			// barButtonItem9
			// 
			this.barButtonItem9.AccessibleDescription = resources.GetString("barButtonItem9.AccessibleDescription");
			this.barButtonItem9.AccessibleName = resources.GetString("barButtonItem9.AccessibleName");
			this.barButtonItem9.Caption = resources.GetString("barButtonItem9.Caption");
			this.barButtonItem9.Description = resources.GetString("barButtonItem9.Description");
			this.barButtonItem9.Hint = resources.GetString("barButtonItem9.Hint");
			this.barButtonItem9.Id = 47;
			this.barButtonItem9.Name = "barButtonItem9";
			// 
			// barButtonItem10
			// 
			this.barButtonItem10.AccessibleDescription = resources.GetString("barButtonItem10.AccessibleDescription");
			this.barButtonItem10.AccessibleName = resources.GetString("barButtonItem10.AccessibleName");
			this.barButtonItem10.Caption = resources.GetString("barButtonItem10.Caption");
			this.barButtonItem10.Description = resources.GetString("barButtonItem10.Description");
			this.barButtonItem10.Hint = resources.GetString("barButtonItem10.Hint");
			this.barButtonItem10.Id = 49;
			this.barButtonItem10.Name = "barButtonItem10";
			// 
			// barButtonItem11
			// 
			this.barButtonItem11.AccessibleDescription = resources.GetString("barButtonItem11.AccessibleDescription");
			this.barButtonItem11.AccessibleName = resources.GetString("barButtonItem11.AccessibleName");
			this.barButtonItem11.Caption = resources.GetString("barButtonItem11.Caption");
			this.barButtonItem11.Description = resources.GetString("barButtonItem11.Description");
			this.barButtonItem11.Hint = resources.GetString("barButtonItem11.Hint");
			this.barButtonItem11.Id = 51;
			this.barButtonItem11.Name = "barButtonItem11";
			// 
			// barEditItem2
			// 
			this.barEditItem2.AccessibleDescription = resources.GetString("barEditItem2.AccessibleDescription");
			this.barEditItem2.AccessibleName = resources.GetString("barEditItem2.AccessibleName");
			this.barEditItem2.Caption = resources.GetString("barEditItem2.Caption");
			this.barEditItem2.Description = resources.GetString("barEditItem2.Description");
			this.barEditItem2.Edit = null;
			this.barEditItem2.Hint = resources.GetString("barEditItem2.Hint");
			this.barEditItem2.Id = 55;
			this.barEditItem2.Name = "barEditItem2";
			// 
			// barSubItem1
			// 
			this.barSubItem1.AccessibleDescription = resources.GetString("barSubItem1.AccessibleDescription");
			this.barSubItem1.AccessibleName = resources.GetString("barSubItem1.AccessibleName");
			this.barSubItem1.Caption = resources.GetString("barSubItem1.Caption");
			this.barSubItem1.Description = resources.GetString("barSubItem1.Description");
			this.barSubItem1.Hint = resources.GetString("barSubItem1.Hint");
			this.barSubItem1.Id = 59;
			this.barSubItem1.Name = "barSubItem1";
			this.barSubItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExit_ItemClick);
			// 
			// barEditItem3
			// 
			this.barEditItem3.AccessibleDescription = resources.GetString("barEditItem3.AccessibleDescription");
			this.barEditItem3.AccessibleName = resources.GetString("barEditItem3.AccessibleName");
			this.barEditItem3.Caption = resources.GetString("barEditItem3.Caption");
			this.barEditItem3.Description = resources.GetString("barEditItem3.Description");
			this.barEditItem3.Edit = null;
			this.barEditItem3.Hint = resources.GetString("barEditItem3.Hint");
			this.barEditItem3.Id = 61;
			this.barEditItem3.Name = "barEditItem3";
			// 
			// barEditItem4
			// 
			this.barEditItem4.AccessibleDescription = resources.GetString("barEditItem4.AccessibleDescription");
			this.barEditItem4.AccessibleName = resources.GetString("barEditItem4.AccessibleName");
			this.barEditItem4.Caption = resources.GetString("barEditItem4.Caption");
			this.barEditItem4.Description = resources.GetString("barEditItem4.Description");
			this.barEditItem4.Edit = null;
			this.barEditItem4.Hint = resources.GetString("barEditItem4.Hint");
			this.barEditItem4.Id = 61;
			this.barEditItem4.Name = "barEditItem4";
			// 
			// imageMainList
			// 
			this.imageMainList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.imageMainList.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageMainList.ImageSize")));
			this.imageMainList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageMainList.ImageStream")));
			this.imageMainList.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// splitter1
			// 
			this.splitter1.AccessibleDescription = resources.GetString("splitter1.AccessibleDescription");
			this.splitter1.AccessibleName = resources.GetString("splitter1.AccessibleName");
			this.splitter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter1.Anchor")));
			this.splitter1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter1.BackgroundImage")));
			this.splitter1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter1.Dock")));
			this.splitter1.Enabled = ((bool)(resources.GetObject("splitter1.Enabled")));
			this.splitter1.Font = ((System.Drawing.Font)(resources.GetObject("splitter1.Font")));
			this.splitter1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter1.ImeMode")));
			this.splitter1.Location = ((System.Drawing.Point)(resources.GetObject("splitter1.Location")));
			this.splitter1.MinExtra = ((int)(resources.GetObject("splitter1.MinExtra")));
			this.splitter1.MinSize = ((int)(resources.GetObject("splitter1.MinSize")));
			this.splitter1.Name = "splitter1";
			this.splitter1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter1.RightToLeft")));
			this.splitter1.Size = ((System.Drawing.Size)(resources.GetObject("splitter1.Size")));
			this.splitter1.TabIndex = ((int)(resources.GetObject("splitter1.TabIndex")));
			this.splitter1.TabStop = false;
			this.splitter1.Visible = ((bool)(resources.GetObject("splitter1.Visible")));
			// 
			// iPaintStyle
			// 
			this.iPaintStyle.AccessibleDescription = resources.GetString("iPaintStyle.AccessibleDescription");
			this.iPaintStyle.AccessibleName = resources.GetString("iPaintStyle.AccessibleName");
			this.iPaintStyle.Caption = resources.GetString("iPaintStyle.Caption");
			this.iPaintStyle.CategoryGuid = new System.Guid("d0a113b2-425b-47f5-a6b5-0aefb1859507");
			this.iPaintStyle.Description = resources.GetString("iPaintStyle.Description");
			this.iPaintStyle.Hint = resources.GetString("iPaintStyle.Hint");
			this.iPaintStyle.Id = 60;
			this.iPaintStyle.Name = "iPaintStyle";
			this.iPaintStyle.OwnFont = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
				| System.Drawing.FontStyle.Underline))));
			this.iPaintStyle.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.iPaintStyle.UseOwnFont = true;
			// 
			// mainPanel
			// 
			this.mainPanel.AccessibleDescription = resources.GetString("mainPanel.AccessibleDescription");
			this.mainPanel.AccessibleName = resources.GetString("mainPanel.AccessibleName");
			this.mainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mainPanel.Anchor")));
			this.mainPanel.AutoScroll = ((bool)(resources.GetObject("mainPanel.AutoScroll")));
			this.mainPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mainPanel.AutoScrollMargin")));
			this.mainPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mainPanel.AutoScrollMinSize")));
			this.mainPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mainPanel.BackgroundImage")));
			this.mainPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mainPanel.Dock")));
			this.mainPanel.Enabled = ((bool)(resources.GetObject("mainPanel.Enabled")));
			this.mainPanel.Font = ((System.Drawing.Font)(resources.GetObject("mainPanel.Font")));
			this.mainPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mainPanel.ImeMode")));
			this.mainPanel.Location = ((System.Drawing.Point)(resources.GetObject("mainPanel.Location")));
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mainPanel.RightToLeft")));
			this.mainPanel.Size = ((System.Drawing.Size)(resources.GetObject("mainPanel.Size")));
			this.mainPanel.TabIndex = ((int)(resources.GetObject("mainPanel.TabIndex")));
			this.mainPanel.Text = resources.GetString("mainPanel.Text");
			this.mainPanel.Visible = ((bool)(resources.GetObject("mainPanel.Visible")));
			// 
			// barSubItem5
			// 
			this.barSubItem5.AccessibleDescription = resources.GetString("barSubItem5.AccessibleDescription");
			this.barSubItem5.AccessibleName = resources.GetString("barSubItem5.AccessibleName");
			this.barSubItem5.Caption = resources.GetString("barSubItem5.Caption");
			this.barSubItem5.Description = resources.GetString("barSubItem5.Description");
			this.barSubItem5.Hint = resources.GetString("barSubItem5.Hint");
			this.barSubItem5.Id = 41;
			this.barSubItem5.Name = "barSubItem5";
			// 
			// barButtonItem8
			// 
			this.barButtonItem8.AccessibleDescription = resources.GetString("barButtonItem8.AccessibleDescription");
			this.barButtonItem8.AccessibleName = resources.GetString("barButtonItem8.AccessibleName");
			this.barButtonItem8.Caption = resources.GetString("barButtonItem8.Caption");
			this.barButtonItem8.Description = resources.GetString("barButtonItem8.Description");
			this.barButtonItem8.Hint = resources.GetString("barButtonItem8.Hint");
			this.barButtonItem8.Id = 42;
			this.barButtonItem8.Name = "barButtonItem8";
			// 
			// barManager1
			// 
			this.barManager1.Controller = this.barAndDockingController1;
			this.barManager1.DockControls.Add(this.barDockControl1);
			this.barManager1.DockControls.Add(this.barDockControl2);
			this.barManager1.DockControls.Add(this.barDockControl3);
			this.barManager1.DockControls.Add(this.barDockControl4);
			this.barManager1.DockManager = this.dockManagerTaskGroup;
			this.barManager1.Form = this;
			this.barManager1.MaxItemId = 0;
			// 
			// barDockControl1
			// 
			this.barDockControl1.AccessibleDescription = resources.GetString("barDockControl1.AccessibleDescription");
			this.barDockControl1.AccessibleName = resources.GetString("barDockControl1.AccessibleName");
			this.barDockControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("barDockControl1.Anchor")));
			this.barDockControl1.Enabled = ((bool)(resources.GetObject("barDockControl1.Enabled")));
			this.barDockControl1.Font = ((System.Drawing.Font)(resources.GetObject("barDockControl1.Font")));
			this.barDockControl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("barDockControl1.ImeMode")));
			this.barDockControl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("barDockControl1.RightToLeft")));
			this.barDockControl1.Text = resources.GetString("barDockControl1.Text");
			this.barDockControl1.Visible = ((bool)(resources.GetObject("barDockControl1.Visible")));
			// 
			// barDockControl2
			// 
			this.barDockControl2.AccessibleDescription = resources.GetString("barDockControl2.AccessibleDescription");
			this.barDockControl2.AccessibleName = resources.GetString("barDockControl2.AccessibleName");
			this.barDockControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("barDockControl2.Anchor")));
			this.barDockControl2.Enabled = ((bool)(resources.GetObject("barDockControl2.Enabled")));
			this.barDockControl2.Font = ((System.Drawing.Font)(resources.GetObject("barDockControl2.Font")));
			this.barDockControl2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("barDockControl2.ImeMode")));
			this.barDockControl2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("barDockControl2.RightToLeft")));
			this.barDockControl2.Text = resources.GetString("barDockControl2.Text");
			this.barDockControl2.Visible = ((bool)(resources.GetObject("barDockControl2.Visible")));
			// 
			// barDockControl3
			// 
			this.barDockControl3.AccessibleDescription = resources.GetString("barDockControl3.AccessibleDescription");
			this.barDockControl3.AccessibleName = resources.GetString("barDockControl3.AccessibleName");
			this.barDockControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("barDockControl3.Anchor")));
			this.barDockControl3.Enabled = ((bool)(resources.GetObject("barDockControl3.Enabled")));
			this.barDockControl3.Font = ((System.Drawing.Font)(resources.GetObject("barDockControl3.Font")));
			this.barDockControl3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("barDockControl3.ImeMode")));
			this.barDockControl3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("barDockControl3.RightToLeft")));
			this.barDockControl3.Text = resources.GetString("barDockControl3.Text");
			this.barDockControl3.Visible = ((bool)(resources.GetObject("barDockControl3.Visible")));
			// 
			// barDockControl4
			// 
			this.barDockControl4.AccessibleDescription = resources.GetString("barDockControl4.AccessibleDescription");
			this.barDockControl4.AccessibleName = resources.GetString("barDockControl4.AccessibleName");
			this.barDockControl4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("barDockControl4.Anchor")));
			this.barDockControl4.Enabled = ((bool)(resources.GetObject("barDockControl4.Enabled")));
			this.barDockControl4.Font = ((System.Drawing.Font)(resources.GetObject("barDockControl4.Font")));
			this.barDockControl4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("barDockControl4.ImeMode")));
			this.barDockControl4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("barDockControl4.RightToLeft")));
			this.barDockControl4.Text = resources.GetString("barDockControl4.Text");
			this.barDockControl4.Visible = ((bool)(resources.GetObject("barDockControl4.Visible")));
			// 
			// imageListGridMenuLocalize
			// 
			this.imageListGridMenuLocalize.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageListGridMenuLocalize.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageListGridMenuLocalize.ImageSize")));
			this.imageListGridMenuLocalize.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGridMenuLocalize.ImageStream")));
			this.imageListGridMenuLocalize.TransparentColor = System.Drawing.Color.Black;
			// 
			// defaultLookAndFeel
			// 
			this.defaultLookAndFeel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.defaultLookAndFeel.LookAndFeel.UseWindowsXPTheme = true;
			// 
			// formMain
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.mainPanel);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.dockPanelTaskGroup);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Controls.Add(this.barDockControl3);
			this.Controls.Add(this.barDockControl4);
			this.Controls.Add(this.barDockControl2);
			this.Controls.Add(this.barDockControl1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "formMain";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.formMain_Closing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Closed += new System.EventHandler(this.MainForm_Closed);
			((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManagerTaskGroup)).EndInit();
			this.dockPanelTaskGroup.ResumeLayout(false);
			this.dockPanel1_Container.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.navBarTaskGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shared error box for both early startup failures: an uninitialized context and an
		/// unreadable remoting configuration.
		/// </summary>
		private static void ShowMessage_CannotStart()
		{
			MessageBox.Show(
				WSContext.wsResourse.MsgCannotReadConfig,
				Application.ProductName,
				MessageBoxButtons.OK,
				MessageBoxIcon.Error
			);
		}

		/// <summary>
		/// Запускной метод
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Startup order matters: context, logging, time-control context, remoting, connection,
			// login, config check, event requests, then the message loop.
			try
			{
				// Runs before the Start log entry, so the logger is written only after this
				// preparation.
				WSContext.BeforeInit();
				
				Pribeza.Quest2.CommonLibrary.Quest2Logger.Write(Pribeza.Quest2.CommonLibrary.LogEventStandart.Start);			
				
				// On this early return the Stop entry is not logged, since it is written only
				// after the stages below.
				if (!WSContext.Initialized)
				{
					ShowMessage_CannotStart();
					return;
				}				

				WSTimeControlContext.Init();

				try
				{
					// The remoting setup is read from the executable's own config file, e.g.
					// "WorkStation.exe" reads "WorkStation.exe.config"; any exception aborts
					// startup with the shared message.
					RemotingConfiguration.Configure(Application.ExecutablePath + ".config");				
				}
				catch
				{
					ShowMessage_CannotStart();
					return;					
				}								

				// Each later stage runs only while every earlier one has succeeded.
				bool isOk = true;
				if (isOk)
					if (!WSContext.Init())
					{
						ResourceManager resManager = new ResourceManager(typeof (formMain));
						// A failed WSContext.Init shows the service-not-found message and stops
						// the chain.
						MessageBox.Show(
							WSContext.wsResourse.Res_Error_LSNotFound,
							Application.ProductName,
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
						isOk = false;
					}

				if (isOk)
				{
					// просим идентификацию по логину и паролю
					Form_Login ll_form = new Form_Login();
					// Any result other than OK, such as a cancelled login, skips the rest and goes
					// straight to the Stop log entry.
					isOk = (DialogResult.OK == ll_form.ShowDialog());
				} 


				if (isOk)
				{
					// в этом случае надо проверить конфигурации компонентов
					Pribeza.Quest2.CommonLibrary.OperationResult opRes = WSContext.LSforWS.IsConfigOk();
					// A failed configuration check only shows its text; startup continues
					// regardless.
					if (!(bool)opRes)
					{
						MessageBox.Show(
							opRes.Text, 
							Application.ProductName,
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
					// The login data is persisted only after a successful login.
					WSUtils.WriteConfig("loginConfiguration", WSContext.loginData);
					
					// Event requests start before the message loop, so events can arrive as soon
					// as the window opens.
					WSContext.StartEventRequest();

					// это на случай вершения работы основного потока кем-либо
					if (Thread.CurrentThread.Name == null)
						Thread.CurrentThread.Name = "Main - основной поток рабочей станции";

					// Blocks until the main form closes, which happens only after the two-pass
					// shutdown in formMain_Closing and stopDelegate.
					Application.Run(WSContext.formMainExec);
				}
				else
					if (isOk)
				{
					MessageBox.Show(
						WSContext.wsResourse.Message_Error_LoadModel,
						Application.ProductName, 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Error);
				}

				// Reached after the message loop ends or after any stage fails apart from the two
				// early returns.
				Pribeza.Quest2.CommonLibrary.Quest2Logger.Write(Pribeza.Quest2.CommonLibrary.LogEventStandart.Stop);
			}
			catch(Exception e)
			{
				// Any unhandled exception is logged and shown in full, then rethrown, so the
				// process still fails.
				Pribeza.Quest2.CommonLibrary.Quest2Logger.Write(e);
				MessageBox.Show(e.ToString(), 
					Application.ProductName,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				throw;
			}
		}
		

		/// <summary>
		/// главный метод формирования Task
		/// </summary>
		private void SetViewControlParam(BaseControl control, string name)
		{
			// The name is the key that ActivateViewControlByItem matches against
			// Task.ExecutorName.
			control.Name = name;
			control.Dock = DockStyle.Fill;

			// Every view starts hidden and fills the panel.
			control.Visible = false;
			// Only controls in mainPanel can be activated, and each of them must be a BaseControl
			// because the activation loop casts every child to that type.
			mainPanel.Controls.Add(control);
		}
		
		/// <summary>
		/// Registers every view; each name string must equal the ExecutorName used by the task
		/// configuration, or that task does nothing when chosen.
		/// </summary>
		private void CreateEssentialControls()
		{
			SetViewControlParam(View_SecurityPolicy, 
				"ViewControl_SecurityPolicy");
			
			SetViewControlParam(View_Post, 
				"ViewControl_Post");

			SetViewControlParam(View_Operator, 
				"ViewControl_Operator");

			SetViewControlParam(View_Role, 
				"ViewControl_Role");

			SetViewControlParam(View_Department, 
				"ViewControl_Department");

			SetViewControlParam(View_Schedule, 
				"ViewControl_Schedule");

			SetViewControlParam(View_Key, 
				"ViewControl_Key");

			SetViewControlParam(View_User, 
				"ViewControl_User");

			SetViewControlParam(View_AccessRight, 
				"ViewControl_AccessRight");

			SetViewControlParam(View_Event, 
				"ViewControl_Event");

			SetViewControlParam(View_Calendar, 
				"ViewControl_Calendar");

			SetViewControlParam(View_EventReportTemplate, 
				"ViewControl_EventReportTemplate");

			SetViewControlParam(View_AbsenceType, 
				"ViewControl_AbsenceType");

			SetViewControlParam(View_Absence, 
				"ViewControl_Absence");

			SetViewControlParam(View_EventReport, 
				"ViewControl_EventReport");

			SetViewControlParam(View_BaseWorkSchedule,
				"ViewControl_BaseWorkSchedule");

			SetViewControlParam(View_WorkTimeDoorGroup,
				"ViewControl_WorkTimeDoorGroup");

			SetViewControlParam(View_WorkSchedule,
				"ViewControl_WorkSchedule");

			SetViewControlParam(View_ReportForTimeControl,
				"ViewControl_ReportTemplateForTimeControl");

			SetViewControlParam(View_WorkTimeReportTemplate,
				"ViewControl_WorkTimeReportTemplate");

			SetViewControlParam(View_SendCommand, 
				"ViewControl_SendCommand");
			
			SetViewControlParam(View_ConfigElement, 
				"ViewControl_ConfigElement");
			
			SetViewControlParam(View_Passage, 
				"ViewControl_Passage");

			SetViewControlParam(View_AccessPointGroup_APB, 
				"ViewControl_AccessPointGroup_APB");
			
			SetViewControlParam(View_Badge, 
				"ViewControl_Badge");
			
			SetViewControlParam(View_Firm, 
				"ViewControl_Firm");

			SetViewControlParam(View_Car, 
				"ViewControl_Car");
			
			SetViewControlParam(View_User_ChangePersonalInfo, 
				"ViewControl_User_ChangePersonalInfo");
			
			SetViewControlParam(View_User_ChangePost, 
				"ViewControl_User_ChangePost");
			
			SetViewControlParam(View_User_Fired, 
				"ViewControl_User_Fired");

			SetViewControlParam(View_User_Hired, 
				"ViewControl_User_Hired");

			SetViewControlParam(View_User_LastDay, 
				"ViewControl_User_LastDay");

			SetViewControlParam(View_User_TransferIn, 
				"ViewControl_User_TransferIn");

			SetViewControlParam(View_User_TransferOut, 
				"ViewControl_User_TransferOut");
		}

		#region Presentation
		/// <summary>
		/// Перезагрузка конфигурационного файла
		/// </summary>
		private void barButtonLoadControlPanel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Rebuilds the navigator and cross menu from the current task configuration.
			LoadNavBarTaskGroup();
		}

		
		private void LoadNavBarLanguage()
		{
		}
		
		private void LoadNavBarTaskGroup()
		{
			//clear Items
			navBarTaskGroup.Groups.Clear();
			// Groups, items and menu links are cleared so that a reload does not duplicate them.
			navBarTaskGroup.Items.Clear();
			barMenuViewCross.ClearLinks();

			//set ImageList
			navBarTaskGroup.SmallImages = new System.Windows.Forms.ImageList();
			navBarTaskGroup.LargeImages = new System.Windows.Forms.ImageList();
			
			System.Windows.Forms.ImageList smallImages = navBarTaskGroup.SmallImages as System.Windows.Forms.ImageList;
			System.Windows.Forms.ImageList largeImages = navBarTaskGroup.LargeImages as System.Windows.Forms.ImageList;

			smallImages.TransparentColor = Color.Magenta;
			largeImages.TransparentColor = Color.Magenta;
			// Large images are 32 by 32; the small list keeps its default size.
			largeImages.ImageSize = new Size(32,32);
	
			//fill Items
			int cntImgs = -1;
			// Both counters are incremented before use, so each one equals the index of the image
			// just added. cntImgs starts at -1: with groups of 2 and 1 tasks, group A gets 0, its
			// tasks 1 and 2, group B gets 3 and its task 4. cntMenuImgs starts at the last
			// existing menu image, so with 44 images group A gets 44.
			int cntMenuImgs = imageList1.Images.Count - 1;
			
			foreach(TaskGroup taskGroup in WSContext.taskConfig.TaskGroupList)
			{
				cntImgs++;
				cntMenuImgs++;
				
				imageList1.Images.Add(taskGroup.SmallImage);
				smallImages.Images.Add(taskGroup.SmallImage);
				// Small and large images are always added together, so one index serves both
				// lists.
				largeImages.Images.Add(taskGroup.LargeImage);

				//add Groups
				DevExpress.XtraNavBar.NavBarGroup group = navBarTaskGroup.Groups.Add();
				group.Caption = taskGroup.Name;
				group.LargeImageIndex = cntImgs;
				group.SmallImageIndex = cntImgs;
				group.GroupCaptionUseImage = DevExpress.XtraNavBar.NavBarImage.Small;
				// The tag holds the TaskGroup object, which barMenuViewCross_ItemClick compares by
				// reference with the menu owner's tag.
				group.Tag = taskGroup;
				// The group style is obtained by parsing the enum name "SmallIconsText".
				group.GroupStyle = (DevExpress.XtraNavBar.NavBarGroupStyle)
					System.Enum.Parse(typeof(DevExpress.XtraNavBar.NavBarGroupStyle), "SmallIconsText");
				//add menu with Items
				DevExpress.XtraBars.BarSubItem barSubItem = new DevExpress.XtraBars.BarSubItem(barManagerMain, taskGroup.Name);
				barSubItem.Id = barManagerMain.GetNewItemId();
				barMenuViewCross.AddItem(barSubItem);
				barSubItem.ImageIndex = cntMenuImgs;
				barSubItem.Tag = taskGroup;
				
				foreach(Task task in taskGroup.TaskList)
				{
					cntImgs++;
					cntMenuImgs++;
					
					smallImages.Images.Add(task.SmallImage);
					largeImages.Images.Add(task.LargeImage);
					imageList1.Images.Add(task.SmallImage);
				
					//add Group Items
					DevExpress.XtraNavBar.NavBarItem navBarItem = navBarTaskGroup.Items.Add();
					group.ItemLinks.Add(navBarItem);
					navBarItem.Caption	 = task.Name;
					navBarItem.SmallImageIndex = cntImgs;
					// The same Task object tags both the navigator item and its menu button, which
					// lets SelectItemInNavBarTaskGroup pair them by reference.
					navBarItem.Tag = task;
					navBarItem.LinkClicked +=new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarTaskGroup_LinkClicked);
				
					//add Menu Item
					DevExpress.XtraBars.BarButtonItem barButtonItem = new DevExpress.XtraBars.BarButtonItem(barManagerMain, task.Name);
					barButtonItem.Id = barManagerMain.GetNewItemId();
					barSubItem.AddItem(barButtonItem);
					barButtonItem.ImageIndex = cntMenuImgs;
					barButtonItem.Tag = task;
					barButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barMenuViewCross_ItemClick);
				}
			}
		}

		/// <summary>
		/// Null or empty executor names are ignored, and choosing the task whose view is already
		/// active does nothing. The previous view is deactivated with the new task before the
		/// matching view is activated. If no control in mainPanel has the name, the current view
		/// stays active.
		/// </summary>
		public void ActivateViewControlByItem(Task tItem)
		{
			if (tItem.ExecutorName != null && tItem.ExecutorName != "")
			{
				if (activeControl == null || activeControl.Name != tItem.ExecutorName)
				{
					foreach(BaseControl control in mainPanel.Controls)
					{
						if(control != null && control.Name == tItem.ExecutorName)
						{
							if (activeControl != null)
								activeControl.DeactivateView(tItem);

							control.ActivateView(tItem);
							activeControl = control;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Null until the first successful activation.
		/// </summary>
		BaseControl activeControl = null;

		/// <summary>
		/// The break only leaves the inner loop, so other groups are still scanned; a later task
		/// with the same executor name returns early in ActivateViewControlByItem because that view
		/// is already active. An unknown name does nothing.
		/// </summary>
		public void ActivateViewControlByExecuterName(string executorName)
		{
			foreach(TaskGroup taskGroup in WSContext.taskConfig.TaskGroupList)
			{
				foreach(Task task in taskGroup.TaskList)
				{
					if (task.ExecutorName == executorName)
					{
						ActivateViewControlByItem(task);
						break;
					}
				}
			}

		}

		/// <summary>
		/// Автоматический вызов метода "Execute" для элемента, указанного в "SelectedLink"
		/// </summary>
		private void navBarTaskGroup_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			// The tag was set to the Task in LoadNavBarTaskGroup.
			Task tItem = (Task)e.Link.Item.Tag;

			ActivateViewControlByItem(tItem);
		}

		
		/// <summary>
		/// Перемещение по "навигатору" в соответствии с пунктами меню "barMenu*"
		/// </summary>
		private void SelectItemInNavBarTaskGroup(DevExpress.XtraBars.BarItem menuItem, DevExpress.XtraNavBar.NavBarGroup group)
		{
			// Selects the first link in the group whose item tag is the same object as the menu
			// item's tag; if none matches, the selection is unchanged.
			DevExpress.XtraNavBar.NavLinkCollection links = group.ItemLinks;

			if(links != null && menuItem != null)
			{
				int count = links.Count;
				for (int navItemIndex = 0; navItemIndex < count; navItemIndex++) 
				{
					DevExpress.XtraNavBar.NavBarItemLink	link = links[navItemIndex];
					if(link != null && link.Item.Tag == menuItem.Tag)
					{
						navBarTaskGroup.SelectedLink = link;
						return;
					}
				}
			}
		}
		
		/// <summary>
		/// Выбор пункта в перекрестном меню.
		/// При этом происходит выбор item'a в "навигаторе группы заданий"
		/// и создание View-контрола в зависимости от выбраного элемента
		/// </summary>
		private void barMenuViewCross_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			DevExpress.XtraBars.BarItem linkItem  = e.Link.Item as DevExpress.XtraBars.BarItem;
			// The owner is the group submenu, whose tag is the TaskGroup.
			DevExpress.XtraBars.BarItem ownerItem = e.Link.OwnerItem as DevExpress.XtraBars.BarItem;

			foreach(DevExpress.XtraNavBar.NavBarGroup group in navBarTaskGroup.Groups)
			{
				// The matching group is expanded and its link selected; every other group is
				// collapsed, so the navigator mirrors the menu choice.
				if(group.Tag == ownerItem.Tag)
				{
					group.Expanded = true;
					SelectItemInNavBarTaskGroup(linkItem, group);
				}
				else
				{
					group.Expanded = false;
				}
			}
			Task tItem = (Task)e.Link.Item.Tag;

			ActivateViewControlByItem(tItem);
		}


		private void barButtonLoadLayoutNavBarTaskGroup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			LoadDesktop();
		}

		private void barButtonSaveLayoutNavBarTaskGroup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SaveDesktop();
		}

		private void SaveDesktop()
		{
			// The Desktop folder under the startup path is created on demand; each save overwrites
			// Desktop\dockManager.xml.
			if (!System.IO.Directory.Exists(Path.Combine(Application.StartupPath, "Desktop")))
			{
				System.IO.Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Desktop"));
			}

			dockManagerTaskGroup.SaveToXml(Path.Combine(Application.StartupPath, Path.Combine("Desktop", "dockManager.xml")));
		}

		private void LoadDesktop()
		{
			// The layout toolbar is hidden whenever a layout is loaded.
			barTempMenu.Visible = false;
			try
			{
				// A missing folder or file leaves the designer layout in place, and any error
				// during restore is ignored.
				if (System.IO.Directory.Exists(Path.Combine(Application.StartupPath, "Desktop")))
				{
					string filename = Path.Combine(Application.StartupPath, Path.Combine("Desktop", "dockManager.xml"));
					if (File.Exists(filename))
						dockManagerTaskGroup.RestoreFromXml(filename);
					// After a restore, the menu check follows the panel's actual visibility.
					barMenuViewCheckPanelControl.Checked = (dockPanelTaskGroup.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible);
				}
			}
			catch (System.Exception)
			{
			}
		}

		private void barMenuViewCheckPanelControl_CheckedChanged_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			DevExpress.XtraBars.BarCheckItem bB = (DevExpress.XtraBars.BarCheckItem)e.Item;
			// Unchecking hides the task panel; checking shows it and docks it back on the left.
			if(bB.Checked == false)
			{
				dockPanelTaskGroup.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
				return;
			}
			dockPanelTaskGroup.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
			dockPanelTaskGroup.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
		}

		/// <summary>
		/// Смена стиля Меню
		/// </summary>
		private void barButtonDefault_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// The button's Description is the paint-style name; it is applied, stored in
			// desktopData and written under "desktopConfiguration".
			SetMenuStylePaint(e.Item.Description);
			WSContext.desktopData.MenuStylePaint = e.Item.Description;
			WSUtils.WriteConfig("desktopConfiguration", WSContext.desktopData);
		}
		private void SetMenuStylePaint(string menuStylePaint)
		{
			barManagerMain.GetController().PaintStyleName = menuStylePaint;
			// Defaults are reset after changing the style name so that the new style takes effect.
			barManagerMain.GetController().ResetStyleDefaults();
		}

		/// <summary>
		/// Смена стиля ControlPanel
		/// </summary>
		private void barButtonControlPanelDefault_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Same flow as the paint style, but the Description becomes the navigator's view name.
			SetMenuStyleControlPanel(e.Item.Description);
			WSContext.desktopData.MenuStyleControlPanel = e.Item.Description;
			WSUtils.WriteConfig("desktopConfiguration", WSContext.desktopData);
		}
		private void SetMenuStyleControlPanel(string menuStyleControlPanel)
		{
			navBarTaskGroup.ViewName = menuStyleControlPanel;
			navBarTaskGroup.ResetStyles();
		}

		/// <summary>
		/// The dock layout is saved after every close, so LoadDesktop restores it on the next
		/// start.
		/// </summary>
		private void MainForm_Closed(object sender, System.EventArgs e)
		{
			SaveDesktop();
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// Stored styles are applied before the menu buttons are synced to them.
			SetMenuStylePaint(WSContext.desktopData.MenuStylePaint);
			SetMenuStyleControlPanel(WSContext.desktopData.MenuStyleControlPanel);

			foreach(DevExpress.XtraBars.LinkPersistInfo pi in barMenuStylePaint.LinksPersistInfo)
			{
				DevExpress.XtraBars.BarButtonItem bB = (DevExpress.XtraBars.BarButtonItem)pi.Item;
				// The cast holds because these submenus contain only BarButtonItems; if the stored
				// name matches no Description, all buttons stay up, which AllowAllUp permits.
				bB.Down = bB.Description == WSContext.desktopData.MenuStylePaint;
			}

			foreach(DevExpress.XtraBars.LinkPersistInfo pi in barMenuStyleControlPanel.LinksPersistInfo)
			{
				DevExpress.XtraBars.BarButtonItem bB = (DevExpress.XtraBars.BarButtonItem)pi.Item;
				bB.Down = bB.Description == WSContext.desktopData.MenuStyleControlPanel;
			}
			// Layout is restored last, after styles are set.
			LoadDesktop();
		}

		/// <summary>
		/// кнопка вызова теста ПОМ
		/// </summary>
		private void barButtonItemDiagnosticsTest_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Modal dialog, disposed once it is closed.
			FormDiagnosticsTest formDiagnosticsTest = new FormDiagnosticsTest();
			formDiagnosticsTest.ShowDialog(this);

			formDiagnosticsTest.Dispose();
		}

		/// <summary>
		/// кнопка просмотра статистики испозования ЛС
		/// </summary>
		private void barButtonItemDiagnosticsStatistics_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Shown without an owner and not disposed here; it lives until the user closes it.
			FormDiagnosticsStatistic formDiagnosticsStatistic = new FormDiagnosticsStatistic();
			formDiagnosticsStatistic.Show();
		}

		private void BarLanguage_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			System.Globalization.CultureInfo ci = (System.Globalization.CultureInfo)e.Item.Tag;
			WSContext.SetCurrentThreadCulture(ci.TwoLetterISOLanguageName);

			LanguageData languageData = new LanguageData();
			languageData.Culture = ci.TwoLetterISOLanguageName;
			WSUtils.WriteConfig("languageConfiguration", languageData);
		}

		#endregion


		private void barButtonItemExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Goes through formMain_Closing, so the first close request starts the shutdown thread
			// instead of closing at once.
			this.Close();
		}


		private void dockPanelTaskGroup_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
		{
			// Keeps the View menu check in step when the panel is closed by its own button.
			barMenuViewCheckPanelControl.Checked = (dockPanelTaskGroup.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible);
		}


		private void m_bbLicence_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using(Form_Licence formLicense = new Form_Licence())
			{
				// The dialog is shown only if it initialized; the using block disposes it either
				// way.
				if(formLicense.Initialized)
					formLicense.ShowDialog(this);

			}
		}

		private void m_bbAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using(Form_About formAbout = new Form_About())
			{
				if(formAbout.Initialized)
					formAbout.ShowDialog(this);
			}
		}

		private void navBarTaskGroup_MouseDown(object sender, MouseEventArgs e)
		{
			// A left click on a group caption, outside the group's expand button, toggles that
			// group.
			if(e.Button == MouseButtons.Left)
			{
				NavBarControl hControl = sender as NavBarControl;
				NavBarHitInfo hInfo = hControl.CalcHitInfo(new Point(e.X, e.Y));
				if(hInfo.InGroupCaption && !hInfo.InGroupButton)
					hInfo.Group.Expanded = !hInfo.Group.Expanded;
			}
		}

		public void ShowMessageBox(string str)
		{
			// Plain message box with no caption or owner, available to other classes.
			MessageBox.Show(str);
		}

		/// <summary>
		/// The first request is cancelled and shutdown runs on a separate thread, so the UI thread
		/// keeps handling messages while WSContext.ShutDown works.
		/// </summary>
		private void formMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!realClose)
			{
				e.Cancel = true;

				if (stopThread == null)
				{
					stopThread = new Thread(new ThreadStart( stopDelegate));
					stopThread.Name = "stopThread - стоп-поток рабочей станции";
					stopThread.Start();
				}
			}
		}

		private void stopDelegate()
		{
			try
			{
				// realClose is set only after ShutDown returns, so the following Close passes the
				// check in formMain_Closing. If ShutDown throws, the error is logged, realClose
				// stays false and the form stays open; because stopThread is already set, later
				// close requests start no new attempt.
				WSContext.ShutDown();
				realClose = true;
				this.Close();
			}
			catch (System.Exception ex)
			{
				Pribeza.Quest2.CommonLibrary.Quest2Logger.Write(ex);
			}
		}
	}
}

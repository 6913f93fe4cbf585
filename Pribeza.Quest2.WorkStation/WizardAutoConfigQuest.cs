/*
 * Runs a wizard that asks a device server for its COM ports, then for the Quest controllers on the
 * chosen ports, and lets the operator pick controllers to add, set each one's door count and, when
 * updating an existing configuration, pick configured controllers that were not found so they can
 * be removed. Requests go out as Order objects through WSContext.wsModel.SendCommand. Replies
 * arrive through the PortsInfo and ItemsInfo setters, which marshal onto the UI thread and fill
 * the grids. The waitPortsInfo and waitItemsInfo flags, backed by the one-shot timerFullWait
 * timeout, mark a pending request and block Next, Finish and repeat requests while it is set.
 * Selection changes choose among several Flow page sequences, and EditorToData copies the final
 * selections into a QuestConfig; in update mode curConfig must be set before controllers arrive,
 * because updateItemsInfo reads it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;

namespace Pribeza.Quest2.WorkStation
{
	public class WizardAutoConfigQuest : BaseWizard
	{
		private System.Windows.Forms.Panel panelFreeKey;
		private System.Windows.Forms.ImageList imageListToolBar;
		private System.Windows.Forms.TabPage tabPageInfo;
		private System.Windows.Forms.GroupBox groupBoxInfo;
		private System.Windows.Forms.TabPage tabPageFindCOM;
		private System.Windows.Forms.GroupBox groupBoxFindCOM;
		private System.Windows.Forms.Label labelSelectCOM;
		private System.Windows.Forms.TextBox textBoxDS;
		private System.Windows.Forms.Label labelDS;
		private System.Windows.Forms.Label labelInfo;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_portNumber;
		public DevExpress.XtraGrid.GridControl gridControlFindCOM;
		public DevExpress.XtraGrid.Views.Grid.GridView gridViewFindCOM;
		private System.Windows.Forms.Label labelFindCOM;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox groupBoxFindController;
		public DevExpress.XtraGrid.GridControl gridControlFindController;
		private System.Windows.Forms.ToolBar toolBarFindController;
		private System.Windows.Forms.Label labelFindController;
		public DevExpress.XtraGrid.Views.Grid.GridView gridViewFindController;
		private System.Windows.Forms.TabPage tabPageFindController;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_RateRus;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_AccessRateName;
		private System.Windows.Forms.ToolBar toolBarFindCOM;
		
		private System.Windows.Forms.Label labelFindItems;
		private System.Windows.Forms.Panel panelFindItems;
		private DevExpress.XtraEditors.ProgressBarControl progressBarControl_FindItems;
		private System.Windows.Forms.Timer timerFindItems;

		/// <summary>
		/// Device server the wizard works on; its Name fills the info page and its Id is the target
		/// of every order sent.
		/// </summary>
		private DeviceServer ds;
		
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_PortNumberName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_BaudRate;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NumberInLine;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ControllerTypeName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ReaderTypeName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_BankSizeName;
		private System.Windows.Forms.ToolBarButton toolBarButtonFindController_Start;
		private System.Windows.Forms.ToolBarButton toolBarButtonFindCOM_Start;
		private System.Windows.Forms.ToolBarButton toolBarButtonFindController_Stop;
		private System.Windows.Forms.ToolBarButton toolBarButtonFindCOM_Stop;
		
		private System.Windows.Forms.TabPage tabPageSetDoorCount;
		private System.Windows.Forms.GroupBox groupBoxSetDoorCount;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label labelSetDoorCount;
		public DevExpress.XtraGrid.GridControl gridControlSetDoorCount;
		public DevExpress.XtraGrid.Views.Grid.GridView gridViewSetDoorCount;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnSDC_PortNumberName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnSDC_BaudRate;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnSDC_NumberInLine;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxSDC_DoorCount;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnSDC_DoorCountName;
		
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Shared by both sortable grids: the StartSorting handler stores the grid's selection and
		/// grouping here, and EndSorting puts them back.
		/// </summary>
		private Hashtable savedSelectionAndGroup = null;
		
		public int DeviceServerID
		{
			get
			{
				// Returns -1 when the wizard has no device server.
				if(ds == null) return -1;
				return ds.ID;
			}
		}
		/// <summary>
		/// Each Flow below is built from an ordered list of tab pages; which one is selected
		/// depends on the mode, on whether any chosen controller has a known type, and on whether
		/// lost controllers exist.
		/// </summary>
		private Flow flowBasic = null;
		private Flow flowWithoutSetDoorCount = null;
		
		/// <summary>
		/// True from a successful GetPorts or GetItems send until the reply arrives, the user stops
		/// it or the timeout gives up; replies that arrive while the matching flag is false are
		/// dropped.
		/// </summary>
		private bool waitPortsInfo = false;
		private bool waitItemsInfo = false;
		/// <summary>
		/// True for a new configuration and false when updating one; update mode selects every port
		/// automatically, filters out controllers already in curConfig and offers lost controllers
		/// for removal.
		/// </summary>
		private bool newConfig = true;
		
		private QuestConfig curConfig = null;
		public QuestConfig CurQuestConfig
		{
			set
			{curConfig = value;}
		}
		public void SetNewConfig(bool flag)
		{
			newConfig = flag;
			// A new configuration starts on the basic four-page flow, and an update starts on the
			// flow that also ends with the page for removing lost controllers.
			if(newConfig)
			{
				SetSelectedFlow(flowBasic);
			}
			else
			{
				SetSelectedFlow(flowUpdateConfig_Basic);
			}
		}
		private System.Timers.Timer timerFullWait;
		private System.Windows.Forms.TabPage tabPageRemoveLostControllers;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		public DevExpress.XtraGrid.Views.Grid.GridView gridViewLostControllers;
		public DevExpress.XtraGrid.GridControl gridControlLostControllers;
		
		private Flow flowUpdateConfig_Basic = null;
		private Flow flowUpdateConfig_BasicWithouDoorCount = null;
		private Flow flowUpdateConfig_BasicWithouDoorCountRemoveItem = null;
		private Flow flowUpdateConfig_WithoutPorts = null;
		private Flow flowUpdateConfig_WithoutNewItems = null;
		private Flow flowUpdateConfig_WithoutRemoveItems = null;
		
		/// <summary>
		/// itemsInfoGot and portsInfoGot are cleared and refilled by the reply handlers.
		/// </summary>
		private ArrayList itemsInfoGot = new ArrayList();
		private ArrayList portsInfoGot = new ArrayList();
		
		/// <summary>
		/// In update mode, starts as every controller stored for this device server and is pruned
		/// by updateItemsInfo down to those not found in the last search; it backs the
		/// lost-controllers grid.
		/// </summary>
		private ArrayList controllersLost = new ArrayList();	
		private QuestConfig configLost = null;
		private View_Wizard_AutoConfigQuest myEditView = null;
		
		public WizardAutoConfigQuest(DeviceServer ds)
		{
			InitializeComponent();
			
			myEditView = new View_Wizard_AutoConfigQuest(WSContext.wsModel, this);
			
			flowBasic = new Flow(
				tabPageInfo, 
				tabPageFindCOM, 
				tabPageFindController,
				
				tabPageSetDoorCount);

			flowWithoutSetDoorCount = new Flow(
				tabPageInfo, 
				tabPageFindCOM, 
				tabPageFindController);
			
			flowUpdateConfig_Basic = new Flow(
				tabPageInfo, 
				tabPageFindCOM, 
				tabPageFindController,
				
				tabPageSetDoorCount, 
				tabPageRemoveLostControllers);
			
			flowUpdateConfig_BasicWithouDoorCount = new Flow(
				tabPageInfo, 
				tabPageFindCOM, 
				tabPageFindController,
				tabPageRemoveLostControllers);

			flowUpdateConfig_BasicWithouDoorCountRemoveItem = new Flow(
				tabPageInfo, 
				tabPageFindCOM, 
				tabPageFindController
			);
			
			
			flowUpdateConfig_WithoutRemoveItems = new Flow(
				tabPageInfo, 
				tabPageFindCOM, 
				tabPageFindController,
				
				tabPageSetDoorCount
			);
			
			flowUpdateConfig_WithoutNewItems = new Flow(
				tabPageInfo, 
				tabPageFindCOM, 
				tabPageFindController,
				
				tabPageRemoveLostControllers);
			
			flowUpdateConfig_WithoutPorts = new Flow(
				tabPageInfo, 
				tabPageFindCOM, 
				
				tabPageRemoveLostControllers);
			
			// Only the flows handed to the Scenario here are known to it.
			Scenario = new Scenario(flowBasic, flowWithoutSetDoorCount, flowUpdateConfig_Basic, flowUpdateConfig_WithoutPorts, flowUpdateConfig_BasicWithouDoorCount, flowUpdateConfig_BasicWithouDoorCountRemoveItem, flowUpdateConfig_WithoutRemoveItems);

			this.ds = ds;
			
			textBoxDS.Text = ds.Name;
			
			repositoryItemComboBox_RateRus.Items.Clear();
			// Rebuilds the rate combo from the AccessRate enum, replacing the designer's fixed
			// items and skipping NotAvailable, which the user may not choose.
			foreach(PortInfo.AccessRate rateRace in Enum.GetValues(typeof(PortInfo.AccessRate)))
			{
				if(rateRace == PortInfo.AccessRate.NotAvailable) continue;
				repositoryItemComboBox_RateRus.Items.Add(Utils.GetResourceByEnum(rateRace));
			}

			repositoryItemComboBoxSDC_DoorCount.Items.Clear();
			repositoryItemComboBoxSDC_DoorCount.Items.Add(Utils.GetResourceByEnum(ControllerInfo.DoorCountType.Single));
			repositoryItemComboBoxSDC_DoorCount.Items.Add(Utils.GetResourceByEnum(ControllerInfo.DoorCountType.Twin));		
			
			// The step equals the 1000 ms tick interval, so the bar position grows by the number
			// of milliseconds elapsed since the search started.
			progressBarControl_FindItems.Properties.Step = timerFindItems.Interval;
			
			needDataBaseOblectCheckSelf = false;	
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Designer layout. Here timerFullWait is set as a single-shot timer whose
		/// SynchronizingObject is the form, so its Elapsed handler runs on the UI thread and may
		/// touch controls directly.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizardAutoConfigQuest));
			this.tabPageInfo = new System.Windows.Forms.TabPage();
			this.groupBoxInfo = new System.Windows.Forms.GroupBox();
			this.labelInfo = new System.Windows.Forms.Label();
			this.textBoxDS = new System.Windows.Forms.TextBox();
			this.labelDS = new System.Windows.Forms.Label();
			this.tabPageFindController = new System.Windows.Forms.TabPage();
			this.groupBoxFindController = new System.Windows.Forms.GroupBox();
			this.panelFindItems = new System.Windows.Forms.Panel();
			this.progressBarControl_FindItems = new DevExpress.XtraEditors.ProgressBarControl();
			this.labelFindItems = new System.Windows.Forms.Label();
			this.gridControlFindController = new DevExpress.XtraGrid.GridControl();
			this.gridViewFindController = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn_PortNumberName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_BaudRate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_NumberInLine = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_ControllerTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_ReaderTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_BankSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panel2 = new System.Windows.Forms.Panel();
			this.toolBarFindController = new System.Windows.Forms.ToolBar();
			this.toolBarButtonFindController_Start = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonFindController_Stop = new System.Windows.Forms.ToolBarButton();
			this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
			this.labelFindController = new System.Windows.Forms.Label();
			this.tabPageFindCOM = new System.Windows.Forms.TabPage();
			this.groupBoxFindCOM = new System.Windows.Forms.GroupBox();
			this.labelFindCOM = new System.Windows.Forms.Label();
			this.gridControlFindCOM = new DevExpress.XtraGrid.GridControl();
			this.gridViewFindCOM = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn_portNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_AccessRateName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemComboBox_RateRus = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.panelFreeKey = new System.Windows.Forms.Panel();
			this.toolBarFindCOM = new System.Windows.Forms.ToolBar();
			this.toolBarButtonFindCOM_Start = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonFindCOM_Stop = new System.Windows.Forms.ToolBarButton();
			this.labelSelectCOM = new System.Windows.Forms.Label();
			this.timerFindItems = new System.Windows.Forms.Timer(this.components);
			this.tabPageSetDoorCount = new System.Windows.Forms.TabPage();
			this.groupBoxSetDoorCount = new System.Windows.Forms.GroupBox();
			this.gridControlSetDoorCount = new DevExpress.XtraGrid.GridControl();
			this.gridViewSetDoorCount = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnSDC_PortNumberName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnSDC_BaudRate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnSDC_NumberInLine = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnSDC_DoorCountName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemComboBoxSDC_DoorCount = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.labelSetDoorCount = new System.Windows.Forms.Label();
			this.timerFullWait = new System.Timers.Timer();
			this.tabPageRemoveLostControllers = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.gridControlLostControllers = new DevExpress.XtraGrid.GridControl();
			this.gridViewLostControllers = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panel5 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.tabControlWizard.SuspendLayout();
			this.tabPageInfo.SuspendLayout();
			this.groupBoxInfo.SuspendLayout();
			this.tabPageFindController.SuspendLayout();
			this.groupBoxFindController.SuspendLayout();
			this.panelFindItems.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControl_FindItems.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlFindController)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewFindController)).BeginInit();
			this.panel2.SuspendLayout();
			this.tabPageFindCOM.SuspendLayout();
			this.groupBoxFindCOM.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlFindCOM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewFindCOM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_RateRus)).BeginInit();
			this.panelFreeKey.SuspendLayout();
			this.tabPageSetDoorCount.SuspendLayout();
			this.groupBoxSetDoorCount.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlSetDoorCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewSetDoorCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxSDC_DoorCount)).BeginInit();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timerFullWait)).BeginInit();
			this.tabPageRemoveLostControllers.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlLostControllers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewLostControllers)).BeginInit();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControlWizard
			// 
			this.tabControlWizard.Controls.Add(this.tabPageInfo);
			this.tabControlWizard.Controls.Add(this.tabPageFindController);
			this.tabControlWizard.Controls.Add(this.tabPageSetDoorCount);
			this.tabControlWizard.Controls.Add(this.tabPageFindCOM);
			this.tabControlWizard.Controls.Add(this.tabPageRemoveLostControllers);
			this.tabControlWizard.Name = "tabControlWizard";
			this.tabControlWizard.Size = new System.Drawing.Size(632, 426);
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(0, 405);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(632, 48);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Name = "buttonCancel";
			// 
			// buttonOK
			// 
			this.buttonOK.Name = "buttonOK";
			// 
			// tabPageInfo
			// 
			this.tabPageInfo.Controls.Add(this.groupBoxInfo);
			this.tabPageInfo.Location = new System.Drawing.Point(4, 25);
			this.tabPageInfo.Name = "tabPageInfo";
			this.tabPageInfo.Size = new System.Drawing.Size(624, 397);
			this.tabPageInfo.TabIndex = 0;
			this.tabPageInfo.Text = "tabPageInfo";
			// 
			// groupBoxInfo
			// 
			this.groupBoxInfo.Controls.Add(this.labelInfo);
			this.groupBoxInfo.Controls.Add(this.textBoxDS);
			this.groupBoxInfo.Controls.Add(this.labelDS);
			this.groupBoxInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxInfo.Location = new System.Drawing.Point(0, 0);
			this.groupBoxInfo.Name = "groupBoxInfo";
			this.groupBoxInfo.Size = new System.Drawing.Size(624, 397);
			this.groupBoxInfo.TabIndex = 0;
			this.groupBoxInfo.TabStop = false;
			// 
			// labelInfo
			// 
			this.labelInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelInfo.Location = new System.Drawing.Point(3, 16);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(618, 24);
			this.labelInfo.TabIndex = 12;
			this.labelInfo.Text = "Для поиска COM-портов, доступных на данном сервере устройств нажмите кнопку [Дал" +
				"ее].";
			// 
			// textBoxDS
			// 
			this.textBoxDS.Location = new System.Drawing.Point(16, 64);
			this.textBoxDS.MaxLength = 64;
			this.textBoxDS.Name = "textBoxDS";
			this.textBoxDS.ReadOnly = true;
			this.textBoxDS.Size = new System.Drawing.Size(440, 20);
			this.textBoxDS.TabIndex = 11;
			this.textBoxDS.Text = "1234567890123456789012345678901234567890123456789012345678901234";
			// 
			// labelDS
			// 
			this.labelDS.AutoSize = true;
			this.labelDS.Location = new System.Drawing.Point(16, 48);
			this.labelDS.Name = "labelDS";
			this.labelDS.Size = new System.Drawing.Size(102, 16);
			this.labelDS.TabIndex = 10;
			this.labelDS.Text = "&Сервер устройств:";
			// 
			// tabPageFindController
			// 
			this.tabPageFindController.Controls.Add(this.groupBoxFindController);
			this.tabPageFindController.Location = new System.Drawing.Point(4, 25);
			this.tabPageFindController.Name = "tabPageFindController";
			this.tabPageFindController.Size = new System.Drawing.Size(626, 399);
			this.tabPageFindController.TabIndex = 1;
			this.tabPageFindController.Text = "tabPage1";
			// 
			// groupBoxFindController
			// 
			this.groupBoxFindController.Controls.Add(this.panelFindItems);
			this.groupBoxFindController.Controls.Add(this.gridControlFindController);
			this.groupBoxFindController.Controls.Add(this.panel2);
			this.groupBoxFindController.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxFindController.Location = new System.Drawing.Point(0, 0);
			this.groupBoxFindController.Name = "groupBoxFindController";
			this.groupBoxFindController.Size = new System.Drawing.Size(626, 399);
			this.groupBoxFindController.TabIndex = 1;
			this.groupBoxFindController.TabStop = false;
			this.groupBoxFindController.Text = "Выбор контроллеров";
			// 
			// panelFindItems
			// 
			this.panelFindItems.Controls.Add(this.progressBarControl_FindItems);
			this.panelFindItems.Controls.Add(this.labelFindItems);
			this.panelFindItems.Location = new System.Drawing.Point(176, 158);
			this.panelFindItems.Name = "panelFindItems";
			this.panelFindItems.Size = new System.Drawing.Size(272, 66);
			this.panelFindItems.TabIndex = 6;
			this.panelFindItems.Visible = false;
			// 
			// progressBarControl_FindItems
			// 
			this.progressBarControl_FindItems.EditValue = 100;
			this.progressBarControl_FindItems.Location = new System.Drawing.Point(8, 40);
			this.progressBarControl_FindItems.Name = "progressBarControl_FindItems";
			this.progressBarControl_FindItems.Properties.Maximum = 126;
			this.progressBarControl_FindItems.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
			this.progressBarControl_FindItems.Size = new System.Drawing.Size(256, 14);
			this.progressBarControl_FindItems.TabIndex = 8;
			// 
			// labelFindItems
			// 
			this.labelFindItems.AutoSize = true;
			this.labelFindItems.Location = new System.Drawing.Point(56, 16);
			this.labelFindItems.Name = "labelFindItems";
			this.labelFindItems.Size = new System.Drawing.Size(150, 16);
			this.labelFindItems.TabIndex = 6;
			this.labelFindItems.Text = "Идет поиск контроллеров...";
			// 
			// gridControlFindController
			// 
			this.gridControlFindController.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gridControlFindController.EmbeddedNavigator.Name = "";
			this.gridControlFindController.Location = new System.Drawing.Point(3, 64);
			this.gridControlFindController.MainView = this.gridViewFindController;
			this.gridControlFindController.Name = "gridControlFindController";
			this.gridControlFindController.Size = new System.Drawing.Size(620, 332);
			this.gridControlFindController.TabIndex = 3;
			this.gridControlFindController.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewFindController});
			// 
			// gridViewFindController
			// 
			this.gridViewFindController.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_PortNumberName,
            this.gridColumn_BaudRate,
            this.gridColumn_NumberInLine,
            this.gridColumn_ControllerTypeName,
            this.gridColumn_ReaderTypeName,
            this.gridColumn_BankSizeName});
			this.gridViewFindController.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridViewFindController.GridControl = this.gridControlFindController;
			this.gridViewFindController.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridViewFindController.Name = "gridViewFindController";
			this.gridViewFindController.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridViewFindController.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
			this.gridViewFindController.OptionsCustomization.AllowFilter = false;
			this.gridViewFindController.OptionsSelection.MultiSelect = true;
			this.gridViewFindController.OptionsView.ShowAutoFilterRow = true;
			this.gridViewFindController.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn_PortNumberName, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridViewFindController.ViewStyles.AddReplace("SelectedRow", "FocusedRow");
			this.gridViewFindController.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewFindController_SelectionChanged);
			this.gridViewFindController.EndSorting += new System.EventHandler(this.gridViewFreeKeys_EndSorting);
			this.gridViewFindController.StartSorting += new System.EventHandler(this.gridViewFreeKeys_StartSorting);
			// 
			// gridColumn_PortNumberName
			// 
			this.gridColumn_PortNumberName.Caption = "COM-порт";
			this.gridColumn_PortNumberName.FieldName = "PortNumberName";
			this.gridColumn_PortNumberName.Name = "gridColumn_PortNumberName";
			this.gridColumn_PortNumberName.OptionsColumn.AllowEdit = false;
			this.gridColumn_PortNumberName.OptionsColumn.AllowFocus = false;
			this.gridColumn_PortNumberName.OptionsColumn.ReadOnly = true;
			this.gridColumn_PortNumberName.Visible = true;
			this.gridColumn_PortNumberName.VisibleIndex = 0;
			this.gridColumn_PortNumberName.Width = 78;
			// 
			// gridColumn_BaudRate
			// 
			this.gridColumn_BaudRate.Caption = "Скорость";
			this.gridColumn_BaudRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn_BaudRate.FieldName = "BaudRate";
			this.gridColumn_BaudRate.Name = "gridColumn_BaudRate";
			this.gridColumn_BaudRate.OptionsColumn.AllowEdit = false;
			this.gridColumn_BaudRate.OptionsColumn.AllowFocus = false;
			this.gridColumn_BaudRate.OptionsColumn.ReadOnly = true;
			this.gridColumn_BaudRate.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.OnlyInEditor;
			this.gridColumn_BaudRate.SummaryItem.FieldName = "accessRate";
			this.gridColumn_BaudRate.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			this.gridColumn_BaudRate.Visible = true;
			this.gridColumn_BaudRate.VisibleIndex = 1;
			this.gridColumn_BaudRate.Width = 62;
			// 
			// gridColumn_NumberInLine
			// 
			this.gridColumn_NumberInLine.Caption = "Номер";
			this.gridColumn_NumberInLine.FieldName = "NumberInLine";
			this.gridColumn_NumberInLine.Name = "gridColumn_NumberInLine";
			this.gridColumn_NumberInLine.OptionsColumn.AllowEdit = false;
			this.gridColumn_NumberInLine.OptionsColumn.AllowFocus = false;
			this.gridColumn_NumberInLine.OptionsColumn.ReadOnly = true;
			this.gridColumn_NumberInLine.Visible = true;
			this.gridColumn_NumberInLine.VisibleIndex = 2;
			this.gridColumn_NumberInLine.Width = 49;
			// 
			// gridColumn_ControllerTypeName
			// 
			this.gridColumn_ControllerTypeName.Caption = "Тип контроллера";
			this.gridColumn_ControllerTypeName.FieldName = "ControllerTypeName";
			this.gridColumn_ControllerTypeName.Name = "gridColumn_ControllerTypeName";
			this.gridColumn_ControllerTypeName.OptionsColumn.AllowEdit = false;
			this.gridColumn_ControllerTypeName.OptionsColumn.AllowFocus = false;
			this.gridColumn_ControllerTypeName.OptionsColumn.ReadOnly = true;
			this.gridColumn_ControllerTypeName.Visible = true;
			this.gridColumn_ControllerTypeName.VisibleIndex = 3;
			this.gridColumn_ControllerTypeName.Width = 127;
			// 
			// gridColumn_ReaderTypeName
			// 
			this.gridColumn_ReaderTypeName.Caption = "Тип считывателей";
			this.gridColumn_ReaderTypeName.FieldName = "ReaderTypeName";
			this.gridColumn_ReaderTypeName.Name = "gridColumn_ReaderTypeName";
			this.gridColumn_ReaderTypeName.OptionsColumn.AllowEdit = false;
			this.gridColumn_ReaderTypeName.OptionsColumn.AllowFocus = false;
			this.gridColumn_ReaderTypeName.OptionsColumn.ReadOnly = true;
			this.gridColumn_ReaderTypeName.Visible = true;
			this.gridColumn_ReaderTypeName.VisibleIndex = 4;
			this.gridColumn_ReaderTypeName.Width = 110;
			// 
			// gridColumn_BankSizeName
			// 
			this.gridColumn_BankSizeName.Caption = "Максимальное количество ключей";
			this.gridColumn_BankSizeName.FieldName = "BankSizeName";
			this.gridColumn_BankSizeName.Name = "gridColumn_BankSizeName";
			this.gridColumn_BankSizeName.OptionsColumn.AllowEdit = false;
			this.gridColumn_BankSizeName.OptionsColumn.AllowFocus = false;
			this.gridColumn_BankSizeName.OptionsColumn.ReadOnly = true;
			this.gridColumn_BankSizeName.Visible = true;
			this.gridColumn_BankSizeName.VisibleIndex = 5;
			this.gridColumn_BankSizeName.Width = 175;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.toolBarFindController);
			this.panel2.Controls.Add(this.labelFindController);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(3, 16);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(620, 48);
			this.panel2.TabIndex = 4;
			// 
			// toolBarFindController
			// 
			this.toolBarFindController.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBarFindController.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButtonFindController_Start,
            this.toolBarButtonFindController_Stop});
			this.toolBarFindController.ButtonSize = new System.Drawing.Size(100, 24);
			this.toolBarFindController.DropDownArrows = true;
			this.toolBarFindController.ImageList = this.imageListToolBar;
			this.toolBarFindController.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.toolBarFindController.Location = new System.Drawing.Point(0, 24);
			this.toolBarFindController.Name = "toolBarFindController";
			this.toolBarFindController.ShowToolTips = true;
			this.toolBarFindController.Size = new System.Drawing.Size(620, 30);
			this.toolBarFindController.TabIndex = 2;
			this.toolBarFindController.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBarFindController.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarFindController_ButtonClick);
			// 
			// toolBarButtonFindController_Start
			// 
			this.toolBarButtonFindController_Start.ImageIndex = 0;
			this.toolBarButtonFindController_Start.Text = "Обновить";
			// 
			// toolBarButtonFindController_Stop
			// 
			this.toolBarButtonFindController_Stop.Enabled = false;
			this.toolBarButtonFindController_Stop.ImageIndex = 1;
			this.toolBarButtonFindController_Stop.Text = "Остановить";
			this.toolBarButtonFindController_Stop.Visible = false;
			// 
			// imageListToolBar
			// 
			this.imageListToolBar.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageListToolBar.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			this.imageListToolBar.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// labelFindController
			// 
			this.labelFindController.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelFindController.Location = new System.Drawing.Point(0, 0);
			this.labelFindController.Name = "labelFindController";
			this.labelFindController.Size = new System.Drawing.Size(620, 24);
			this.labelFindController.TabIndex = 1;
			this.labelFindController.Text = "Выделите один или несколько контроллеров Quest для добавления их в конфигурацию." +
				"";
			// 
			// tabPageFindCOM
			// 
			this.tabPageFindCOM.Controls.Add(this.groupBoxFindCOM);
			this.tabPageFindCOM.Location = new System.Drawing.Point(4, 25);
			this.tabPageFindCOM.Name = "tabPageFindCOM";
			this.tabPageFindCOM.Size = new System.Drawing.Size(626, 399);
			this.tabPageFindCOM.TabIndex = 2;
			this.tabPageFindCOM.Text = "tabPageFreeKeys";
			// 
			// groupBoxFindCOM
			// 
			this.groupBoxFindCOM.Controls.Add(this.labelFindCOM);
			this.groupBoxFindCOM.Controls.Add(this.gridControlFindCOM);
			this.groupBoxFindCOM.Controls.Add(this.panelFreeKey);
			this.groupBoxFindCOM.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxFindCOM.Location = new System.Drawing.Point(0, 0);
			this.groupBoxFindCOM.Name = "groupBoxFindCOM";
			this.groupBoxFindCOM.Size = new System.Drawing.Size(626, 399);
			this.groupBoxFindCOM.TabIndex = 0;
			this.groupBoxFindCOM.TabStop = false;
			this.groupBoxFindCOM.Text = "Выбор COM-портов";
			// 
			// labelFindCOM
			// 
			this.labelFindCOM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelFindCOM.Location = new System.Drawing.Point(228, 187);
			this.labelFindCOM.Name = "labelFindCOM";
			this.labelFindCOM.Size = new System.Drawing.Size(168, 23);
			this.labelFindCOM.TabIndex = 5;
			this.labelFindCOM.Text = "Идет поиск COM-портов...";
			this.labelFindCOM.Visible = false;
			// 
			// gridControlFindCOM
			// 
			this.gridControlFindCOM.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gridControlFindCOM.EmbeddedNavigator.Name = "";
			this.gridControlFindCOM.Location = new System.Drawing.Point(3, 64);
			this.gridControlFindCOM.MainView = this.gridViewFindCOM;
			this.gridControlFindCOM.Name = "gridControlFindCOM";
			this.gridControlFindCOM.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox_RateRus});
			this.gridControlFindCOM.Size = new System.Drawing.Size(620, 332);
			this.gridControlFindCOM.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlFindCOM.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlFindCOM.TabIndex = 3;
			this.gridControlFindCOM.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewFindCOM});
			// 
			// gridViewFindCOM
			// 
			this.gridViewFindCOM.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.Highlight;
			this.gridViewFindCOM.Appearance.FocusedCell.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gridViewFindCOM.Appearance.FocusedCell.Options.UseBackColor = true;
			this.gridViewFindCOM.Appearance.FocusedCell.Options.UseForeColor = true;
			this.gridViewFindCOM.Appearance.Row.BackColor = System.Drawing.SystemColors.Window;
			this.gridViewFindCOM.Appearance.Row.ForeColor = System.Drawing.SystemColors.WindowText;
			this.gridViewFindCOM.Appearance.Row.Options.UseBackColor = true;
			this.gridViewFindCOM.Appearance.Row.Options.UseForeColor = true;
			this.gridViewFindCOM.Appearance.SelectedRow.BackColor = System.Drawing.SystemColors.Highlight;
			this.gridViewFindCOM.Appearance.SelectedRow.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gridViewFindCOM.Appearance.SelectedRow.Options.UseBackColor = true;
			this.gridViewFindCOM.Appearance.SelectedRow.Options.UseForeColor = true;
			this.gridViewFindCOM.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_portNumber,
            this.gridColumn_AccessRateName});
			this.gridViewFindCOM.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridViewFindCOM.GridControl = this.gridControlFindCOM;
			this.gridViewFindCOM.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridViewFindCOM.Name = "gridViewFindCOM";
			this.gridViewFindCOM.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridViewFindCOM.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewFindCOM.OptionsSelection.MultiSelect = true;
			this.gridViewFindCOM.OptionsView.RowAutoHeight = true;
			this.gridViewFindCOM.OptionsView.ShowAutoFilterRow = true;
			this.gridViewFindCOM.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.OnlyInEditor;
			this.gridViewFindCOM.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn_portNumber, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridViewFindCOM.ViewStyles.AddReplace("SelectedRow", "FocusedRow");
			this.gridViewFindCOM.EndSorting += new System.EventHandler(this.gridViewFreeKeys_EndSorting);
			this.gridViewFindCOM.StartSorting += new System.EventHandler(this.gridViewFreeKeys_StartSorting);
			// 
			// gridColumn_portNumber
			// 
			this.gridColumn_portNumber.Caption = "COM-порт";
			this.gridColumn_portNumber.FieldName = "PortNumberName";
			this.gridColumn_portNumber.Name = "gridColumn_portNumber";
			this.gridColumn_portNumber.OptionsColumn.AllowEdit = false;
			this.gridColumn_portNumber.OptionsColumn.AllowFocus = false;
			this.gridColumn_portNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
			this.gridColumn_portNumber.OptionsColumn.ReadOnly = true;
			this.gridColumn_portNumber.Visible = true;
			this.gridColumn_portNumber.VisibleIndex = 0;
			this.gridColumn_portNumber.Width = 87;
			// 
			// gridColumn_AccessRateName
			// 
			this.gridColumn_AccessRateName.Caption = "Скорость передачи данных через COM-порт";
			this.gridColumn_AccessRateName.ColumnEdit = this.repositoryItemComboBox_RateRus;
			this.gridColumn_AccessRateName.FieldName = "AccessRateName";
			this.gridColumn_AccessRateName.Name = "gridColumn_AccessRateName";
			this.gridColumn_AccessRateName.Visible = true;
			this.gridColumn_AccessRateName.VisibleIndex = 1;
			this.gridColumn_AccessRateName.Width = 514;
			// 
			// repositoryItemComboBox_RateRus
			// 
			this.repositoryItemComboBox_RateRus.AutoComplete = false;
			this.repositoryItemComboBox_RateRus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemComboBox_RateRus.ImmediatePopup = true;
			this.repositoryItemComboBox_RateRus.Items.AddRange(new object[] {
            "Скорость следует подобрать автоматически (19200, 57600)",
            "Скорость = 19200",
            "Скорость = 57600"});
			this.repositoryItemComboBox_RateRus.Name = "repositoryItemComboBox_RateRus";
			this.repositoryItemComboBox_RateRus.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// panelFreeKey
			// 
			this.panelFreeKey.Controls.Add(this.toolBarFindCOM);
			this.panelFreeKey.Controls.Add(this.labelSelectCOM);
			this.panelFreeKey.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFreeKey.Location = new System.Drawing.Point(3, 16);
			this.panelFreeKey.Name = "panelFreeKey";
			this.panelFreeKey.Size = new System.Drawing.Size(620, 48);
			this.panelFreeKey.TabIndex = 4;
			// 
			// toolBarFindCOM
			// 
			this.toolBarFindCOM.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBarFindCOM.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButtonFindCOM_Start,
            this.toolBarButtonFindCOM_Stop});
			this.toolBarFindCOM.ButtonSize = new System.Drawing.Size(100, 24);
			this.toolBarFindCOM.DropDownArrows = true;
			this.toolBarFindCOM.ImageList = this.imageListToolBar;
			this.toolBarFindCOM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.toolBarFindCOM.Location = new System.Drawing.Point(0, 24);
			this.toolBarFindCOM.Name = "toolBarFindCOM";
			this.toolBarFindCOM.ShowToolTips = true;
			this.toolBarFindCOM.Size = new System.Drawing.Size(620, 30);
			this.toolBarFindCOM.TabIndex = 2;
			this.toolBarFindCOM.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBarFindCOM.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// toolBarButtonFindCOM_Start
			// 
			this.toolBarButtonFindCOM_Start.ImageIndex = 0;
			this.toolBarButtonFindCOM_Start.Text = "Обновить";
			// 
			// toolBarButtonFindCOM_Stop
			// 
			this.toolBarButtonFindCOM_Stop.Enabled = false;
			this.toolBarButtonFindCOM_Stop.ImageIndex = 1;
			this.toolBarButtonFindCOM_Stop.Text = "Остановить";
			this.toolBarButtonFindCOM_Stop.Visible = false;
			// 
			// labelSelectCOM
			// 
			this.labelSelectCOM.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelSelectCOM.Location = new System.Drawing.Point(0, 0);
			this.labelSelectCOM.Name = "labelSelectCOM";
			this.labelSelectCOM.Size = new System.Drawing.Size(620, 24);
			this.labelSelectCOM.TabIndex = 1;
			this.labelSelectCOM.Text = "Выделите один или несколько COM-портов для поиска на них контроллеров Quest.";
			// 
			// timerFindItems
			// 
			this.timerFindItems.Interval = 1000;
			this.timerFindItems.Tick += new System.EventHandler(this.timerFindItems_Tick);
			// 
			// tabPageSetDoorCount
			// 
			this.tabPageSetDoorCount.Controls.Add(this.groupBoxSetDoorCount);
			this.tabPageSetDoorCount.Location = new System.Drawing.Point(4, 25);
			this.tabPageSetDoorCount.Name = "tabPageSetDoorCount";
			this.tabPageSetDoorCount.Size = new System.Drawing.Size(626, 399);
			this.tabPageSetDoorCount.TabIndex = 3;
			this.tabPageSetDoorCount.Text = "tabPage1";
			// 
			// groupBoxSetDoorCount
			// 
			this.groupBoxSetDoorCount.Controls.Add(this.gridControlSetDoorCount);
			this.groupBoxSetDoorCount.Controls.Add(this.panel4);
			this.groupBoxSetDoorCount.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxSetDoorCount.Location = new System.Drawing.Point(0, 0);
			this.groupBoxSetDoorCount.Name = "groupBoxSetDoorCount";
			this.groupBoxSetDoorCount.Size = new System.Drawing.Size(626, 399);
			this.groupBoxSetDoorCount.TabIndex = 2;
			this.groupBoxSetDoorCount.TabStop = false;
			this.groupBoxSetDoorCount.Text = "&Выбор конфигурации контроллеров:";
			// 
			// gridControlSetDoorCount
			// 
			this.gridControlSetDoorCount.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gridControlSetDoorCount.EmbeddedNavigator.Name = "";
			this.gridControlSetDoorCount.Location = new System.Drawing.Point(3, 40);
			this.gridControlSetDoorCount.MainView = this.gridViewSetDoorCount;
			this.gridControlSetDoorCount.Name = "gridControlSetDoorCount";
			this.gridControlSetDoorCount.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBoxSDC_DoorCount});
			this.gridControlSetDoorCount.Size = new System.Drawing.Size(620, 356);
			this.gridControlSetDoorCount.TabIndex = 5;
			this.gridControlSetDoorCount.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSetDoorCount});
			// 
			// gridViewSetDoorCount
			// 
			this.gridViewSetDoorCount.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnSDC_PortNumberName,
            this.gridColumnSDC_BaudRate,
            this.gridColumnSDC_NumberInLine,
            this.gridColumnSDC_DoorCountName});
			this.gridViewSetDoorCount.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
			this.gridViewSetDoorCount.GridControl = this.gridControlSetDoorCount;
			this.gridViewSetDoorCount.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridViewSetDoorCount.Name = "gridViewSetDoorCount";
			this.gridViewSetDoorCount.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridViewSetDoorCount.OptionsCustomization.AllowFilter = false;
			this.gridViewSetDoorCount.OptionsSelection.InvertSelection = true;
			this.gridViewSetDoorCount.OptionsView.ShowAutoFilterRow = true;
			this.gridViewSetDoorCount.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.OnlyInEditor;
			this.gridViewSetDoorCount.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnSDC_PortNumberName, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// gridColumnSDC_PortNumberName
			// 
			this.gridColumnSDC_PortNumberName.Caption = "COM-порт";
			this.gridColumnSDC_PortNumberName.FieldName = "PortNumberName";
			this.gridColumnSDC_PortNumberName.Name = "gridColumnSDC_PortNumberName";
			this.gridColumnSDC_PortNumberName.OptionsColumn.AllowEdit = false;
			this.gridColumnSDC_PortNumberName.OptionsColumn.AllowFocus = false;
			this.gridColumnSDC_PortNumberName.OptionsColumn.ReadOnly = true;
			this.gridColumnSDC_PortNumberName.Visible = true;
			this.gridColumnSDC_PortNumberName.VisibleIndex = 0;
			this.gridColumnSDC_PortNumberName.Width = 78;
			// 
			// gridColumnSDC_BaudRate
			// 
			this.gridColumnSDC_BaudRate.Caption = "Скорость";
			this.gridColumnSDC_BaudRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumnSDC_BaudRate.FieldName = "BaudRate";
			this.gridColumnSDC_BaudRate.Name = "gridColumnSDC_BaudRate";
			this.gridColumnSDC_BaudRate.OptionsColumn.AllowEdit = false;
			this.gridColumnSDC_BaudRate.OptionsColumn.AllowFocus = false;
			this.gridColumnSDC_BaudRate.OptionsColumn.ReadOnly = true;
			this.gridColumnSDC_BaudRate.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.OnlyInEditor;
			this.gridColumnSDC_BaudRate.SummaryItem.FieldName = "accessRate";
			this.gridColumnSDC_BaudRate.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			this.gridColumnSDC_BaudRate.Visible = true;
			this.gridColumnSDC_BaudRate.VisibleIndex = 1;
			this.gridColumnSDC_BaudRate.Width = 62;
			// 
			// gridColumnSDC_NumberInLine
			// 
			this.gridColumnSDC_NumberInLine.Caption = "Номер";
			this.gridColumnSDC_NumberInLine.FieldName = "NumberInLine";
			this.gridColumnSDC_NumberInLine.Name = "gridColumnSDC_NumberInLine";
			this.gridColumnSDC_NumberInLine.OptionsColumn.AllowEdit = false;
			this.gridColumnSDC_NumberInLine.OptionsColumn.AllowFocus = false;
			this.gridColumnSDC_NumberInLine.OptionsColumn.ReadOnly = true;
			this.gridColumnSDC_NumberInLine.Visible = true;
			this.gridColumnSDC_NumberInLine.VisibleIndex = 2;
			this.gridColumnSDC_NumberInLine.Width = 49;
			// 
			// gridColumnSDC_DoorCountName
			// 
			this.gridColumnSDC_DoorCountName.Caption = "Конфигурация";
			this.gridColumnSDC_DoorCountName.ColumnEdit = this.repositoryItemComboBoxSDC_DoorCount;
			this.gridColumnSDC_DoorCountName.FieldName = "DoorCountName";
			this.gridColumnSDC_DoorCountName.Name = "gridColumnSDC_DoorCountName";
			this.gridColumnSDC_DoorCountName.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.OnlyInEditor;
			this.gridColumnSDC_DoorCountName.Visible = true;
			this.gridColumnSDC_DoorCountName.VisibleIndex = 3;
			// 
			// repositoryItemComboBoxSDC_DoorCount
			// 
			this.repositoryItemComboBoxSDC_DoorCount.AutoComplete = false;
			this.repositoryItemComboBoxSDC_DoorCount.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemComboBoxSDC_DoorCount.Name = "repositoryItemComboBoxSDC_DoorCount";
			this.repositoryItemComboBoxSDC_DoorCount.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.labelSetDoorCount);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(3, 16);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(620, 24);
			this.panel4.TabIndex = 4;
			// 
			// labelSetDoorCount
			// 
			this.labelSetDoorCount.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelSetDoorCount.Location = new System.Drawing.Point(0, 0);
			this.labelSetDoorCount.Name = "labelSetDoorCount";
			this.labelSetDoorCount.Size = new System.Drawing.Size(620, 24);
			this.labelSetDoorCount.TabIndex = 1;
			this.labelSetDoorCount.Text = "Проверьте и измените при необходимости конфигурацию каждого добавляемого контроллера.";
			// 
			// timerFullWait
			// 
			this.timerFullWait.AutoReset = false;
			this.timerFullWait.Interval = 180000;
			this.timerFullWait.SynchronizingObject = this;
			this.timerFullWait.Elapsed += new System.Timers.ElapsedEventHandler(this.timerFullWait_Elapsed);
			// 
			// tabPageRemoveLostControllers
			// 
			this.tabPageRemoveLostControllers.Controls.Add(this.groupBox2);
			this.tabPageRemoveLostControllers.Location = new System.Drawing.Point(4, 25);
			this.tabPageRemoveLostControllers.Name = "tabPageRemoveLostControllers";
			this.tabPageRemoveLostControllers.Size = new System.Drawing.Size(626, 399);
			this.tabPageRemoveLostControllers.TabIndex = 4;
			this.tabPageRemoveLostControllers.Text = "tabPage1";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.gridControlLostControllers);
			this.groupBox2.Controls.Add(this.panel5);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Location = new System.Drawing.Point(0, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(626, 399);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "&Удаление отключенных контроллеров:";
			// 
			// gridControlLostControllers
			// 
			this.gridControlLostControllers.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gridControlLostControllers.EmbeddedNavigator.Name = "";
			this.gridControlLostControllers.Location = new System.Drawing.Point(3, 40);
			this.gridControlLostControllers.MainView = this.gridViewLostControllers;
			this.gridControlLostControllers.Name = "gridControlLostControllers";
			this.gridControlLostControllers.Size = new System.Drawing.Size(620, 356);
			this.gridControlLostControllers.TabIndex = 3;
			this.gridControlLostControllers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewLostControllers});
			// 
			// gridViewLostControllers
			// 
			this.gridViewLostControllers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
			this.gridViewLostControllers.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridViewLostControllers.GridControl = this.gridControlLostControllers;
			this.gridViewLostControllers.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridViewLostControllers.Name = "gridViewLostControllers";
			this.gridViewLostControllers.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridViewLostControllers.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
			this.gridViewLostControllers.OptionsCustomization.AllowFilter = false;
			this.gridViewLostControllers.OptionsSelection.MultiSelect = true;
			this.gridViewLostControllers.OptionsView.ShowAutoFilterRow = true;
			this.gridViewLostControllers.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn1, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridViewLostControllers.ViewStyles.AddReplace("SelectedRow", "FocusedRow");
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "COM-порт";
			this.gridColumn1.FieldName = "PortNumberName";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.OptionsColumn.AllowEdit = false;
			this.gridColumn1.OptionsColumn.AllowFocus = false;
			this.gridColumn1.OptionsColumn.ReadOnly = true;
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 0;
			this.gridColumn1.Width = 78;
			// 
			// gridColumn2
			// 
			this.gridColumn2.Caption = "Скорость";
			this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn2.FieldName = "BaudRate";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.OptionsColumn.AllowEdit = false;
			this.gridColumn2.OptionsColumn.AllowFocus = false;
			this.gridColumn2.OptionsColumn.ReadOnly = true;
			this.gridColumn2.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.OnlyInEditor;
			this.gridColumn2.SummaryItem.FieldName = "accessRate";
			this.gridColumn2.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 1;
			this.gridColumn2.Width = 62;
			// 
			// gridColumn3
			// 
			this.gridColumn3.Caption = "Номер";
			this.gridColumn3.FieldName = "NumberInLine";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.OptionsColumn.AllowEdit = false;
			this.gridColumn3.OptionsColumn.AllowFocus = false;
			this.gridColumn3.OptionsColumn.ReadOnly = true;
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 2;
			this.gridColumn3.Width = 49;
			// 
			// gridColumn4
			// 
			this.gridColumn4.Caption = "Тип контроллера";
			this.gridColumn4.FieldName = "ControllerTypeName";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.OptionsColumn.AllowEdit = false;
			this.gridColumn4.OptionsColumn.AllowFocus = false;
			this.gridColumn4.OptionsColumn.ReadOnly = true;
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 3;
			this.gridColumn4.Width = 127;
			// 
			// gridColumn5
			// 
			this.gridColumn5.Caption = "Тип считывателей";
			this.gridColumn5.FieldName = "ReaderTypeName";
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.OptionsColumn.AllowEdit = false;
			this.gridColumn5.OptionsColumn.AllowFocus = false;
			this.gridColumn5.OptionsColumn.ReadOnly = true;
			this.gridColumn5.Visible = true;
			this.gridColumn5.VisibleIndex = 4;
			this.gridColumn5.Width = 110;
			// 
			// gridColumn6
			// 
			this.gridColumn6.Caption = "Максимальное количество ключей";
			this.gridColumn6.FieldName = "BankSizeName";
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.OptionsColumn.AllowEdit = false;
			this.gridColumn6.OptionsColumn.AllowFocus = false;
			this.gridColumn6.OptionsColumn.ReadOnly = true;
			this.gridColumn6.Visible = true;
			this.gridColumn6.VisibleIndex = 5;
			this.gridColumn6.Width = 175;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.label2);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(3, 16);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(620, 24);
			this.panel5.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.Dock = System.Windows.Forms.DockStyle.Top;
			this.label2.Location = new System.Drawing.Point(0, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(620, 24);
			this.label2.TabIndex = 1;
			this.label2.Text = "Выделите один или несколько контроллеров Quest для удаления их из конфигурации.";
			// 
			// WizardAutoConfigQuest
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(632, 453);
			this.DockPadding.Top = -21;
			this.Name = "WizardAutoConfigQuest";
			this.Text = "Мастер конфигурирования оборудования";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.WizardAutoConfigQuest_Closing);
			this.tabControlWizard.ResumeLayout(false);
			this.tabPageInfo.ResumeLayout(false);
			this.groupBoxInfo.ResumeLayout(false);
			this.tabPageFindController.ResumeLayout(false);
			this.groupBoxFindController.ResumeLayout(false);
			this.panelFindItems.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.progressBarControl_FindItems.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlFindController)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewFindController)).EndInit();
			this.panel2.ResumeLayout(false);
			this.tabPageFindCOM.ResumeLayout(false);
			this.groupBoxFindCOM.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlFindCOM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewFindCOM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_RateRus)).EndInit();
			this.panelFreeKey.ResumeLayout(false);
			this.tabPageSetDoorCount.ResumeLayout(false);
			this.groupBoxSetDoorCount.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlSetDoorCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewSetDoorCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxSDC_DoorCount)).EndInit();
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.timerFullWait)).EndInit();
			this.tabPageRemoveLostControllers.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlLostControllers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewLostControllers)).EndInit();
			this.panel5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button == toolBarButtonFindCOM_Start)
			{
				requestPorts();
			}
			else if (e.Button == toolBarButtonFindCOM_Stop)
			{
				stopWaitPorts();
			}
		}
		
		/// <summary>
		/// Marks the port request as pending and gives the server 15 seconds before the timeout
		/// prompt appears.
		/// </summary>
		private void startWaitPorts()
		{
			waitPortsInfo = true;
			labelFindCOM.Visible = true;
			toolBarButtonFindCOM_Stop.Enabled = true;
			toolBarButtonFindCOM_Start.Enabled = false;

			timerFullWait.Interval = 15000;
			timerFullWait.Start();
		}
		private void startWaitItems()
		{
			waitItemsInfo = true;
			progressBarControl_FindItems.Position = 0;
			// Sizes the bar in milliseconds for the expected search: 126 controllers give 126 *
			// 900 + 3000 = 116400, 63 give 59700, and no selected ports give 3000.
			progressBarControl_FindItems.Properties.Maximum = maxFindControllerCount * 900 + 3000;
			panelFindItems.Visible = true;
			toolBarButtonFindController_Stop.Enabled = true;
			toolBarButtonFindController_Start.Enabled = false;
			
			timerFindItems.Start();
			// The timeout is the expected search time plus 15 seconds, for example 116400 + 15000
			// = 131400 ms.
			timerFullWait.Interval = progressBarControl_FindItems.Properties.Maximum + 15000;
			timerFullWait.Start();
		}
		/// <summary>
		/// Both stop methods stop timerFullWait first, so no timeout prompt appears after a wait
		/// has ended.
		/// </summary>
		private void stopWaitPorts()
		{
			timerFullWait.Stop();
			waitPortsInfo = false;
			labelFindCOM.Visible = false;
			toolBarButtonFindCOM_Stop.Enabled = false;
			toolBarButtonFindCOM_Start.Enabled = true;
		}
		private void stopWaitItems()
		{
			timerFullWait.Stop();
			waitItemsInfo = false;
			timerFindItems.Stop();
			panelFindItems.Visible = false;
			toolBarButtonFindController_Stop.Enabled = false;
			toolBarButtonFindController_Start.Enabled = true;
		}

		/// <summary>
		/// Sends GetPorts only when no port request is pending; while one is pending it returns
		/// true without sending, so Next can still advance.
		/// </summary>
		private bool requestPorts()
		{
			bool ret = true;
			if(waitPortsInfo == false)
			{
				ret = (bool)sendCommand(Order.en_Type.GetPorts);
				if(ret == true) startWaitPorts();
			}
			return ret;
		}
		/// <summary>
		/// Refuses while ports are still awaited or when no port row is selected; an already
		/// pending item search counts as success without a second send.
		/// </summary>
		private bool requestItems()
		{
			bool ret = false;
			if(waitPortsInfo == true)
			{
				MessageBox.Show(WSContext.wsResourse.Message_Error_WaitPortsInfo, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else if(selectedPorts.ports.Count == 0)
			{
				MessageBox.Show(WSContext.wsResourse.Message_Error_NoPorts, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				ret = true;
				if(waitItemsInfo == false)
				{
					ret = (bool)sendCommand(Order.en_Type.GetItems);
					if(ret == true) startWaitItems();
				}
			}
			return ret;
		}
		/// <summary>
		/// Gates leaving the controller page: in new-config mode at least one selected controller
		/// of known type is required, and on success those controllers are bound to the door-count
		/// grid.
		/// </summary>
		private bool requestDoorCount()
		{
			bool ret = false;
			if(waitPortsInfo == true)
			{
				MessageBox.Show(WSContext.wsResourse.Message_Error_WaitPortsInfo, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else if(waitItemsInfo == true)
			{
				MessageBox.Show(WSContext.wsResourse.Message_Error_WaitItemsInfo, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else if(selectedForSetDoorCount.Count == 0 && newConfig == true)
			{
				MessageBox.Show(WSContext.wsResourse.Message_Error_NoItems, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				gridControlSetDoorCount.DataSource = selectedForSetDoorCount;
				ret = true;
			}
			return ret;
		}
		private ArrayList selectedForSetDoorCount
		{
			
			// Selected controllers minus those whose type is Unknown; for example 3 selected with
			// 1 Unknown gives 2 rows on the door-count page.
			get
			{
				ArrayList controllers = new ArrayList();
				ArrayList infoControllers = selectedItems;
				foreach(ControllerInfo info in infoControllers)
				{
					if(info.controllerType == ControllerInfo.ControllerType.Unknown) continue;
					controllers.Add(info);
				}
				return controllers;
			}
		}
		
		private Order.Additional_GetItems_Description selectedPorts
		{
			
			// Collects the PortInfo rows selected in the port grid into the description sent with
			// GetItems; it stays empty when the grid has no ArrayList bound.
			get
			{
				Order.Additional_GetItems_Description ret = new Order.Additional_GetItems_Description();
				ArrayList info = gridControlFindCOM.DataSource as ArrayList;
				
				int[] selection = gridViewFindCOM.GetSelectedRows();
				if(info != null && selection != null)
				{
					for(int index = 0; index < selection.Length; index++)
					{
						if(selection[index] != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
						{
							ret.ports.Add(gridViewFindCOM.GetRow(selection[index]));
						}
					}	
				}
				return ret;
			}
		}
		private int maxFindControllerCount
		{
			
			// Any selected port set to automatic rate gives 126; otherwise any port with a fixed
			// rate gives 63; no selected ports give 0.
			get
			{
				int ret = 0;
				bool exist19200 = false;
				bool exist57600 = false;
				foreach(PortInfo info in selectedPorts.ports)
				{
					switch(info.accessRate)
					{
						case PortInfo.AccessRate.Rate19200:
						case PortInfo.AccessRate.Rate57600:
							exist19200 = true;
							break;
						case PortInfo.AccessRate.RateAuto:
							exist57600 = true;
							break;
					}
				}
				if(exist57600)
				{
					ret = 126;
				}
				else if(exist19200) 
				{
					ret = 63;
				}
				return ret;
			}
		}
		/// <summary>
		/// Builds an order addressed to this device server, tagged with the current operator and
		/// this machine's host name.
		/// </summary>
		private OperationResult sendCommand(Order.en_Type orderType)
		{
			Order order = new Order();
			order.OperatorID = WSContext.OperatorID;
			order.ItemID = ds.Id;
			order.CommandType = orderType;

			order.EntityType = Event.en_EntityType.DeviceServer;
			order.HostName = System.Net.Dns.GetHostName();

			if(order.CommandType == Order.en_Type.GetItems)
			{
				// GetItems carries the currently selected ports, so the selection must be final
				// before this call.
				order.Additional = selectedPorts;
			}
			if(order.CommandType == Order.en_Type.CancelLongTermOperation)
			{
				order.CanBeRejected = false;
			}

			OperationResult result = WSContext.wsModel.SendCommand(order);
			// On failure shows the order name and the result text, and returns the failed result
			// so callers skip starting a wait.
			if((bool)result == false)
			{
				MessageBox.Show(WSContext.wsResourse.Message_Error_SendCommand( Order.GetOrderName(order.CommandType), result.ToString()), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return result;
		}
		private void gridViewFreeKeys_StartSorting(object sender, System.EventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView sortedGridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
			savedSelectionAndGroup = WSUtils.SaveGridSelectionAndGroup(sortedGridView);
		}

		private void gridViewFreeKeys_EndSorting(object sender, System.EventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView sortedGridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
			if(savedSelectionAndGroup != null)
			{
				WSUtils.RestoreGridSelectionAndGroup(sortedGridView, savedSelectionAndGroup);
			}
		}
		protected override void buttonBack_Click(object sender, System.EventArgs e)
		{
			base.buttonBack_Click (sender, e);
		}
		/// <summary>
		/// Each page first runs its own request or check, and the base class moves to the next page
		/// only when that returns true; other pages advance unconditionally.
		/// </summary>
		protected override void buttonNext_Click(object sender, System.EventArgs e)
		{
			bool ret = false;
			if(tabControlWizard.SelectedTab == tabPageInfo)
			{
				ret = requestPorts();
			}
			else if(tabControlWizard.SelectedTab == tabPageFindCOM)
			{
				if(newConfig == false) 
				{
					// In update mode the port grid is disabled, so every found port is selected
					// here before searching for controllers.
					gridViewFindCOM.SelectAll();
				}
				ret = requestItems();
			}
			else if(tabControlWizard.SelectedTab == tabPageFindController)
			{
				ret = requestDoorCount();
			}
			else
			{
				ret = true;
			}
			
			if(ret == true) base.buttonNext_Click (sender, e);
		}

		private void toolBarFindController_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button == toolBarButtonFindController_Start)
			{
				requestItems();
			}
			else if (e.Button == toolBarButtonFindController_Stop)
			{
				stopWaitItems();
			}
		}	
		private void timerFindItems_Tick(object sender, System.EventArgs e)
		{
			// Restarts the bar from zero once it reaches Maximum, so a search that runs longer
			// than expected keeps showing movement.
			if(progressBarControl_FindItems.Position == progressBarControl_FindItems.Properties.Maximum)
			{
				progressBarControl_FindItems.Position = 0;
			}
			progressBarControl_FindItems.PerformStep();
		}
		private ArrayList selectedItems
		{
			get
			{
				ArrayList info = new ArrayList();
				
				int[] selection = gridViewFindController.GetSelectedRows();
				if(info != null && selection != null)
				{
					// Walks the selection from last to first, so the returned list holds the rows
					// in the reverse order of GetSelectedRows; invalid row handles are skipped.
					for(int index = (selection.Length - 1); index >= 0; index--)
					{
						if(selection[index] != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
						{
							info.Add(gridViewFindController.GetRow(selection[index]));
						}
					}	
				}
				return info;
			}
		}
		
		private ArrayList selectedLostItems
		{
			get
			{
				ArrayList info = new ArrayList();
				
				int[] selection = gridViewLostControllers.GetSelectedRows();
				if(info != null && selection != null)
				{
					for(int index = (selection.Length - 1); index >= 0; index--)
					{
						if(selection[index] != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
						{
							info.Add(gridViewLostControllers.GetRow(selection[index]));
						}
					}	
				}
				return info;
			}
		}

		
		// вид мастера передает ему текущую конфигурацию (PrepareDataForTransmiteToDialog)
		protected override View GetCurrentView()
		{
			return myEditView;
		}

		/// <summary>
		/// Copies the chosen controllers to add and the chosen lost controllers to remove into the
		/// configuration; any object that is not a QuestConfig is left unchanged.
		/// </summary>
		protected override void EditorToData(DatabaseObject dbObj)
		{
			QuestConfig config = dbObj as QuestConfig;
			if(config == null)
			{
				return;
			}
			
			config.SetControllers(selectedItems);
			config.SetControllersLost(selectedLostItems);
		}
		
		/// <summary>
		/// Blocks finishing while a reply is pending; in new-config mode at least one controller
		/// must be chosen to add or to remove.
		/// </summary>
		protected override bool CheckDialogDate()
		{
			bool ret = false;	
			if(waitPortsInfo == true)
			{
				MessageBox.Show(WSContext.wsResourse.Message_Error_WaitPortsInfo, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else if(waitItemsInfo == true)
			{
				MessageBox.Show(WSContext.wsResourse.Message_Error_WaitItemsInfo, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else if(selectedItems.Count == 0 && selectedLostItems.Count == 0 && newConfig == true)
			{
				MessageBox.Show(WSContext.wsResourse.Message_Error_NoItems, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				ret = true;
			}
			return ret;
		}			

		/// <summary>
		/// Recomputes the page sequence on every selection change: the door-count page appears only
		/// when a known-type controller is selected, and in update mode the removal page appears
		/// only when lost controllers exist.
		/// </summary>
		private void gridViewFindController_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			if(newConfig == true)
			{
				if(selectedForSetDoorCount.Count > 0) 
				{
					SetSelectedFlow(flowBasic);
				}
				else
				{
					SetSelectedFlow(flowWithoutSetDoorCount);
				}
			}
			else
			{
				if(selectedForSetDoorCount.Count > 0) 
				{
					if(controllersLost.Count > 0)
					{
						SetSelectedFlow(flowUpdateConfig_Basic);
					}
					else
					{
						SetSelectedFlow(flowUpdateConfig_WithoutRemoveItems);
					}
				}
				else
				{
					if(controllersLost.Count > 0)
					{
						SetSelectedFlow(flowUpdateConfig_BasicWithouDoorCount);
					}
					else
					{
						SetSelectedFlow(flowUpdateConfig_BasicWithouDoorCountRemoveItem);
					}
				}
			}
		}

		private void timerFullWait_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Yes extends the wait by 15 seconds and leaves the pending flags set; No ends
			// whichever wait is active.
			if(DialogResult.Yes == MessageBox.Show(WSContext.wsResourse.Message_WaitTimeOut, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
			{
				timerFullWait.Interval = 15000;
				timerFullWait.Start();
				return;
			}
			if(waitPortsInfo == true) stopWaitPorts(); else
				if(waitItemsInfo == true) stopWaitItems(); else
			{
				timerFullWait.Stop();
			}
		}
		
		private void WizardAutoConfigQuest_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Nothing to cancel when no request is pending.
			if(waitPortsInfo == false && waitItemsInfo == false) return;
			
			timerFullWait.Stop();
			if(waitPortsInfo == true) stopWaitPorts();
			if(waitItemsInfo == true) stopWaitItems();
			// Asks the server to cancel the running search; sendCommand marks this order as one
			// that cannot be rejected.
			sendCommand(Order.en_Type.CancelLongTermOperation);
		}
		
		private void UpdateConfig()
		{
		}
		/// <summary>
		/// Signature used to marshal port and controller replies onto the UI thread through Invoke.
		/// </summary>
		public delegate void DUpdateInfo(ArrayList info);
		public ArrayList PortsInfo
		{
			set
			{
				// Replies are applied only while the wizard is shown modally and a port request is
				// pending; Invoke blocks the calling thread until updatePortsInfo finishes on the
				// UI thread.
				if(Modal && waitPortsInfo)
				{
					Invoke(new DUpdateInfo(updatePortsInfo), new object[]{value});
				}
			}
			get
			{
				return gridControlFindCOM.DataSource as ArrayList;
			}
		}
		private void updatePortsInfo(ArrayList info)
		{
			portsInfoGot.Clear();
			foreach(object o in info)
			{
				PortInfo port = o as PortInfo;
				// Every available port is reset to automatic rate, so before any edit by the user
				// maxFindControllerCount gives 126 whenever an available port is selected.
				if(port.accessRate != PortInfo.AccessRate.NotAvailable)
				{
					port.accessRate = PortInfo.AccessRate.RateAuto;
				}
				portsInfoGot.Add(o);
			}
			
			if(!newConfig)
			{
				// In update mode every stored Quest controller belonging to the first configured
				// device server becomes a removal candidate; updateItemsInfo later drops those it
				// finds again.
				configLost = new QuestConfig(((dbObjectList[0] as QuestConfig).DeviceSesrverMy));
				configLost.FillAsExist();
				DatabaseObjectList controllersInBase = WSContext.wsModel.GetDatabaseObjectList(typeof(Controller_Quest));
				controllersLost.Clear();
				foreach(Controller_Quest controller in controllersInBase)
				{
					if(controller.DeviceServerID == (dbObjectList[0] as QuestConfig).DeviceServerID)
					{
						controllersLost.Add(controller.ControllerInfo);
					}
				}
				
				labelSelectCOM.Text= "Найдены следующие COM-порты. Для продолжения работы нажмите кнопку 'Далее'";
				gridControlFindCOM.Enabled = false;
			}
			// The wait is cleared before the grid is bound, so the timeout prompt cannot fire
			// while the results are displayed.
			stopWaitPorts();

			gridControlFindCOM.DataSource = info;
			// All ports start selected, so pressing Next searches every port unless the user
			// narrows the choice.
			gridViewFindCOM.SelectAll();
			gridControlFindCOM.Focus();
			if(info.Count == 0)
			{
				MessageBox.Show(WSContext.wsResourse.Message_Error_PortsNotFound, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// With no ports there is nothing to search, so the update flow switches to one
				// that goes straight to the removal page.
				if(scenario.SelectedFlow == flowUpdateConfig_Basic) // конфигурация была обновлена
				{
					SetSelectedFlow(flowUpdateConfig_WithoutPorts);
				}
			}
		}
		
		public ArrayList ItemsInfo
		{
			set
			{
				// Same gating as PortsInfo, keyed on the pending controller search.
				if(Modal && waitItemsInfo)
				{
					Invoke(new DUpdateInfo(updateItemsInfo), new object[]{value});
				}
			}
			get
			{
				return gridControlFindController.DataSource as ArrayList;
			}
		}
		
		private void updateItemsInfo(ArrayList info_in)
		{
			ArrayList info = new ArrayList();
			
			itemsInfoGot.Clear();
			foreach(object o in info)
			{
				itemsInfoGot.Add(o);
			}
			
			// Fills the bar to Maximum and repaints it so the finished state shows before the
			// panel is hidden.
			progressBarControl_FindItems.Position = progressBarControl_FindItems.Properties.Maximum;
			progressBarControl_FindItems.Refresh();
			stopWaitItems();
			
			
			// Every found controller defaults to a single door; the user can change this on the
			// door-count page.
			foreach(ControllerInfo controller in info_in)
			{
				controller.doorCount = ControllerInfo.DoorCountType.Single;
			}
			
			if(!newConfig)
			{
				foreach(ControllerInfo controller in info_in)
				{
					// In update mode only controllers not already present in curConfig are offered
					// for adding.
					if(!curConfig.IsExist(controller))
					{
						controller.doorCount = ControllerInfo.DoorCountType.Single;
						info.Add(controller);
					}
				}
				
				// Iterates from the end so RemoveAt does not shift entries that have not been
				// checked yet.
				for(int i = (controllersLost.Count - 1); i > -1; i--)
				{
					ControllerInfo controllerLost = (controllersLost[i] as ControllerInfo);
					
					if(controllerLost != null)
					{
						bool noAddToLost = false;	
						foreach(ControllerInfo controller in info_in)
						{
							// A stored controller counts as found again when baud rate, bank size,
							// controller type, number in line and port number all match a
							// controller in the reply.
							if(controller.BaudRate == controllerLost.BaudRate &&
								controller.bankSize == controllerLost.bankSize && 
								controller.controllerType == controllerLost.controllerType && 
								controller.NumberInLine == controllerLost.NumberInLine && 
								controller.address.portNumber == controllerLost.address.portNumber)
							{
								noAddToLost = true;
							}
						}
						if(noAddToLost)
						{
							controllersLost.RemoveAt(i);
						}
					}
				}
			}
			else
			{
				foreach(object controller in info_in)
				{
					info.Add(controller);
				}
			}
			
			// The removal grid shows whatever candidates remain after pruning; the new-controller
			// grid is fully selected by default.
			gridControlLostControllers.DataSource = controllersLost;
			gridControlFindController.DataSource = info;
			gridViewFindController.SelectAll();
			gridControlFindController.Focus();

			if(info.Count == 0)
			{
				MessageBox.Show(WSContext.wsResourse.Message_Error_ItemsNotFound, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// When there is nothing new to add, the update flow switches to one without the
				// door-count page.
				if(scenario.SelectedFlow == flowUpdateConfig_Basic) // конфигурация была обновлена
				{
					SetSelectedFlow(flowUpdateConfig_WithoutNewItems);
				}
			}
		}
	}
}

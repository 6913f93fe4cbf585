/*
 * Shows an event log grid with three tabbed side grids below it: device servers, controllers and
 * access points, each with a toolbar of commands. The constructor binds four lists from the shared
 * model to the four grids through View_BaseControl_ItemsList, and gives refresh callbacks to the
 * event list alone. Before an event refresh it records where focus was. After the refresh it puts
 * focus back by invoking onto the event grid's thread. Each toolbar click on a side grid builds
 * one Order per chosen row and sends it through WSContext.wsModel.SendCommand, showing an error
 * box for every failed send. The three side grids share one field that keeps selection and
 * grouping across a sort.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	public class ViewControl_Event : Pribeza.Quest2.WorkStation.BaseControl_ItemsList
	{
		private System.Windows.Forms.ImageList imageList_Control;
		private System.Windows.Forms.ToolBarButton toolBarButtonMonitoringProperty;
		private System.Windows.Forms.ToolBarButton toolBarButton_OpenDoor;
		private System.Windows.Forms.ToolBarButton toolBarButton_BlockDoor;
		private System.Windows.Forms.ToolBarButton toolBarButton_UnblockDoor;
		private System.Windows.Forms.ToolBarButton toolBarButton_AlarmOpen;
		private System.Windows.Forms.ToolBarButton toolBarButton_AlarmClose;
		private System.Windows.Forms.ToolBarButton toolBarButton_AlarmOpenAll;
		private System.Windows.Forms.ToolBarButton toolBarButton_Update;
		private System.Windows.Forms.ToolBarButton toolBarButton_Test;
		private System.Windows.Forms.ToolBarButton toolBarButtonC_QuestTest;
		private System.Windows.Forms.ToolBarButton toolBarButton_Reset;
		private System.Windows.Forms.ToolBarButton toolBarButtonRestart;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton toolBarButton_ForcedReloadController;
		private System.Windows.Forms.GroupBox groupBoxManager;
		private System.Windows.Forms.GroupBox groupBoxEvent;
		public DevExpress.XtraGrid.GridControl gridControlEvent;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnData;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnTime;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnEventType;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnEventSubType;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnSource;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnDescription;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnNote;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.ToolBarButton toolBarButtonChangeExt;
		private System.Windows.Forms.Label label1;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewEvent;
		private System.Windows.Forms.TabPage tabPageAPQuest;
		private System.Windows.Forms.TabPage tabPageDS;
		private System.Windows.Forms.TabControl tabControl_Control;
		private System.Windows.Forms.ToolBar toolBarAP_Quest;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewAP_Quest;
		private System.Windows.Forms.TabPage tabPageCQuest;
		private DevExpress.XtraGrid.GridControl gridControlC_Quest;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewC_Quest;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnC_QuestName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnC_QuestConnectState;
		private System.Windows.Forms.ToolBar toolBarC_Quest;
		private DevExpress.XtraGrid.GridControl gridControlAP;
		private System.Windows.Forms.ToolBar toolBar_DS;
		private DevExpress.XtraGrid.GridControl gridControlDS;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewDS;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnDSName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnDS_ConnectState;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnDS_NeedRestartState;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnС_ConfigState;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnAP_Name;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnAP_ConnectState;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnAP_AlarmState;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnAP_NeedLoadState;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnAP_ConfigState;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnAP_AlarmOpenState;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnAP_BlockedState;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnPhoto;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.ToolBarButton toolBarButton5;
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Snapshot that gridView_StartSorting takes and gridView_EndSorting restores. All three
        /// side grids share this one field, so it holds the state of whichever grid began sorting
        /// last.
        /// </summary>
        private Hashtable savedSelectionAndGroup = null;

        /// <summary>
        /// Set by EventsGrid_TreatEvent_RefreshBefore and read by
        /// EventsGrid_TreatEvent_RefreshDone. When true, focus goes back to the top row instead of
        /// to sel_obj.
        /// </summary>
        private bool firstRowSelected = true;
        /// <summary>
        /// Object focused in the event grid just before a refresh, so the same object can be found
        /// again afterwards.
        /// </summary>
        private DatabaseObject sel_obj = null;

		public ViewControl_Event()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			
			// The four arrays are parallel, and index i of each belongs to the same list. Index 0
			// pairs the Event list, gridControlEvent and both refresh hooks. The other three get
			// null hooks, so any reordering must move all four arrays together.
			this.myView = new View_BaseControl_ItemsList(WSContext.wsModel 
				, new DatabaseObjectList[]{
											  WSContext.wsModel.GetDatabaseObjectList(typeof(Event))
										  , WSContext.wsModel.GetDatabaseObjectList(typeof(DeviceServer))
										  , WSContext.wsModel.GetDatabaseObjectList(typeof(AccessPointBase))
										  , WSContext.wsModel.GetDatabaseObjectList(typeof(Controller_Quest))
										  }
				, new DevExpress.XtraEditors.Container.EditorContainer[]{
								   this.gridControlEvent
								   , this.gridControlDS
								   , this.gridControlAP
								   , this.gridControlC_Quest
							   }
				, new View.RefreshDoneDelegate[] { EventsGrid_TreatEvent_RefreshDone, null, null, null}
				, new View.RefreshBeforeDelegate[] { EventsGrid_TreatEvent_RefreshBefore, null, null, null}
				);

			// Points the base list control at the event grid, its editor and its item type, so
			// inherited list operations act on events and not on the side grids.
			this.gridItemView = gridViewEvent;
			this.gridItems = this.gridControlEvent;
			this.myEditorType = typeof(Editor_Event);
			this.itemsType = typeof(Pribeza.Quest2.CommonLibrary.Classes.Event);

			// The licence is read after InitializeComponent has added the photo column. The column
			// is removed when no licence comes back or when the licence does not allow photo
			// verification.
			LicenceDescrition licenceDescription = null;
			WSContext.LSforWS.GetCurrentLicence(out licenceDescription);

			if (licenceDescription == null || !licenceDescription.IsPhotoVerificationAccessible)
			{
				this.gridViewEvent.Columns.Remove(this.gridColumnPhoto);
			}

			this.SetViewParam();

			// Make one only click selection
			this.gridViewEvent.OptionsSelection.MultiSelect = false;
		}

		private void gridViewEvent_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
		}
		

		/// <summary>
		/// Runs before a list reloads. For any type except Event it does nothing and returns true.
		/// A focused handle below 1 counts as "at the top": handle 0 is the first data row, and
		/// negative handles count too. For example, handle 0 stores true, while handle 7 stores
		/// false and keeps that row's object in sel_obj.
		/// </summary>
		private bool EventsGrid_TreatEvent_RefreshBefore(System.Type type)
		{
			if(type != typeof(Event))
				return true;

			this.firstRowSelected = this.gridViewEvent.FocusedRowHandle < 1;
			this.sel_obj = WSUtils.GetCurGridObject(this.gridViewEvent);

			return true;
		}

		/// <summary>
		/// Target of DSelectFirstRow. Focuses the first row in the event grid's current sort order.
		/// </summary>
		private void selectFirstRow()
		{
			this.gridViewEvent.MoveFirst();
		}

		/// <summary>
		/// Target of DSelectRow. Looks up the row that now holds obj, since row handles can change
		/// during a reload, then both focuses and selects that handle.
		/// </summary>
		private void SelectRow(DatabaseObject obj)
		{

			int resultRowHandle = WSUtils.FindRowHandleByObj(this.gridViewEvent, obj);

			this.gridViewEvent.FocusedRowHandle   = resultRowHandle;
			this.gridViewEvent.SelectRow(resultRowHandle);
		}

		/// <summary>
		/// Delegate types that let RefreshDone pass selectFirstRow and SelectRow to Control.Invoke.
		/// </summary>
		public delegate void DSelectFirstRow();
		public delegate void DSelectRow(DatabaseObject obj);

		/// <summary>
		/// Runs after a list reloads and handles only Event. Control.Invoke runs the chosen method
		/// on the thread that owns gridControlEvent and waits for it, so focus changes there
		/// whichever thread raised the refresh. If the old focus was not at the top and no object
		/// was captured, focus is left as the reload left it.
		/// </summary>
		private bool EventsGrid_TreatEvent_RefreshDone(System.Type type)
		{
			
			if(type != typeof(Event))
				return true;

			if(this.firstRowSelected)
				this.gridControlEvent.Invoke(new DSelectFirstRow(selectFirstRow), new object[]{});
			else
				if(this.sel_obj != null)
					this.gridControlEvent.Invoke(new DSelectRow(SelectRow), new object[]{this.sel_obj});
			

			return true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call releases the designer container. The base class is disposed in
			// either case.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ViewControl_Event));
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
			this.gridColumnEventType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.groupBoxManager = new System.Windows.Forms.GroupBox();
			this.tabControl_Control = new System.Windows.Forms.TabControl();
			this.tabPageDS = new System.Windows.Forms.TabPage();
			this.gridControlDS = new DevExpress.XtraGrid.GridControl();
			this.gridViewDS = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnDSName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnDS_ConnectState = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnDS_NeedRestartState = new DevExpress.XtraGrid.Columns.GridColumn();
			this.toolBar_DS = new System.Windows.Forms.ToolBar();
			this.toolBarButtonRestart = new System.Windows.Forms.ToolBarButton();
			this.imageList_Control = new System.Windows.Forms.ImageList(this.components);
			this.tabPageCQuest = new System.Windows.Forms.TabPage();
			this.gridControlC_Quest = new DevExpress.XtraGrid.GridControl();
			this.gridViewC_Quest = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnC_QuestName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnC_QuestConnectState = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnС_ConfigState = new DevExpress.XtraGrid.Columns.GridColumn();
			this.toolBarC_Quest = new System.Windows.Forms.ToolBar();
			this.toolBarButton_ForcedReloadController = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.tabPageAPQuest = new System.Windows.Forms.TabPage();
			this.gridControlAP = new DevExpress.XtraGrid.GridControl();
			this.gridViewAP_Quest = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnAP_Name = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnAP_ConnectState = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnAP_ConfigState = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnAP_AlarmState = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnAP_NeedLoadState = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnAP_BlockedState = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnAP_AlarmOpenState = new DevExpress.XtraGrid.Columns.GridColumn();
			this.toolBarAP_Quest = new System.Windows.Forms.ToolBar();
			this.toolBarButton_OpenDoor = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_BlockDoor = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_UnblockDoor = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_AlarmOpen = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_AlarmClose = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_AlarmOpenAll = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_Update = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_Reset = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton_Test = new System.Windows.Forms.ToolBarButton();
			this.label1 = new System.Windows.Forms.Label();
			this.toolBarButtonC_QuestTest = new System.Windows.Forms.ToolBarButton();
			this.groupBoxEvent = new System.Windows.Forms.GroupBox();
			this.gridControlEvent = new DevExpress.XtraGrid.GridControl();
			this.gridViewEvent = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnPhoto = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.gridColumnData = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumnEventSubType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnSource = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnNote = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.toolBarButtonChangeExt = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonMonitoringProperty = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
			this.tabPageGrid.SuspendLayout();
			this.tabPagePreview.SuspendLayout();
			this.tabControlItemList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
			this.groupBoxManager.SuspendLayout();
			this.tabControl_Control.SuspendLayout();
			this.tabPageDS.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlDS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewDS)).BeginInit();
			this.tabPageCQuest.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlC_Quest)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewC_Quest)).BeginInit();
			this.tabPageAPQuest.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlAP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewAP_Quest)).BeginInit();
			this.groupBoxEvent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlEvent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewEvent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTaslConfigCaption
			// 
			this.labelTaslConfigCaption.AccessibleDescription = resources.GetString("labelTaslConfigCaption.AccessibleDescription");
			this.labelTaslConfigCaption.AccessibleName = resources.GetString("labelTaslConfigCaption.AccessibleName");
			this.labelTaslConfigCaption.Name = "labelTaslConfigCaption";
			// 
			// tabPageGrid
			// 
			this.tabPageGrid.Controls.Add(this.groupBoxEvent);
			this.tabPageGrid.Controls.Add(this.splitter1);
			this.tabPageGrid.Controls.Add(this.groupBoxManager);
			this.tabPageGrid.Name = "tabPageGrid";
			this.tabPageGrid.Controls.SetChildIndex(this.groupBoxManager, 0);
			this.tabPageGrid.Controls.SetChildIndex(this.splitter1, 0);
			this.tabPageGrid.Controls.SetChildIndex(this.groupBoxEvent, 0);
			// 
			// tabPagePreview
			// 
			this.tabPagePreview.Name = "tabPagePreview";
			// 
			// tabControlItemList
			// 
			this.tabControlItemList.Name = "tabControlItemList";
			// 
			// toolBar
			// 
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.toolBarButtonChangeExt,
																					   this.toolBarButtonMonitoringProperty});
			this.toolBar.Name = "toolBar";
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			this.toolBarButtonAdd.Visible = ((bool)(resources.GetObject("toolBarButtonAdd.Visible")));
			this.toolBarButtonRemove.Visible = ((bool)(resources.GetObject("toolBarButtonRemove.Visible")));
			this.toolBarButtonChange.Text = resources.GetString("toolBarButtonChange.Text");
			// 
			// questPrintPreviewControl
			// 
			this.questPrintPreviewControl.Name = "questPrintPreviewControl";
			// 
			// gridColumnEventType
			// 
			this.gridColumnEventType.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumnEventType.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.gridColumnEventType.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.gridColumnEventType.Caption = resources.GetString("gridColumnEventType.Caption");
			this.gridColumnEventType.ColumnEdit = this.repositoryItemMemoEdit1;
			this.gridColumnEventType.CustomizationCaption = resources.GetString("gridColumnEventType.CustomizationCaption");
			this.gridColumnEventType.FieldName = "EventTypeName";
			this.gridColumnEventType.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnEventType.Fixed")));
			this.gridColumnEventType.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnEventType.ImageAlignment")));
			this.gridColumnEventType.ImageIndex = ((int)(resources.GetObject("gridColumnEventType.ImageIndex")));
			this.gridColumnEventType.Name = "gridColumnEventType";
			this.gridColumnEventType.OptionsColumn.AllowEdit = false;
			this.gridColumnEventType.OptionsColumn.AllowFocus = false;
			this.gridColumnEventType.OptionsColumn.ReadOnly = true;
			this.gridColumnEventType.ToolTip = resources.GetString("gridColumnEventType.ToolTip");
			this.gridColumnEventType.Visible = ((bool)(resources.GetObject("gridColumnEventType.Visible")));
			this.gridColumnEventType.VisibleIndex = ((int)(resources.GetObject("gridColumnEventType.VisibleIndex")));
			this.gridColumnEventType.Width = ((int)(resources.GetObject("gridColumnEventType.Width")));
			// 
			// repositoryItemMemoEdit1
			// 
			this.repositoryItemMemoEdit1.AccessibleDescription = resources.GetString("repositoryItemMemoEdit1.AccessibleDescription");
			this.repositoryItemMemoEdit1.AccessibleName = resources.GetString("repositoryItemMemoEdit1.AccessibleName");
			this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
			this.repositoryItemMemoEdit1.NullText = resources.GetString("repositoryItemMemoEdit1.NullText");
			// 
			// groupBoxManager
			// 
			this.groupBoxManager.AccessibleDescription = resources.GetString("groupBoxManager.AccessibleDescription");
			this.groupBoxManager.AccessibleName = resources.GetString("groupBoxManager.AccessibleName");
			this.groupBoxManager.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxManager.Anchor")));
			this.groupBoxManager.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxManager.BackgroundImage")));
			this.groupBoxManager.Controls.Add(this.tabControl_Control);
			this.groupBoxManager.Controls.Add(this.label1);
			this.groupBoxManager.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxManager.Dock")));
			this.groupBoxManager.Enabled = ((bool)(resources.GetObject("groupBoxManager.Enabled")));
			this.groupBoxManager.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxManager.Font")));
			this.groupBoxManager.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxManager.ImeMode")));
			this.groupBoxManager.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxManager.Location")));
			this.groupBoxManager.Name = "groupBoxManager";
			this.groupBoxManager.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxManager.RightToLeft")));
			this.groupBoxManager.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxManager.Size")));
			this.groupBoxManager.TabIndex = ((int)(resources.GetObject("groupBoxManager.TabIndex")));
			this.groupBoxManager.TabStop = false;
			this.groupBoxManager.Text = resources.GetString("groupBoxManager.Text");
			this.groupBoxManager.Visible = ((bool)(resources.GetObject("groupBoxManager.Visible")));
			// 
			// tabControl_Control
			// 
			this.tabControl_Control.AccessibleDescription = resources.GetString("tabControl_Control.AccessibleDescription");
			this.tabControl_Control.AccessibleName = resources.GetString("tabControl_Control.AccessibleName");
			this.tabControl_Control.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabControl_Control.Alignment")));
			this.tabControl_Control.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControl_Control.Anchor")));
			this.tabControl_Control.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabControl_Control.Appearance")));
			this.tabControl_Control.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabControl_Control.BackgroundImage")));
			this.tabControl_Control.Controls.Add(this.tabPageDS);
			this.tabControl_Control.Controls.Add(this.tabPageCQuest);
			this.tabControl_Control.Controls.Add(this.tabPageAPQuest);
			this.tabControl_Control.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControl_Control.Dock")));
			this.tabControl_Control.Enabled = ((bool)(resources.GetObject("tabControl_Control.Enabled")));
			this.tabControl_Control.Font = ((System.Drawing.Font)(resources.GetObject("tabControl_Control.Font")));
			this.tabControl_Control.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControl_Control.ImeMode")));
			this.tabControl_Control.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabControl_Control.ItemSize")));
			this.tabControl_Control.Location = ((System.Drawing.Point)(resources.GetObject("tabControl_Control.Location")));
			this.tabControl_Control.Name = "tabControl_Control";
			this.tabControl_Control.Padding = ((System.Drawing.Point)(resources.GetObject("tabControl_Control.Padding")));
			this.tabControl_Control.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControl_Control.RightToLeft")));
			this.tabControl_Control.SelectedIndex = 0;
			this.tabControl_Control.ShowToolTips = ((bool)(resources.GetObject("tabControl_Control.ShowToolTips")));
			this.tabControl_Control.Size = ((System.Drawing.Size)(resources.GetObject("tabControl_Control.Size")));
			this.tabControl_Control.TabIndex = ((int)(resources.GetObject("tabControl_Control.TabIndex")));
			this.tabControl_Control.Text = resources.GetString("tabControl_Control.Text");
			this.tabControl_Control.Visible = ((bool)(resources.GetObject("tabControl_Control.Visible")));
			// 
			// tabPageDS
			// 
			this.tabPageDS.AccessibleDescription = resources.GetString("tabPageDS.AccessibleDescription");
			this.tabPageDS.AccessibleName = resources.GetString("tabPageDS.AccessibleName");
			this.tabPageDS.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageDS.Anchor")));
			this.tabPageDS.AutoScroll = ((bool)(resources.GetObject("tabPageDS.AutoScroll")));
			this.tabPageDS.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageDS.AutoScrollMargin")));
			this.tabPageDS.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageDS.AutoScrollMinSize")));
			this.tabPageDS.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageDS.BackgroundImage")));
			this.tabPageDS.Controls.Add(this.gridControlDS);
			this.tabPageDS.Controls.Add(this.toolBar_DS);
			this.tabPageDS.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageDS.Dock")));
			this.tabPageDS.Enabled = ((bool)(resources.GetObject("tabPageDS.Enabled")));
			this.tabPageDS.Font = ((System.Drawing.Font)(resources.GetObject("tabPageDS.Font")));
			this.tabPageDS.ImageIndex = ((int)(resources.GetObject("tabPageDS.ImageIndex")));
			this.tabPageDS.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageDS.ImeMode")));
			this.tabPageDS.Location = ((System.Drawing.Point)(resources.GetObject("tabPageDS.Location")));
			this.tabPageDS.Name = "tabPageDS";
			this.tabPageDS.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageDS.RightToLeft")));
			this.tabPageDS.Size = ((System.Drawing.Size)(resources.GetObject("tabPageDS.Size")));
			this.tabPageDS.TabIndex = ((int)(resources.GetObject("tabPageDS.TabIndex")));
			this.tabPageDS.Text = resources.GetString("tabPageDS.Text");
			this.tabPageDS.ToolTipText = resources.GetString("tabPageDS.ToolTipText");
			this.tabPageDS.Visible = ((bool)(resources.GetObject("tabPageDS.Visible")));
			// 
			// gridControlDS
			// 
			this.gridControlDS.AccessibleDescription = resources.GetString("gridControlDS.AccessibleDescription");
			this.gridControlDS.AccessibleName = resources.GetString("gridControlDS.AccessibleName");
			this.gridControlDS.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlDS.Anchor")));
			this.gridControlDS.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlDS.BackgroundImage")));
			this.gridControlDS.DataMember = resources.GetString("gridControlDS.DataMember");
			this.gridControlDS.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControlDS.Dock")));
			// 
			// gridControlDS.EmbeddedNavigator
			// 
			this.gridControlDS.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControlDS.EmbeddedNavigator.AccessibleDescription");
			this.gridControlDS.EmbeddedNavigator.AccessibleName = resources.GetString("gridControlDS.EmbeddedNavigator.AccessibleName");
			this.gridControlDS.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlDS.EmbeddedNavigator.Anchor")));
			this.gridControlDS.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlDS.EmbeddedNavigator.BackgroundImage")));
			this.gridControlDS.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControlDS.EmbeddedNavigator.Enabled")));
			this.gridControlDS.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlDS.EmbeddedNavigator.ImeMode")));
			this.gridControlDS.EmbeddedNavigator.Name = "";
			this.gridControlDS.EmbeddedNavigator.SuperTip = ((DevExpress.Utils.SuperToolTip)(resources.GetObject("gridControlDS.EmbeddedNavigator.SuperTip")));
			this.gridControlDS.EmbeddedNavigator.Text = resources.GetString("gridControlDS.EmbeddedNavigator.Text");
			this.gridControlDS.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlDS.EmbeddedNavigator.TextLocation")));
			this.gridControlDS.EmbeddedNavigator.TextStringFormat = resources.GetString("gridControlDS.EmbeddedNavigator.TextStringFormat");
			this.gridControlDS.EmbeddedNavigator.ToolTip = resources.GetString("gridControlDS.EmbeddedNavigator.ToolTip");
			this.gridControlDS.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControlDS.EmbeddedNavigator.ToolTipIconType")));
			this.gridControlDS.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlDS.EmbeddedNavigator.ToolTipTitle");
			this.gridControlDS.Enabled = ((bool)(resources.GetObject("gridControlDS.Enabled")));
			this.gridControlDS.Font = ((System.Drawing.Font)(resources.GetObject("gridControlDS.Font")));
			this.gridControlDS.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlDS.ImeMode")));
			this.gridControlDS.Location = ((System.Drawing.Point)(resources.GetObject("gridControlDS.Location")));
			this.gridControlDS.MainView = this.gridViewDS;
			this.gridControlDS.Name = "gridControlDS";
			this.gridControlDS.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControlDS.RightToLeft")));
			this.gridControlDS.Size = ((System.Drawing.Size)(resources.GetObject("gridControlDS.Size")));
			this.gridControlDS.TabIndex = ((int)(resources.GetObject("gridControlDS.TabIndex")));
			this.gridControlDS.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																										  this.gridViewDS});
			this.gridControlDS.Visible = ((bool)(resources.GetObject("gridControlDS.Visible")));
			// 
			// gridViewDS
			// 
			this.gridViewDS.ChildGridLevelName = resources.GetString("gridViewDS.ChildGridLevelName");
			this.gridViewDS.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							  this.gridColumnDSName,
																							  this.gridColumnDS_ConnectState,
																							  this.gridColumnDS_NeedRestartState});
			this.gridViewDS.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
			this.gridViewDS.GridControl = this.gridControlDS;
			this.gridViewDS.GroupFormat = resources.GetString("gridViewDS.GroupFormat");
			this.gridViewDS.GroupPanelText = resources.GetString("gridViewDS.GroupPanelText");
			this.gridViewDS.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																								new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridViewDS.Name = "gridViewDS";
			this.gridViewDS.NewItemRowText = resources.GetString("gridViewDS.NewItemRowText");
			this.gridViewDS.OptionsDetail.AllowZoomDetail = false;
			this.gridViewDS.OptionsDetail.EnableMasterViewMode = false;
			this.gridViewDS.OptionsDetail.ShowDetailTabs = false;
			this.gridViewDS.OptionsDetail.SmartDetailExpand = false;
			this.gridViewDS.OptionsSelection.MultiSelect = true;
			this.gridViewDS.OptionsView.ShowAutoFilterRow = true;
			this.gridViewDS.OptionsView.ShowGroupPanel = false;
			this.gridViewDS.PreviewFieldName = resources.GetString("gridViewDS.PreviewFieldName");
			this.gridViewDS.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																									   new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnDSName, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridViewDS.VertScrollTipFieldName = resources.GetString("gridViewDS.VertScrollTipFieldName");
			this.gridViewDS.ViewCaption = resources.GetString("gridViewDS.ViewCaption");
			this.gridViewDS.EndSorting += new System.EventHandler(this.gridView_EndSorting);
			this.gridViewDS.StartSorting += new System.EventHandler(this.gridView_StartSorting);
			// 
			// gridColumnDSName
			// 
			this.gridColumnDSName.Caption = resources.GetString("gridColumnDSName.Caption");
			this.gridColumnDSName.CustomizationCaption = resources.GetString("gridColumnDSName.CustomizationCaption");
			this.gridColumnDSName.FieldName = "Name";
			this.gridColumnDSName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnDSName.Fixed")));
			this.gridColumnDSName.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnDSName.ImageAlignment")));
			this.gridColumnDSName.ImageIndex = ((int)(resources.GetObject("gridColumnDSName.ImageIndex")));
			this.gridColumnDSName.Name = "gridColumnDSName";
			this.gridColumnDSName.OptionsColumn.AllowEdit = false;
			this.gridColumnDSName.OptionsColumn.AllowFocus = false;
			this.gridColumnDSName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnDSName.OptionsColumn.ReadOnly = true;
			this.gridColumnDSName.ToolTip = resources.GetString("gridColumnDSName.ToolTip");
			this.gridColumnDSName.Visible = ((bool)(resources.GetObject("gridColumnDSName.Visible")));
			this.gridColumnDSName.VisibleIndex = ((int)(resources.GetObject("gridColumnDSName.VisibleIndex")));
			this.gridColumnDSName.Width = ((int)(resources.GetObject("gridColumnDSName.Width")));
			// 
			// gridColumnDS_ConnectState
			// 
			this.gridColumnDS_ConnectState.Caption = resources.GetString("gridColumnDS_ConnectState.Caption");
			this.gridColumnDS_ConnectState.CustomizationCaption = resources.GetString("gridColumnDS_ConnectState.CustomizationCaption");
			this.gridColumnDS_ConnectState.FieldName = "ConnectState";
			this.gridColumnDS_ConnectState.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnDS_ConnectState.Fixed")));
			this.gridColumnDS_ConnectState.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnDS_ConnectState.ImageAlignment")));
			this.gridColumnDS_ConnectState.ImageIndex = ((int)(resources.GetObject("gridColumnDS_ConnectState.ImageIndex")));
			this.gridColumnDS_ConnectState.Name = "gridColumnDS_ConnectState";
			this.gridColumnDS_ConnectState.OptionsColumn.AllowEdit = false;
			this.gridColumnDS_ConnectState.OptionsColumn.AllowFocus = false;
			this.gridColumnDS_ConnectState.OptionsColumn.ReadOnly = true;
			this.gridColumnDS_ConnectState.ToolTip = resources.GetString("gridColumnDS_ConnectState.ToolTip");
			this.gridColumnDS_ConnectState.Visible = ((bool)(resources.GetObject("gridColumnDS_ConnectState.Visible")));
			this.gridColumnDS_ConnectState.VisibleIndex = ((int)(resources.GetObject("gridColumnDS_ConnectState.VisibleIndex")));
			this.gridColumnDS_ConnectState.Width = ((int)(resources.GetObject("gridColumnDS_ConnectState.Width")));
			// 
			// gridColumnDS_NeedRestartState
			// 
			this.gridColumnDS_NeedRestartState.Caption = resources.GetString("gridColumnDS_NeedRestartState.Caption");
			this.gridColumnDS_NeedRestartState.CustomizationCaption = resources.GetString("gridColumnDS_NeedRestartState.CustomizationCaption");
			this.gridColumnDS_NeedRestartState.FieldName = "NeedRestartState";
			this.gridColumnDS_NeedRestartState.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnDS_NeedRestartState.Fixed")));
			this.gridColumnDS_NeedRestartState.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnDS_NeedRestartState.ImageAlignment")));
			this.gridColumnDS_NeedRestartState.ImageIndex = ((int)(resources.GetObject("gridColumnDS_NeedRestartState.ImageIndex")));
			this.gridColumnDS_NeedRestartState.Name = "gridColumnDS_NeedRestartState";
			this.gridColumnDS_NeedRestartState.OptionsColumn.AllowEdit = false;
			this.gridColumnDS_NeedRestartState.OptionsColumn.AllowFocus = false;
			this.gridColumnDS_NeedRestartState.OptionsColumn.ReadOnly = true;
			this.gridColumnDS_NeedRestartState.ToolTip = resources.GetString("gridColumnDS_NeedRestartState.ToolTip");
			this.gridColumnDS_NeedRestartState.Visible = ((bool)(resources.GetObject("gridColumnDS_NeedRestartState.Visible")));
			this.gridColumnDS_NeedRestartState.VisibleIndex = ((int)(resources.GetObject("gridColumnDS_NeedRestartState.VisibleIndex")));
			this.gridColumnDS_NeedRestartState.Width = ((int)(resources.GetObject("gridColumnDS_NeedRestartState.Width")));
			// 
			// toolBar_DS
			// 
			this.toolBar_DS.AccessibleDescription = resources.GetString("toolBar_DS.AccessibleDescription");
			this.toolBar_DS.AccessibleName = resources.GetString("toolBar_DS.AccessibleName");
			this.toolBar_DS.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("toolBar_DS.Anchor")));
			this.toolBar_DS.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("toolBar_DS.Appearance")));
			this.toolBar_DS.AutoSize = ((bool)(resources.GetObject("toolBar_DS.AutoSize")));
			this.toolBar_DS.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolBar_DS.BackgroundImage")));
			this.toolBar_DS.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						   this.toolBarButtonRestart,
																						   this.toolBarButton5});
			this.toolBar_DS.ButtonSize = ((System.Drawing.Size)(resources.GetObject("toolBar_DS.ButtonSize")));
			this.toolBar_DS.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("toolBar_DS.Dock")));
			this.toolBar_DS.DropDownArrows = ((bool)(resources.GetObject("toolBar_DS.DropDownArrows")));
			this.toolBar_DS.Enabled = ((bool)(resources.GetObject("toolBar_DS.Enabled")));
			this.toolBar_DS.Font = ((System.Drawing.Font)(resources.GetObject("toolBar_DS.Font")));
			this.toolBar_DS.ImageList = this.imageList_Control;
			this.toolBar_DS.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("toolBar_DS.ImeMode")));
			this.toolBar_DS.Location = ((System.Drawing.Point)(resources.GetObject("toolBar_DS.Location")));
			this.toolBar_DS.Name = "toolBar_DS";
			this.toolBar_DS.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("toolBar_DS.RightToLeft")));
			this.toolBar_DS.ShowToolTips = ((bool)(resources.GetObject("toolBar_DS.ShowToolTips")));
			this.toolBar_DS.Size = ((System.Drawing.Size)(resources.GetObject("toolBar_DS.Size")));
			this.toolBar_DS.TabIndex = ((int)(resources.GetObject("toolBar_DS.TabIndex")));
			this.toolBar_DS.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resources.GetObject("toolBar_DS.TextAlign")));
			this.toolBar_DS.Visible = ((bool)(resources.GetObject("toolBar_DS.Visible")));
			this.toolBar_DS.Wrappable = ((bool)(resources.GetObject("toolBar_DS.Wrappable")));
			this.toolBar_DS.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_DS_ButtonClick);
			// 
			// toolBarButtonRestart
			// 
			this.toolBarButtonRestart.Enabled = ((bool)(resources.GetObject("toolBarButtonRestart.Enabled")));
			this.toolBarButtonRestart.ImageIndex = ((int)(resources.GetObject("toolBarButtonRestart.ImageIndex")));
			this.toolBarButtonRestart.Text = resources.GetString("toolBarButtonRestart.Text");
			this.toolBarButtonRestart.ToolTipText = resources.GetString("toolBarButtonRestart.ToolTipText");
			this.toolBarButtonRestart.Visible = ((bool)(resources.GetObject("toolBarButtonRestart.Visible")));
			// 
			// imageList_Control
			// 
			this.imageList_Control.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList_Control.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageList_Control.ImageSize")));
			this.imageList_Control.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Control.ImageStream")));
			this.imageList_Control.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tabPageCQuest
			// 
			this.tabPageCQuest.AccessibleDescription = resources.GetString("tabPageCQuest.AccessibleDescription");
			this.tabPageCQuest.AccessibleName = resources.GetString("tabPageCQuest.AccessibleName");
			this.tabPageCQuest.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageCQuest.Anchor")));
			this.tabPageCQuest.AutoScroll = ((bool)(resources.GetObject("tabPageCQuest.AutoScroll")));
			this.tabPageCQuest.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageCQuest.AutoScrollMargin")));
			this.tabPageCQuest.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageCQuest.AutoScrollMinSize")));
			this.tabPageCQuest.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageCQuest.BackgroundImage")));
			this.tabPageCQuest.Controls.Add(this.gridControlC_Quest);
			this.tabPageCQuest.Controls.Add(this.toolBarC_Quest);
			this.tabPageCQuest.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageCQuest.Dock")));
			this.tabPageCQuest.Enabled = ((bool)(resources.GetObject("tabPageCQuest.Enabled")));
			this.tabPageCQuest.Font = ((System.Drawing.Font)(resources.GetObject("tabPageCQuest.Font")));
			this.tabPageCQuest.ImageIndex = ((int)(resources.GetObject("tabPageCQuest.ImageIndex")));
			this.tabPageCQuest.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageCQuest.ImeMode")));
			this.tabPageCQuest.Location = ((System.Drawing.Point)(resources.GetObject("tabPageCQuest.Location")));
			this.tabPageCQuest.Name = "tabPageCQuest";
			this.tabPageCQuest.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageCQuest.RightToLeft")));
			this.tabPageCQuest.Size = ((System.Drawing.Size)(resources.GetObject("tabPageCQuest.Size")));
			this.tabPageCQuest.TabIndex = ((int)(resources.GetObject("tabPageCQuest.TabIndex")));
			this.tabPageCQuest.Text = resources.GetString("tabPageCQuest.Text");
			this.tabPageCQuest.ToolTipText = resources.GetString("tabPageCQuest.ToolTipText");
			this.tabPageCQuest.Visible = ((bool)(resources.GetObject("tabPageCQuest.Visible")));
			// 
			// gridControlC_Quest
			// 
			this.gridControlC_Quest.AccessibleDescription = resources.GetString("gridControlC_Quest.AccessibleDescription");
			this.gridControlC_Quest.AccessibleName = resources.GetString("gridControlC_Quest.AccessibleName");
			this.gridControlC_Quest.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlC_Quest.Anchor")));
			this.gridControlC_Quest.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlC_Quest.BackgroundImage")));
			this.gridControlC_Quest.DataMember = resources.GetString("gridControlC_Quest.DataMember");
			this.gridControlC_Quest.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControlC_Quest.Dock")));
			// 
			// gridControlC_Quest.EmbeddedNavigator
			// 
			this.gridControlC_Quest.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControlC_Quest.EmbeddedNavigator.AccessibleDescription");
			this.gridControlC_Quest.EmbeddedNavigator.AccessibleName = resources.GetString("gridControlC_Quest.EmbeddedNavigator.AccessibleName");
			this.gridControlC_Quest.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlC_Quest.EmbeddedNavigator.Anchor")));
			this.gridControlC_Quest.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlC_Quest.EmbeddedNavigator.BackgroundImage")));
			this.gridControlC_Quest.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControlC_Quest.EmbeddedNavigator.Enabled")));
			this.gridControlC_Quest.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlC_Quest.EmbeddedNavigator.ImeMode")));
			this.gridControlC_Quest.EmbeddedNavigator.Name = "";
			this.gridControlC_Quest.EmbeddedNavigator.SuperTip = ((DevExpress.Utils.SuperToolTip)(resources.GetObject("gridControlC_Quest.EmbeddedNavigator.SuperTip")));
			this.gridControlC_Quest.EmbeddedNavigator.Text = resources.GetString("gridControlC_Quest.EmbeddedNavigator.Text");
			this.gridControlC_Quest.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlC_Quest.EmbeddedNavigator.TextLocation")));
			this.gridControlC_Quest.EmbeddedNavigator.TextStringFormat = resources.GetString("gridControlC_Quest.EmbeddedNavigator.TextStringFormat");
			this.gridControlC_Quest.EmbeddedNavigator.ToolTip = resources.GetString("gridControlC_Quest.EmbeddedNavigator.ToolTip");
			this.gridControlC_Quest.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControlC_Quest.EmbeddedNavigator.ToolTipIconType")));
			this.gridControlC_Quest.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlC_Quest.EmbeddedNavigator.ToolTipTitle");
			this.gridControlC_Quest.Enabled = ((bool)(resources.GetObject("gridControlC_Quest.Enabled")));
			this.gridControlC_Quest.Font = ((System.Drawing.Font)(resources.GetObject("gridControlC_Quest.Font")));
			this.gridControlC_Quest.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlC_Quest.ImeMode")));
			this.gridControlC_Quest.Location = ((System.Drawing.Point)(resources.GetObject("gridControlC_Quest.Location")));
			this.gridControlC_Quest.MainView = this.gridViewC_Quest;
			this.gridControlC_Quest.Name = "gridControlC_Quest";
			this.gridControlC_Quest.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControlC_Quest.RightToLeft")));
			this.gridControlC_Quest.Size = ((System.Drawing.Size)(resources.GetObject("gridControlC_Quest.Size")));
			this.gridControlC_Quest.TabIndex = ((int)(resources.GetObject("gridControlC_Quest.TabIndex")));
			this.gridControlC_Quest.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																											  this.gridViewC_Quest});
			this.gridControlC_Quest.Visible = ((bool)(resources.GetObject("gridControlC_Quest.Visible")));
			// 
			// gridViewC_Quest
			// 
			this.gridViewC_Quest.ChildGridLevelName = resources.GetString("gridViewC_Quest.ChildGridLevelName");
			this.gridViewC_Quest.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																								  this.gridColumnC_QuestName,
																								  this.gridColumnC_QuestConnectState,
																								  this.gridColumnС_ConfigState});
			this.gridViewC_Quest.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
			this.gridViewC_Quest.GridControl = this.gridControlC_Quest;
			this.gridViewC_Quest.GroupFormat = resources.GetString("gridViewC_Quest.GroupFormat");
			this.gridViewC_Quest.GroupPanelText = resources.GetString("gridViewC_Quest.GroupPanelText");
			this.gridViewC_Quest.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																									 new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridViewC_Quest.Name = "gridViewC_Quest";
			this.gridViewC_Quest.NewItemRowText = resources.GetString("gridViewC_Quest.NewItemRowText");
			this.gridViewC_Quest.OptionsDetail.AllowZoomDetail = false;
			this.gridViewC_Quest.OptionsDetail.EnableMasterViewMode = false;
			this.gridViewC_Quest.OptionsDetail.ShowDetailTabs = false;
			this.gridViewC_Quest.OptionsDetail.SmartDetailExpand = false;
			this.gridViewC_Quest.OptionsSelection.MultiSelect = true;
			this.gridViewC_Quest.OptionsView.ShowAutoFilterRow = true;
			this.gridViewC_Quest.OptionsView.ShowGroupPanel = false;
			this.gridViewC_Quest.PreviewFieldName = resources.GetString("gridViewC_Quest.PreviewFieldName");
			this.gridViewC_Quest.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																											new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnC_QuestName, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridViewC_Quest.VertScrollTipFieldName = resources.GetString("gridViewC_Quest.VertScrollTipFieldName");
			this.gridViewC_Quest.ViewCaption = resources.GetString("gridViewC_Quest.ViewCaption");
			this.gridViewC_Quest.EndSorting += new System.EventHandler(this.gridView_EndSorting);
			this.gridViewC_Quest.StartSorting += new System.EventHandler(this.gridView_StartSorting);
			// 
			// gridColumnC_QuestName
			// 
			this.gridColumnC_QuestName.Caption = resources.GetString("gridColumnC_QuestName.Caption");
			this.gridColumnC_QuestName.CustomizationCaption = resources.GetString("gridColumnC_QuestName.CustomizationCaption");
			this.gridColumnC_QuestName.FieldName = "Name";
			this.gridColumnC_QuestName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnC_QuestName.Fixed")));
			this.gridColumnC_QuestName.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnC_QuestName.ImageAlignment")));
			this.gridColumnC_QuestName.ImageIndex = ((int)(resources.GetObject("gridColumnC_QuestName.ImageIndex")));
			this.gridColumnC_QuestName.Name = "gridColumnC_QuestName";
			this.gridColumnC_QuestName.OptionsColumn.AllowEdit = false;
			this.gridColumnC_QuestName.OptionsColumn.AllowFocus = false;
			this.gridColumnC_QuestName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnC_QuestName.OptionsColumn.ReadOnly = true;
			this.gridColumnC_QuestName.OptionsFilter.AllowFilter = false;
			this.gridColumnC_QuestName.ToolTip = resources.GetString("gridColumnC_QuestName.ToolTip");
			this.gridColumnC_QuestName.Visible = ((bool)(resources.GetObject("gridColumnC_QuestName.Visible")));
			this.gridColumnC_QuestName.VisibleIndex = ((int)(resources.GetObject("gridColumnC_QuestName.VisibleIndex")));
			this.gridColumnC_QuestName.Width = ((int)(resources.GetObject("gridColumnC_QuestName.Width")));
			// 
			// gridColumnC_QuestConnectState
			// 
			this.gridColumnC_QuestConnectState.Caption = resources.GetString("gridColumnC_QuestConnectState.Caption");
			this.gridColumnC_QuestConnectState.CustomizationCaption = resources.GetString("gridColumnC_QuestConnectState.CustomizationCaption");
			this.gridColumnC_QuestConnectState.FieldName = "ConnectState";
			this.gridColumnC_QuestConnectState.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnC_QuestConnectState.Fixed")));
			this.gridColumnC_QuestConnectState.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnC_QuestConnectState.ImageAlignment")));
			this.gridColumnC_QuestConnectState.ImageIndex = ((int)(resources.GetObject("gridColumnC_QuestConnectState.ImageIndex")));
			this.gridColumnC_QuestConnectState.Name = "gridColumnC_QuestConnectState";
			this.gridColumnC_QuestConnectState.OptionsColumn.AllowEdit = false;
			this.gridColumnC_QuestConnectState.OptionsColumn.AllowFocus = false;
			this.gridColumnC_QuestConnectState.OptionsColumn.ReadOnly = true;
			this.gridColumnC_QuestConnectState.OptionsFilter.AllowFilter = false;
			this.gridColumnC_QuestConnectState.ToolTip = resources.GetString("gridColumnC_QuestConnectState.ToolTip");
			this.gridColumnC_QuestConnectState.Visible = ((bool)(resources.GetObject("gridColumnC_QuestConnectState.Visible")));
			this.gridColumnC_QuestConnectState.VisibleIndex = ((int)(resources.GetObject("gridColumnC_QuestConnectState.VisibleIndex")));
			this.gridColumnC_QuestConnectState.Width = ((int)(resources.GetObject("gridColumnC_QuestConnectState.Width")));
			// 
			// gridColumnС_ConfigState
			// 
			this.gridColumnС_ConfigState.Caption = resources.GetString("gridColumnС_ConfigState.Caption");
			this.gridColumnС_ConfigState.CustomizationCaption = resources.GetString("gridColumnС_ConfigState.CustomizationCaption");
			this.gridColumnС_ConfigState.FieldName = "ConfigState";
			this.gridColumnС_ConfigState.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnС_ConfigState.Fixed")));
			this.gridColumnС_ConfigState.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnС_ConfigState.ImageAlignment")));
			this.gridColumnС_ConfigState.ImageIndex = ((int)(resources.GetObject("gridColumnС_ConfigState.ImageIndex")));
			this.gridColumnС_ConfigState.Name = "gridColumnС_ConfigState";
			this.gridColumnС_ConfigState.OptionsColumn.AllowEdit = false;
			this.gridColumnС_ConfigState.OptionsColumn.AllowFocus = false;
			this.gridColumnС_ConfigState.OptionsColumn.ReadOnly = true;
			this.gridColumnС_ConfigState.OptionsFilter.AllowFilter = false;
			this.gridColumnС_ConfigState.ToolTip = resources.GetString("gridColumnС_ConfigState.ToolTip");
			this.gridColumnС_ConfigState.Visible = ((bool)(resources.GetObject("gridColumnС_ConfigState.Visible")));
			this.gridColumnС_ConfigState.VisibleIndex = ((int)(resources.GetObject("gridColumnС_ConfigState.VisibleIndex")));
			this.gridColumnС_ConfigState.Width = ((int)(resources.GetObject("gridColumnС_ConfigState.Width")));
			// 
			// toolBarC_Quest
			// 
			this.toolBarC_Quest.AccessibleDescription = resources.GetString("toolBarC_Quest.AccessibleDescription");
			this.toolBarC_Quest.AccessibleName = resources.GetString("toolBarC_Quest.AccessibleName");
			this.toolBarC_Quest.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("toolBarC_Quest.Anchor")));
			this.toolBarC_Quest.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("toolBarC_Quest.Appearance")));
			this.toolBarC_Quest.AutoSize = ((bool)(resources.GetObject("toolBarC_Quest.AutoSize")));
			this.toolBarC_Quest.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolBarC_Quest.BackgroundImage")));
			this.toolBarC_Quest.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							  this.toolBarButton_ForcedReloadController,
																							  this.toolBarButton4});
			this.toolBarC_Quest.ButtonSize = ((System.Drawing.Size)(resources.GetObject("toolBarC_Quest.ButtonSize")));
			this.toolBarC_Quest.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("toolBarC_Quest.Dock")));
			this.toolBarC_Quest.DropDownArrows = ((bool)(resources.GetObject("toolBarC_Quest.DropDownArrows")));
			this.toolBarC_Quest.Enabled = ((bool)(resources.GetObject("toolBarC_Quest.Enabled")));
			this.toolBarC_Quest.Font = ((System.Drawing.Font)(resources.GetObject("toolBarC_Quest.Font")));
			this.toolBarC_Quest.ImageList = this.imageList_Control;
			this.toolBarC_Quest.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("toolBarC_Quest.ImeMode")));
			this.toolBarC_Quest.Location = ((System.Drawing.Point)(resources.GetObject("toolBarC_Quest.Location")));
			this.toolBarC_Quest.Name = "toolBarC_Quest";
			this.toolBarC_Quest.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("toolBarC_Quest.RightToLeft")));
			this.toolBarC_Quest.ShowToolTips = ((bool)(resources.GetObject("toolBarC_Quest.ShowToolTips")));
			this.toolBarC_Quest.Size = ((System.Drawing.Size)(resources.GetObject("toolBarC_Quest.Size")));
			this.toolBarC_Quest.TabIndex = ((int)(resources.GetObject("toolBarC_Quest.TabIndex")));
			this.toolBarC_Quest.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resources.GetObject("toolBarC_Quest.TextAlign")));
			this.toolBarC_Quest.Visible = ((bool)(resources.GetObject("toolBarC_Quest.Visible")));
			this.toolBarC_Quest.Wrappable = ((bool)(resources.GetObject("toolBarC_Quest.Wrappable")));
			this.toolBarC_Quest.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarC_Quest_ButtonClick);
			// 
			// toolBarButton_ForcedReloadController
			// 
			this.toolBarButton_ForcedReloadController.Enabled = ((bool)(resources.GetObject("toolBarButton_ForcedReloadController.Enabled")));
			this.toolBarButton_ForcedReloadController.ImageIndex = ((int)(resources.GetObject("toolBarButton_ForcedReloadController.ImageIndex")));
			this.toolBarButton_ForcedReloadController.Text = resources.GetString("toolBarButton_ForcedReloadController.Text");
			this.toolBarButton_ForcedReloadController.ToolTipText = resources.GetString("toolBarButton_ForcedReloadController.ToolTipText");
			this.toolBarButton_ForcedReloadController.Visible = ((bool)(resources.GetObject("toolBarButton_ForcedReloadController.Visible")));
			// 
			// toolBarButton4
			// 
			this.toolBarButton4.Enabled = ((bool)(resources.GetObject("toolBarButton4.Enabled")));
			this.toolBarButton4.ImageIndex = ((int)(resources.GetObject("toolBarButton4.ImageIndex")));
			this.toolBarButton4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButton4.Text = resources.GetString("toolBarButton4.Text");
			this.toolBarButton4.ToolTipText = resources.GetString("toolBarButton4.ToolTipText");
			this.toolBarButton4.Visible = ((bool)(resources.GetObject("toolBarButton4.Visible")));
			// 
			// tabPageAPQuest
			// 
			this.tabPageAPQuest.AccessibleDescription = resources.GetString("tabPageAPQuest.AccessibleDescription");
			this.tabPageAPQuest.AccessibleName = resources.GetString("tabPageAPQuest.AccessibleName");
			this.tabPageAPQuest.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageAPQuest.Anchor")));
			this.tabPageAPQuest.AutoScroll = ((bool)(resources.GetObject("tabPageAPQuest.AutoScroll")));
			this.tabPageAPQuest.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageAPQuest.AutoScrollMargin")));
			this.tabPageAPQuest.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageAPQuest.AutoScrollMinSize")));
			this.tabPageAPQuest.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageAPQuest.BackgroundImage")));
			this.tabPageAPQuest.Controls.Add(this.gridControlAP);
			this.tabPageAPQuest.Controls.Add(this.toolBarAP_Quest);
			this.tabPageAPQuest.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageAPQuest.Dock")));
			this.tabPageAPQuest.Enabled = ((bool)(resources.GetObject("tabPageAPQuest.Enabled")));
			this.tabPageAPQuest.Font = ((System.Drawing.Font)(resources.GetObject("tabPageAPQuest.Font")));
			this.tabPageAPQuest.ImageIndex = ((int)(resources.GetObject("tabPageAPQuest.ImageIndex")));
			this.tabPageAPQuest.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageAPQuest.ImeMode")));
			this.tabPageAPQuest.Location = ((System.Drawing.Point)(resources.GetObject("tabPageAPQuest.Location")));
			this.tabPageAPQuest.Name = "tabPageAPQuest";
			this.tabPageAPQuest.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageAPQuest.RightToLeft")));
			this.tabPageAPQuest.Size = ((System.Drawing.Size)(resources.GetObject("tabPageAPQuest.Size")));
			this.tabPageAPQuest.TabIndex = ((int)(resources.GetObject("tabPageAPQuest.TabIndex")));
			this.tabPageAPQuest.Text = resources.GetString("tabPageAPQuest.Text");
			this.tabPageAPQuest.ToolTipText = resources.GetString("tabPageAPQuest.ToolTipText");
			this.tabPageAPQuest.Visible = ((bool)(resources.GetObject("tabPageAPQuest.Visible")));
			// 
			// gridControlAP
			// 
			this.gridControlAP.AccessibleDescription = resources.GetString("gridControlAP.AccessibleDescription");
			this.gridControlAP.AccessibleName = resources.GetString("gridControlAP.AccessibleName");
			this.gridControlAP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlAP.Anchor")));
			this.gridControlAP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlAP.BackgroundImage")));
			this.gridControlAP.DataMember = resources.GetString("gridControlAP.DataMember");
			this.gridControlAP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControlAP.Dock")));
			// 
			// gridControlAP.EmbeddedNavigator
			// 
			this.gridControlAP.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControlAP.EmbeddedNavigator.AccessibleDescription");
			this.gridControlAP.EmbeddedNavigator.AccessibleName = resources.GetString("gridControlAP.EmbeddedNavigator.AccessibleName");
			this.gridControlAP.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlAP.EmbeddedNavigator.Anchor")));
			this.gridControlAP.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlAP.EmbeddedNavigator.BackgroundImage")));
			this.gridControlAP.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControlAP.EmbeddedNavigator.Enabled")));
			this.gridControlAP.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlAP.EmbeddedNavigator.ImeMode")));
			this.gridControlAP.EmbeddedNavigator.Name = "";
			this.gridControlAP.EmbeddedNavigator.SuperTip = ((DevExpress.Utils.SuperToolTip)(resources.GetObject("gridControlAP.EmbeddedNavigator.SuperTip")));
			this.gridControlAP.EmbeddedNavigator.Text = resources.GetString("gridControlAP.EmbeddedNavigator.Text");
			this.gridControlAP.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlAP.EmbeddedNavigator.TextLocation")));
			this.gridControlAP.EmbeddedNavigator.TextStringFormat = resources.GetString("gridControlAP.EmbeddedNavigator.TextStringFormat");
			this.gridControlAP.EmbeddedNavigator.ToolTip = resources.GetString("gridControlAP.EmbeddedNavigator.ToolTip");
			this.gridControlAP.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControlAP.EmbeddedNavigator.ToolTipIconType")));
			this.gridControlAP.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlAP.EmbeddedNavigator.ToolTipTitle");
			this.gridControlAP.Enabled = ((bool)(resources.GetObject("gridControlAP.Enabled")));
			this.gridControlAP.Font = ((System.Drawing.Font)(resources.GetObject("gridControlAP.Font")));
			this.gridControlAP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlAP.ImeMode")));
			this.gridControlAP.Location = ((System.Drawing.Point)(resources.GetObject("gridControlAP.Location")));
			this.gridControlAP.MainView = this.gridViewAP_Quest;
			this.gridControlAP.Name = "gridControlAP";
			this.gridControlAP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControlAP.RightToLeft")));
			this.gridControlAP.Size = ((System.Drawing.Size)(resources.GetObject("gridControlAP.Size")));
			this.gridControlAP.TabIndex = ((int)(resources.GetObject("gridControlAP.TabIndex")));
			this.gridControlAP.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																										  this.gridViewAP_Quest});
			this.gridControlAP.Visible = ((bool)(resources.GetObject("gridControlAP.Visible")));
			// 
			// gridViewAP_Quest
			// 
			this.gridViewAP_Quest.ChildGridLevelName = resources.GetString("gridViewAP_Quest.ChildGridLevelName");
			this.gridViewAP_Quest.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																									this.gridColumnAP_Name,
																									this.gridColumnAP_ConnectState,
																									this.gridColumnAP_ConfigState,
																									this.gridColumnAP_AlarmState,
																									this.gridColumnAP_NeedLoadState,
																									this.gridColumnAP_BlockedState,
																									this.gridColumnAP_AlarmOpenState});
			this.gridViewAP_Quest.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
			this.gridViewAP_Quest.GridControl = this.gridControlAP;
			this.gridViewAP_Quest.GroupFormat = resources.GetString("gridViewAP_Quest.GroupFormat");
			this.gridViewAP_Quest.GroupPanelText = resources.GetString("gridViewAP_Quest.GroupPanelText");
			this.gridViewAP_Quest.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																									  new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridViewAP_Quest.Name = "gridViewAP_Quest";
			this.gridViewAP_Quest.NewItemRowText = resources.GetString("gridViewAP_Quest.NewItemRowText");
			this.gridViewAP_Quest.OptionsDetail.AllowZoomDetail = false;
			this.gridViewAP_Quest.OptionsDetail.EnableMasterViewMode = false;
			this.gridViewAP_Quest.OptionsDetail.ShowDetailTabs = false;
			this.gridViewAP_Quest.OptionsDetail.SmartDetailExpand = false;
			this.gridViewAP_Quest.OptionsSelection.MultiSelect = true;
			this.gridViewAP_Quest.OptionsView.ShowAutoFilterRow = true;
			this.gridViewAP_Quest.OptionsView.ShowGroupPanel = false;
			this.gridViewAP_Quest.PreviewFieldName = resources.GetString("gridViewAP_Quest.PreviewFieldName");
			this.gridViewAP_Quest.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																											 new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnAP_Name, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridViewAP_Quest.VertScrollTipFieldName = resources.GetString("gridViewAP_Quest.VertScrollTipFieldName");
			this.gridViewAP_Quest.ViewCaption = resources.GetString("gridViewAP_Quest.ViewCaption");
			this.gridViewAP_Quest.EndSorting += new System.EventHandler(this.gridView_EndSorting);
			this.gridViewAP_Quest.StartSorting += new System.EventHandler(this.gridView_StartSorting);
			// 
			// gridColumnAP_Name
			// 
			this.gridColumnAP_Name.Caption = resources.GetString("gridColumnAP_Name.Caption");
			this.gridColumnAP_Name.CustomizationCaption = resources.GetString("gridColumnAP_Name.CustomizationCaption");
			this.gridColumnAP_Name.FieldName = "Name";
			this.gridColumnAP_Name.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnAP_Name.Fixed")));
			this.gridColumnAP_Name.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnAP_Name.ImageAlignment")));
			this.gridColumnAP_Name.ImageIndex = ((int)(resources.GetObject("gridColumnAP_Name.ImageIndex")));
			this.gridColumnAP_Name.Name = "gridColumnAP_Name";
			this.gridColumnAP_Name.OptionsColumn.AllowEdit = false;
			this.gridColumnAP_Name.OptionsColumn.AllowFocus = false;
			this.gridColumnAP_Name.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnAP_Name.OptionsColumn.ReadOnly = true;
			this.gridColumnAP_Name.OptionsFilter.AllowFilter = false;
			this.gridColumnAP_Name.ToolTip = resources.GetString("gridColumnAP_Name.ToolTip");
			this.gridColumnAP_Name.Visible = ((bool)(resources.GetObject("gridColumnAP_Name.Visible")));
			this.gridColumnAP_Name.VisibleIndex = ((int)(resources.GetObject("gridColumnAP_Name.VisibleIndex")));
			this.gridColumnAP_Name.Width = ((int)(resources.GetObject("gridColumnAP_Name.Width")));
			// 
			// gridColumnAP_ConnectState
			// 
			this.gridColumnAP_ConnectState.Caption = resources.GetString("gridColumnAP_ConnectState.Caption");
			this.gridColumnAP_ConnectState.CustomizationCaption = resources.GetString("gridColumnAP_ConnectState.CustomizationCaption");
			this.gridColumnAP_ConnectState.FieldName = "ConnectState";
			this.gridColumnAP_ConnectState.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnAP_ConnectState.Fixed")));
			this.gridColumnAP_ConnectState.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnAP_ConnectState.ImageAlignment")));
			this.gridColumnAP_ConnectState.ImageIndex = ((int)(resources.GetObject("gridColumnAP_ConnectState.ImageIndex")));
			this.gridColumnAP_ConnectState.Name = "gridColumnAP_ConnectState";
			this.gridColumnAP_ConnectState.OptionsColumn.AllowEdit = false;
			this.gridColumnAP_ConnectState.OptionsColumn.AllowFocus = false;
			this.gridColumnAP_ConnectState.OptionsColumn.ReadOnly = true;
			this.gridColumnAP_ConnectState.OptionsFilter.AllowFilter = false;
			this.gridColumnAP_ConnectState.ToolTip = resources.GetString("gridColumnAP_ConnectState.ToolTip");
			this.gridColumnAP_ConnectState.Visible = ((bool)(resources.GetObject("gridColumnAP_ConnectState.Visible")));
			this.gridColumnAP_ConnectState.VisibleIndex = ((int)(resources.GetObject("gridColumnAP_ConnectState.VisibleIndex")));
			this.gridColumnAP_ConnectState.Width = ((int)(resources.GetObject("gridColumnAP_ConnectState.Width")));
			// 
			// gridColumnAP_ConfigState
			// 
			this.gridColumnAP_ConfigState.Caption = resources.GetString("gridColumnAP_ConfigState.Caption");
			this.gridColumnAP_ConfigState.CustomizationCaption = resources.GetString("gridColumnAP_ConfigState.CustomizationCaption");
			this.gridColumnAP_ConfigState.FieldName = "ConfigState";
			this.gridColumnAP_ConfigState.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnAP_ConfigState.Fixed")));
			this.gridColumnAP_ConfigState.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnAP_ConfigState.ImageAlignment")));
			this.gridColumnAP_ConfigState.ImageIndex = ((int)(resources.GetObject("gridColumnAP_ConfigState.ImageIndex")));
			this.gridColumnAP_ConfigState.Name = "gridColumnAP_ConfigState";
			this.gridColumnAP_ConfigState.OptionsColumn.AllowEdit = false;
			this.gridColumnAP_ConfigState.OptionsColumn.AllowFocus = false;
			this.gridColumnAP_ConfigState.OptionsColumn.ReadOnly = true;
			this.gridColumnAP_ConfigState.OptionsFilter.AllowFilter = false;
			this.gridColumnAP_ConfigState.ToolTip = resources.GetString("gridColumnAP_ConfigState.ToolTip");
			this.gridColumnAP_ConfigState.Visible = ((bool)(resources.GetObject("gridColumnAP_ConfigState.Visible")));
			this.gridColumnAP_ConfigState.VisibleIndex = ((int)(resources.GetObject("gridColumnAP_ConfigState.VisibleIndex")));
			this.gridColumnAP_ConfigState.Width = ((int)(resources.GetObject("gridColumnAP_ConfigState.Width")));
			// 
			// gridColumnAP_AlarmState
			// 
			this.gridColumnAP_AlarmState.Caption = resources.GetString("gridColumnAP_AlarmState.Caption");
			this.gridColumnAP_AlarmState.CustomizationCaption = resources.GetString("gridColumnAP_AlarmState.CustomizationCaption");
			this.gridColumnAP_AlarmState.FieldName = "AlarmState";
			this.gridColumnAP_AlarmState.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnAP_AlarmState.Fixed")));
			this.gridColumnAP_AlarmState.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnAP_AlarmState.ImageAlignment")));
			this.gridColumnAP_AlarmState.ImageIndex = ((int)(resources.GetObject("gridColumnAP_AlarmState.ImageIndex")));
			this.gridColumnAP_AlarmState.Name = "gridColumnAP_AlarmState";
			this.gridColumnAP_AlarmState.OptionsColumn.AllowEdit = false;
			this.gridColumnAP_AlarmState.OptionsColumn.AllowFocus = false;
			this.gridColumnAP_AlarmState.OptionsColumn.ReadOnly = true;
			this.gridColumnAP_AlarmState.OptionsFilter.AllowFilter = false;
			this.gridColumnAP_AlarmState.ToolTip = resources.GetString("gridColumnAP_AlarmState.ToolTip");
			this.gridColumnAP_AlarmState.Visible = ((bool)(resources.GetObject("gridColumnAP_AlarmState.Visible")));
			this.gridColumnAP_AlarmState.VisibleIndex = ((int)(resources.GetObject("gridColumnAP_AlarmState.VisibleIndex")));
			this.gridColumnAP_AlarmState.Width = ((int)(resources.GetObject("gridColumnAP_AlarmState.Width")));
			// 
			// gridColumnAP_NeedLoadState
			// 
			this.gridColumnAP_NeedLoadState.Caption = resources.GetString("gridColumnAP_NeedLoadState.Caption");
			this.gridColumnAP_NeedLoadState.CustomizationCaption = resources.GetString("gridColumnAP_NeedLoadState.CustomizationCaption");
			this.gridColumnAP_NeedLoadState.FieldName = "NeedLoadState";
			this.gridColumnAP_NeedLoadState.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnAP_NeedLoadState.Fixed")));
			this.gridColumnAP_NeedLoadState.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnAP_NeedLoadState.ImageAlignment")));
			this.gridColumnAP_NeedLoadState.ImageIndex = ((int)(resources.GetObject("gridColumnAP_NeedLoadState.ImageIndex")));
			this.gridColumnAP_NeedLoadState.Name = "gridColumnAP_NeedLoadState";
			this.gridColumnAP_NeedLoadState.OptionsColumn.AllowEdit = false;
			this.gridColumnAP_NeedLoadState.OptionsColumn.AllowFocus = false;
			this.gridColumnAP_NeedLoadState.OptionsColumn.ReadOnly = true;
			this.gridColumnAP_NeedLoadState.OptionsFilter.AllowFilter = false;
			this.gridColumnAP_NeedLoadState.ToolTip = resources.GetString("gridColumnAP_NeedLoadState.ToolTip");
			this.gridColumnAP_NeedLoadState.Visible = ((bool)(resources.GetObject("gridColumnAP_NeedLoadState.Visible")));
			this.gridColumnAP_NeedLoadState.VisibleIndex = ((int)(resources.GetObject("gridColumnAP_NeedLoadState.VisibleIndex")));
			this.gridColumnAP_NeedLoadState.Width = ((int)(resources.GetObject("gridColumnAP_NeedLoadState.Width")));
			// 
			// gridColumnAP_BlockedState
			// 
			this.gridColumnAP_BlockedState.Caption = resources.GetString("gridColumnAP_BlockedState.Caption");
			this.gridColumnAP_BlockedState.CustomizationCaption = resources.GetString("gridColumnAP_BlockedState.CustomizationCaption");
			this.gridColumnAP_BlockedState.FieldName = "BlockedState";
			this.gridColumnAP_BlockedState.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnAP_BlockedState.Fixed")));
			this.gridColumnAP_BlockedState.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnAP_BlockedState.ImageAlignment")));
			this.gridColumnAP_BlockedState.ImageIndex = ((int)(resources.GetObject("gridColumnAP_BlockedState.ImageIndex")));
			this.gridColumnAP_BlockedState.Name = "gridColumnAP_BlockedState";
			this.gridColumnAP_BlockedState.OptionsColumn.AllowEdit = false;
			this.gridColumnAP_BlockedState.OptionsColumn.AllowFocus = false;
			this.gridColumnAP_BlockedState.OptionsColumn.ReadOnly = true;
			this.gridColumnAP_BlockedState.OptionsFilter.AllowFilter = false;
			this.gridColumnAP_BlockedState.ToolTip = resources.GetString("gridColumnAP_BlockedState.ToolTip");
			this.gridColumnAP_BlockedState.Visible = ((bool)(resources.GetObject("gridColumnAP_BlockedState.Visible")));
			this.gridColumnAP_BlockedState.VisibleIndex = ((int)(resources.GetObject("gridColumnAP_BlockedState.VisibleIndex")));
			this.gridColumnAP_BlockedState.Width = ((int)(resources.GetObject("gridColumnAP_BlockedState.Width")));
			// 
			// gridColumnAP_AlarmOpenState
			// 
			this.gridColumnAP_AlarmOpenState.Caption = resources.GetString("gridColumnAP_AlarmOpenState.Caption");
			this.gridColumnAP_AlarmOpenState.CustomizationCaption = resources.GetString("gridColumnAP_AlarmOpenState.CustomizationCaption");
			this.gridColumnAP_AlarmOpenState.FieldName = "AlarmOpenState";
			this.gridColumnAP_AlarmOpenState.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnAP_AlarmOpenState.Fixed")));
			this.gridColumnAP_AlarmOpenState.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnAP_AlarmOpenState.ImageAlignment")));
			this.gridColumnAP_AlarmOpenState.ImageIndex = ((int)(resources.GetObject("gridColumnAP_AlarmOpenState.ImageIndex")));
			this.gridColumnAP_AlarmOpenState.Name = "gridColumnAP_AlarmOpenState";
			this.gridColumnAP_AlarmOpenState.OptionsColumn.AllowEdit = false;
			this.gridColumnAP_AlarmOpenState.OptionsColumn.AllowFocus = false;
			this.gridColumnAP_AlarmOpenState.OptionsColumn.ReadOnly = true;
			this.gridColumnAP_AlarmOpenState.OptionsFilter.AllowFilter = false;
			this.gridColumnAP_AlarmOpenState.ToolTip = resources.GetString("gridColumnAP_AlarmOpenState.ToolTip");
			this.gridColumnAP_AlarmOpenState.Visible = ((bool)(resources.GetObject("gridColumnAP_AlarmOpenState.Visible")));
			this.gridColumnAP_AlarmOpenState.VisibleIndex = ((int)(resources.GetObject("gridColumnAP_AlarmOpenState.VisibleIndex")));
			this.gridColumnAP_AlarmOpenState.Width = ((int)(resources.GetObject("gridColumnAP_AlarmOpenState.Width")));
			// 
			// toolBarAP_Quest
			// 
			this.toolBarAP_Quest.AccessibleDescription = resources.GetString("toolBarAP_Quest.AccessibleDescription");
			this.toolBarAP_Quest.AccessibleName = resources.GetString("toolBarAP_Quest.AccessibleName");
			this.toolBarAP_Quest.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("toolBarAP_Quest.Anchor")));
			this.toolBarAP_Quest.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("toolBarAP_Quest.Appearance")));
			this.toolBarAP_Quest.AutoSize = ((bool)(resources.GetObject("toolBarAP_Quest.AutoSize")));
			this.toolBarAP_Quest.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolBarAP_Quest.BackgroundImage")));
			this.toolBarAP_Quest.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							   this.toolBarButton_OpenDoor,
																							   this.toolBarButton1,
																							   this.toolBarButton_BlockDoor,
																							   this.toolBarButton_UnblockDoor,
																							   this.toolBarButton2,
																							   this.toolBarButton_AlarmOpen,
																							   this.toolBarButton_AlarmClose,
																							   this.toolBarButton_AlarmOpenAll,
																							   this.toolBarButton3,
																							   this.toolBarButton_Update,
																							   this.toolBarButton_Reset,
																							   this.toolBarButton_Test});
			this.toolBarAP_Quest.ButtonSize = ((System.Drawing.Size)(resources.GetObject("toolBarAP_Quest.ButtonSize")));
			this.toolBarAP_Quest.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("toolBarAP_Quest.Dock")));
			this.toolBarAP_Quest.DropDownArrows = ((bool)(resources.GetObject("toolBarAP_Quest.DropDownArrows")));
			this.toolBarAP_Quest.Enabled = ((bool)(resources.GetObject("toolBarAP_Quest.Enabled")));
			this.toolBarAP_Quest.Font = ((System.Drawing.Font)(resources.GetObject("toolBarAP_Quest.Font")));
			this.toolBarAP_Quest.ImageList = this.imageList_Control;
			this.toolBarAP_Quest.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("toolBarAP_Quest.ImeMode")));
			this.toolBarAP_Quest.Location = ((System.Drawing.Point)(resources.GetObject("toolBarAP_Quest.Location")));
			this.toolBarAP_Quest.Name = "toolBarAP_Quest";
			this.toolBarAP_Quest.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("toolBarAP_Quest.RightToLeft")));
			this.toolBarAP_Quest.ShowToolTips = ((bool)(resources.GetObject("toolBarAP_Quest.ShowToolTips")));
			this.toolBarAP_Quest.Size = ((System.Drawing.Size)(resources.GetObject("toolBarAP_Quest.Size")));
			this.toolBarAP_Quest.TabIndex = ((int)(resources.GetObject("toolBarAP_Quest.TabIndex")));
			this.toolBarAP_Quest.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resources.GetObject("toolBarAP_Quest.TextAlign")));
			this.toolBarAP_Quest.Visible = ((bool)(resources.GetObject("toolBarAP_Quest.Visible")));
			this.toolBarAP_Quest.Wrappable = ((bool)(resources.GetObject("toolBarAP_Quest.Wrappable")));
			this.toolBarAP_Quest.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarAP_Quest_ButtonClick);
			// 
			// toolBarButton_OpenDoor
			// 
			this.toolBarButton_OpenDoor.Enabled = ((bool)(resources.GetObject("toolBarButton_OpenDoor.Enabled")));
			this.toolBarButton_OpenDoor.ImageIndex = ((int)(resources.GetObject("toolBarButton_OpenDoor.ImageIndex")));
			this.toolBarButton_OpenDoor.Text = resources.GetString("toolBarButton_OpenDoor.Text");
			this.toolBarButton_OpenDoor.ToolTipText = resources.GetString("toolBarButton_OpenDoor.ToolTipText");
			this.toolBarButton_OpenDoor.Visible = ((bool)(resources.GetObject("toolBarButton_OpenDoor.Visible")));
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.Enabled = ((bool)(resources.GetObject("toolBarButton1.Enabled")));
			this.toolBarButton1.ImageIndex = ((int)(resources.GetObject("toolBarButton1.ImageIndex")));
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButton1.Text = resources.GetString("toolBarButton1.Text");
			this.toolBarButton1.ToolTipText = resources.GetString("toolBarButton1.ToolTipText");
			this.toolBarButton1.Visible = ((bool)(resources.GetObject("toolBarButton1.Visible")));
			// 
			// toolBarButton_BlockDoor
			// 
			this.toolBarButton_BlockDoor.Enabled = ((bool)(resources.GetObject("toolBarButton_BlockDoor.Enabled")));
			this.toolBarButton_BlockDoor.ImageIndex = ((int)(resources.GetObject("toolBarButton_BlockDoor.ImageIndex")));
			this.toolBarButton_BlockDoor.Text = resources.GetString("toolBarButton_BlockDoor.Text");
			this.toolBarButton_BlockDoor.ToolTipText = resources.GetString("toolBarButton_BlockDoor.ToolTipText");
			this.toolBarButton_BlockDoor.Visible = ((bool)(resources.GetObject("toolBarButton_BlockDoor.Visible")));
			// 
			// toolBarButton_UnblockDoor
			// 
			this.toolBarButton_UnblockDoor.Enabled = ((bool)(resources.GetObject("toolBarButton_UnblockDoor.Enabled")));
			this.toolBarButton_UnblockDoor.ImageIndex = ((int)(resources.GetObject("toolBarButton_UnblockDoor.ImageIndex")));
			this.toolBarButton_UnblockDoor.Text = resources.GetString("toolBarButton_UnblockDoor.Text");
			this.toolBarButton_UnblockDoor.ToolTipText = resources.GetString("toolBarButton_UnblockDoor.ToolTipText");
			this.toolBarButton_UnblockDoor.Visible = ((bool)(resources.GetObject("toolBarButton_UnblockDoor.Visible")));
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Enabled = ((bool)(resources.GetObject("toolBarButton2.Enabled")));
			this.toolBarButton2.ImageIndex = ((int)(resources.GetObject("toolBarButton2.ImageIndex")));
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButton2.Text = resources.GetString("toolBarButton2.Text");
			this.toolBarButton2.ToolTipText = resources.GetString("toolBarButton2.ToolTipText");
			this.toolBarButton2.Visible = ((bool)(resources.GetObject("toolBarButton2.Visible")));
			// 
			// toolBarButton_AlarmOpen
			// 
			this.toolBarButton_AlarmOpen.Enabled = ((bool)(resources.GetObject("toolBarButton_AlarmOpen.Enabled")));
			this.toolBarButton_AlarmOpen.ImageIndex = ((int)(resources.GetObject("toolBarButton_AlarmOpen.ImageIndex")));
			this.toolBarButton_AlarmOpen.Text = resources.GetString("toolBarButton_AlarmOpen.Text");
			this.toolBarButton_AlarmOpen.ToolTipText = resources.GetString("toolBarButton_AlarmOpen.ToolTipText");
			this.toolBarButton_AlarmOpen.Visible = ((bool)(resources.GetObject("toolBarButton_AlarmOpen.Visible")));
			// 
			// toolBarButton_AlarmClose
			// 
			this.toolBarButton_AlarmClose.Enabled = ((bool)(resources.GetObject("toolBarButton_AlarmClose.Enabled")));
			this.toolBarButton_AlarmClose.ImageIndex = ((int)(resources.GetObject("toolBarButton_AlarmClose.ImageIndex")));
			this.toolBarButton_AlarmClose.Text = resources.GetString("toolBarButton_AlarmClose.Text");
			this.toolBarButton_AlarmClose.ToolTipText = resources.GetString("toolBarButton_AlarmClose.ToolTipText");
			this.toolBarButton_AlarmClose.Visible = ((bool)(resources.GetObject("toolBarButton_AlarmClose.Visible")));
			// 
			// toolBarButton_AlarmOpenAll
			// 
			this.toolBarButton_AlarmOpenAll.Enabled = ((bool)(resources.GetObject("toolBarButton_AlarmOpenAll.Enabled")));
			this.toolBarButton_AlarmOpenAll.ImageIndex = ((int)(resources.GetObject("toolBarButton_AlarmOpenAll.ImageIndex")));
			this.toolBarButton_AlarmOpenAll.Text = resources.GetString("toolBarButton_AlarmOpenAll.Text");
			this.toolBarButton_AlarmOpenAll.ToolTipText = resources.GetString("toolBarButton_AlarmOpenAll.ToolTipText");
			this.toolBarButton_AlarmOpenAll.Visible = ((bool)(resources.GetObject("toolBarButton_AlarmOpenAll.Visible")));
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.Enabled = ((bool)(resources.GetObject("toolBarButton3.Enabled")));
			this.toolBarButton3.ImageIndex = ((int)(resources.GetObject("toolBarButton3.ImageIndex")));
			this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButton3.Text = resources.GetString("toolBarButton3.Text");
			this.toolBarButton3.ToolTipText = resources.GetString("toolBarButton3.ToolTipText");
			this.toolBarButton3.Visible = ((bool)(resources.GetObject("toolBarButton3.Visible")));
			// 
			// toolBarButton_Update
			// 
			this.toolBarButton_Update.Enabled = ((bool)(resources.GetObject("toolBarButton_Update.Enabled")));
			this.toolBarButton_Update.ImageIndex = ((int)(resources.GetObject("toolBarButton_Update.ImageIndex")));
			this.toolBarButton_Update.Text = resources.GetString("toolBarButton_Update.Text");
			this.toolBarButton_Update.ToolTipText = resources.GetString("toolBarButton_Update.ToolTipText");
			this.toolBarButton_Update.Visible = ((bool)(resources.GetObject("toolBarButton_Update.Visible")));
			// 
			// toolBarButton_Reset
			// 
			this.toolBarButton_Reset.Enabled = ((bool)(resources.GetObject("toolBarButton_Reset.Enabled")));
			this.toolBarButton_Reset.ImageIndex = ((int)(resources.GetObject("toolBarButton_Reset.ImageIndex")));
			this.toolBarButton_Reset.Text = resources.GetString("toolBarButton_Reset.Text");
			this.toolBarButton_Reset.ToolTipText = resources.GetString("toolBarButton_Reset.ToolTipText");
			this.toolBarButton_Reset.Visible = ((bool)(resources.GetObject("toolBarButton_Reset.Visible")));
			// 
			// toolBarButton_Test
			// 
			this.toolBarButton_Test.Enabled = ((bool)(resources.GetObject("toolBarButton_Test.Enabled")));
			this.toolBarButton_Test.ImageIndex = ((int)(resources.GetObject("toolBarButton_Test.ImageIndex")));
			this.toolBarButton_Test.Text = resources.GetString("toolBarButton_Test.Text");
			this.toolBarButton_Test.ToolTipText = resources.GetString("toolBarButton_Test.ToolTipText");
			this.toolBarButton_Test.Visible = ((bool)(resources.GetObject("toolBarButton_Test.Visible")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// toolBarButtonC_QuestTest
			// 
			this.toolBarButtonC_QuestTest.Enabled = ((bool)(resources.GetObject("toolBarButtonC_QuestTest.Enabled")));
			this.toolBarButtonC_QuestTest.ImageIndex = ((int)(resources.GetObject("toolBarButtonC_QuestTest.ImageIndex")));
			this.toolBarButtonC_QuestTest.Text = resources.GetString("toolBarButtonC_QuestTest.Text");
			this.toolBarButtonC_QuestTest.ToolTipText = resources.GetString("toolBarButtonC_QuestTest.ToolTipText");
			this.toolBarButtonC_QuestTest.Visible = ((bool)(resources.GetObject("toolBarButtonC_QuestTest.Visible")));
			// 
			// groupBoxEvent
			// 
			this.groupBoxEvent.AccessibleDescription = resources.GetString("groupBoxEvent.AccessibleDescription");
			this.groupBoxEvent.AccessibleName = resources.GetString("groupBoxEvent.AccessibleName");
			this.groupBoxEvent.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxEvent.Anchor")));
			this.groupBoxEvent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxEvent.BackgroundImage")));
			this.groupBoxEvent.Controls.Add(this.gridControlEvent);
			this.groupBoxEvent.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxEvent.Dock")));
			this.groupBoxEvent.Enabled = ((bool)(resources.GetObject("groupBoxEvent.Enabled")));
			this.groupBoxEvent.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxEvent.Font")));
			this.groupBoxEvent.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxEvent.ImeMode")));
			this.groupBoxEvent.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxEvent.Location")));
			this.groupBoxEvent.Name = "groupBoxEvent";
			this.groupBoxEvent.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxEvent.RightToLeft")));
			this.groupBoxEvent.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxEvent.Size")));
			this.groupBoxEvent.TabIndex = ((int)(resources.GetObject("groupBoxEvent.TabIndex")));
			this.groupBoxEvent.TabStop = false;
			this.groupBoxEvent.Text = resources.GetString("groupBoxEvent.Text");
			this.groupBoxEvent.Visible = ((bool)(resources.GetObject("groupBoxEvent.Visible")));
			// 
			// gridControlEvent
			// 
			this.gridControlEvent.AccessibleDescription = resources.GetString("gridControlEvent.AccessibleDescription");
			this.gridControlEvent.AccessibleName = resources.GetString("gridControlEvent.AccessibleName");
			this.gridControlEvent.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlEvent.Anchor")));
			this.gridControlEvent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlEvent.BackgroundImage")));
			this.gridControlEvent.DataMember = resources.GetString("gridControlEvent.DataMember");
			this.gridControlEvent.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControlEvent.Dock")));
			// 
			// gridControlEvent.EmbeddedNavigator
			// 
			this.gridControlEvent.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControlEvent.EmbeddedNavigator.AccessibleDescription");
			this.gridControlEvent.EmbeddedNavigator.AccessibleName = resources.GetString("gridControlEvent.EmbeddedNavigator.AccessibleName");
			this.gridControlEvent.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlEvent.EmbeddedNavigator.Anchor")));
			this.gridControlEvent.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlEvent.EmbeddedNavigator.BackgroundImage")));
			this.gridControlEvent.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControlEvent.EmbeddedNavigator.Enabled")));
			this.gridControlEvent.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlEvent.EmbeddedNavigator.ImeMode")));
			this.gridControlEvent.EmbeddedNavigator.Name = "";
			this.gridControlEvent.EmbeddedNavigator.SuperTip = ((DevExpress.Utils.SuperToolTip)(resources.GetObject("gridControlEvent.EmbeddedNavigator.SuperTip")));
			this.gridControlEvent.EmbeddedNavigator.Text = resources.GetString("gridControlEvent.EmbeddedNavigator.Text");
			this.gridControlEvent.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlEvent.EmbeddedNavigator.TextLocation")));
			this.gridControlEvent.EmbeddedNavigator.TextStringFormat = resources.GetString("gridControlEvent.EmbeddedNavigator.TextStringFormat");
			this.gridControlEvent.EmbeddedNavigator.ToolTip = resources.GetString("gridControlEvent.EmbeddedNavigator.ToolTip");
			this.gridControlEvent.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControlEvent.EmbeddedNavigator.ToolTipIconType")));
			this.gridControlEvent.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlEvent.EmbeddedNavigator.ToolTipTitle");
			this.gridControlEvent.Enabled = ((bool)(resources.GetObject("gridControlEvent.Enabled")));
			this.gridControlEvent.Font = ((System.Drawing.Font)(resources.GetObject("gridControlEvent.Font")));
			this.gridControlEvent.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlEvent.ImeMode")));
			this.gridControlEvent.Location = ((System.Drawing.Point)(resources.GetObject("gridControlEvent.Location")));
			this.gridControlEvent.MainView = this.gridViewEvent;
			this.gridControlEvent.Name = "gridControlEvent";
			this.gridControlEvent.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																													 this.repositoryItemMemoEdit1,
																													 this.repositoryItemPictureEdit1,
																													 this.repositoryItemImageEdit1,
																													 this.repositoryItemTextEdit1});
			this.gridControlEvent.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControlEvent.RightToLeft")));
			this.gridControlEvent.Size = ((System.Drawing.Size)(resources.GetObject("gridControlEvent.Size")));
			this.gridControlEvent.Styles.AddReplace("memoWordWrap", new DevExpress.Utils.ViewStyleEx("memoWordWrap", "", "", DevExpress.Utils.StyleOptions.UseWrapMode, true, true, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Default, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlEvent.TabIndex = ((int)(resources.GetObject("gridControlEvent.TabIndex")));
			this.gridControlEvent.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																											this.gridViewEvent});
			this.gridControlEvent.Visible = ((bool)(resources.GetObject("gridControlEvent.Visible")));
			// 
			// gridViewEvent
			// 
			this.gridViewEvent.Appearance.Row.Options.UseTextOptions = true;
			this.gridViewEvent.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.gridViewEvent.ChildGridLevelName = resources.GetString("gridViewEvent.ChildGridLevelName");
			this.gridViewEvent.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																								 this.gridColumnPhoto,
																								 this.gridColumnData,
																								 this.gridColumnTime,
																								 this.gridColumnEventType,
																								 this.gridColumnEventSubType,
																								 this.gridColumnSource,
																								 this.gridColumnNote,
																								 this.gridColumnDescription});
			this.gridViewEvent.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
			styleFormatCondition1.ApplyToRow = true;
			styleFormatCondition1.Appearance.BackColor = System.Drawing.Color.Yellow;
			styleFormatCondition1.Appearance.Options.UseBackColor = true;
			styleFormatCondition1.Column = this.gridColumnEventType;
			styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
			styleFormatCondition1.Tag = "";
			styleFormatCondition1.Value1 = "Тревога";
			this.gridViewEvent.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
																											styleFormatCondition1});
			this.gridViewEvent.GridControl = this.gridControlEvent;
			this.gridViewEvent.GroupFormat = resources.GetString("gridViewEvent.GroupFormat");
			this.gridViewEvent.GroupPanelText = resources.GetString("gridViewEvent.GroupPanelText");
			this.gridViewEvent.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																								   new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridViewEvent.Name = "gridViewEvent";
			this.gridViewEvent.NewItemRowText = resources.GetString("gridViewEvent.NewItemRowText");
			this.gridViewEvent.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridViewEvent.OptionsPrint.PrintFilterInfo = true;
			this.gridViewEvent.OptionsView.RowAutoHeight = true;
			this.gridViewEvent.OptionsView.ShowAutoFilterRow = true;
			this.gridViewEvent.PreviewFieldName = resources.GetString("gridViewEvent.PreviewFieldName");
			this.gridViewEvent.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																										  new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnData, DevExpress.Data.ColumnSortOrder.Descending),
																										  new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnTime, DevExpress.Data.ColumnSortOrder.Descending)});
			this.gridViewEvent.VertScrollTipFieldName = resources.GetString("gridViewEvent.VertScrollTipFieldName");
			this.gridViewEvent.ViewCaption = resources.GetString("gridViewEvent.ViewCaption");
			this.gridViewEvent.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewEvent_FocusedRowChanged);
			// 
			// gridColumnPhoto
			// 
			this.gridColumnPhoto.Caption = resources.GetString("gridColumnPhoto.Caption");
			this.gridColumnPhoto.ColumnEdit = this.repositoryItemPictureEdit1;
			this.gridColumnPhoto.CustomizationCaption = resources.GetString("gridColumnPhoto.CustomizationCaption");
			this.gridColumnPhoto.FieldName = "Photo";
			this.gridColumnPhoto.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnPhoto.Fixed")));
			this.gridColumnPhoto.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnPhoto.ImageAlignment")));
			this.gridColumnPhoto.ImageIndex = ((int)(resources.GetObject("gridColumnPhoto.ImageIndex")));
			this.gridColumnPhoto.Name = "gridColumnPhoto";
			this.gridColumnPhoto.OptionsColumn.AllowEdit = false;
			this.gridColumnPhoto.OptionsColumn.AllowFocus = false;
			this.gridColumnPhoto.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnPhoto.OptionsColumn.ReadOnly = true;
			this.gridColumnPhoto.OptionsFilter.AllowAutoFilter = false;
			this.gridColumnPhoto.OptionsFilter.AllowFilter = false;
			this.gridColumnPhoto.ToolTip = resources.GetString("gridColumnPhoto.ToolTip");
			this.gridColumnPhoto.Visible = ((bool)(resources.GetObject("gridColumnPhoto.Visible")));
			this.gridColumnPhoto.VisibleIndex = ((int)(resources.GetObject("gridColumnPhoto.VisibleIndex")));
			this.gridColumnPhoto.Width = ((int)(resources.GetObject("gridColumnPhoto.Width")));
			// 
			// repositoryItemPictureEdit1
			// 
			this.repositoryItemPictureEdit1.AccessibleDescription = resources.GetString("repositoryItemPictureEdit1.AccessibleDescription");
			this.repositoryItemPictureEdit1.AccessibleName = resources.GetString("repositoryItemPictureEdit1.AccessibleName");
			this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
			this.repositoryItemPictureEdit1.NullText = resources.GetString("repositoryItemPictureEdit1.NullText");
			this.repositoryItemPictureEdit1.ReadOnly = true;
			// 
			// gridColumnData
			// 
			this.gridColumnData.Caption = resources.GetString("gridColumnData.Caption");
			this.gridColumnData.CustomizationCaption = resources.GetString("gridColumnData.CustomizationCaption");
			this.gridColumnData.FieldName = "GridDate";
			this.gridColumnData.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnData.Fixed")));
			this.gridColumnData.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnData.ImageAlignment")));
			this.gridColumnData.ImageIndex = ((int)(resources.GetObject("gridColumnData.ImageIndex")));
			this.gridColumnData.Name = "gridColumnData";
			this.gridColumnData.OptionsColumn.AllowEdit = false;
			this.gridColumnData.OptionsColumn.AllowFocus = false;
			this.gridColumnData.OptionsColumn.ReadOnly = true;
			this.gridColumnData.ToolTip = resources.GetString("gridColumnData.ToolTip");
			this.gridColumnData.Visible = ((bool)(resources.GetObject("gridColumnData.Visible")));
			this.gridColumnData.VisibleIndex = ((int)(resources.GetObject("gridColumnData.VisibleIndex")));
			this.gridColumnData.Width = ((int)(resources.GetObject("gridColumnData.Width")));
			// 
			// gridColumnTime
			// 
			this.gridColumnTime.Caption = resources.GetString("gridColumnTime.Caption");
			this.gridColumnTime.ColumnEdit = this.repositoryItemTextEdit1;
			this.gridColumnTime.CustomizationCaption = resources.GetString("gridColumnTime.CustomizationCaption");
			this.gridColumnTime.FieldName = "GridTime";
			this.gridColumnTime.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnTime.Fixed")));
			this.gridColumnTime.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnTime.ImageAlignment")));
			this.gridColumnTime.ImageIndex = ((int)(resources.GetObject("gridColumnTime.ImageIndex")));
			this.gridColumnTime.Name = "gridColumnTime";
			this.gridColumnTime.OptionsColumn.AllowEdit = false;
			this.gridColumnTime.OptionsColumn.AllowFocus = false;
			this.gridColumnTime.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnTime.OptionsColumn.ReadOnly = true;
			this.gridColumnTime.ToolTip = resources.GetString("gridColumnTime.ToolTip");
			this.gridColumnTime.Visible = ((bool)(resources.GetObject("gridColumnTime.Visible")));
			this.gridColumnTime.VisibleIndex = ((int)(resources.GetObject("gridColumnTime.VisibleIndex")));
			this.gridColumnTime.Width = ((int)(resources.GetObject("gridColumnTime.Width")));
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AccessibleDescription = resources.GetString("repositoryItemTextEdit1.AccessibleDescription");
			this.repositoryItemTextEdit1.AccessibleName = resources.GetString("repositoryItemTextEdit1.AccessibleName");
			this.repositoryItemTextEdit1.AutoHeight = ((bool)(resources.GetObject("repositoryItemTextEdit1.AutoHeight")));
			this.repositoryItemTextEdit1.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemTextEdit1.Mask.AutoComplete")));
			this.repositoryItemTextEdit1.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.BeepOnError")));
			this.repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask");
			this.repositoryItemTextEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.IgnoreMaskBlank")));
			this.repositoryItemTextEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit1.Mask.MaskType")));
			this.repositoryItemTextEdit1.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemTextEdit1.Mask.PlaceHolder")));
			this.repositoryItemTextEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.SaveLiteral")));
			this.repositoryItemTextEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.ShowPlaceHolders")));
			this.repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat")));
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			this.repositoryItemTextEdit1.NullText = resources.GetString("repositoryItemTextEdit1.NullText");
			// 
			// gridColumnEventSubType
			// 
			this.gridColumnEventSubType.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumnEventSubType.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.gridColumnEventSubType.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.gridColumnEventSubType.Caption = resources.GetString("gridColumnEventSubType.Caption");
			this.gridColumnEventSubType.ColumnEdit = this.repositoryItemMemoEdit1;
			this.gridColumnEventSubType.CustomizationCaption = resources.GetString("gridColumnEventSubType.CustomizationCaption");
			this.gridColumnEventSubType.FieldName = "SubEventTypeName";
			this.gridColumnEventSubType.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnEventSubType.Fixed")));
			this.gridColumnEventSubType.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnEventSubType.ImageAlignment")));
			this.gridColumnEventSubType.ImageIndex = ((int)(resources.GetObject("gridColumnEventSubType.ImageIndex")));
			this.gridColumnEventSubType.Name = "gridColumnEventSubType";
			this.gridColumnEventSubType.OptionsColumn.AllowEdit = false;
			this.gridColumnEventSubType.OptionsColumn.AllowFocus = false;
			this.gridColumnEventSubType.OptionsColumn.ReadOnly = true;
			this.gridColumnEventSubType.ToolTip = resources.GetString("gridColumnEventSubType.ToolTip");
			this.gridColumnEventSubType.Visible = ((bool)(resources.GetObject("gridColumnEventSubType.Visible")));
			this.gridColumnEventSubType.VisibleIndex = ((int)(resources.GetObject("gridColumnEventSubType.VisibleIndex")));
			this.gridColumnEventSubType.Width = ((int)(resources.GetObject("gridColumnEventSubType.Width")));
			// 
			// gridColumnSource
			// 
			this.gridColumnSource.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumnSource.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.gridColumnSource.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.gridColumnSource.Caption = resources.GetString("gridColumnSource.Caption");
			this.gridColumnSource.ColumnEdit = this.repositoryItemMemoEdit1;
			this.gridColumnSource.CustomizationCaption = resources.GetString("gridColumnSource.CustomizationCaption");
			this.gridColumnSource.FieldName = "SourceName";
			this.gridColumnSource.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnSource.Fixed")));
			this.gridColumnSource.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnSource.ImageAlignment")));
			this.gridColumnSource.ImageIndex = ((int)(resources.GetObject("gridColumnSource.ImageIndex")));
			this.gridColumnSource.Name = "gridColumnSource";
			this.gridColumnSource.OptionsColumn.AllowEdit = false;
			this.gridColumnSource.OptionsColumn.AllowFocus = false;
			this.gridColumnSource.OptionsColumn.ReadOnly = true;
			this.gridColumnSource.ToolTip = resources.GetString("gridColumnSource.ToolTip");
			this.gridColumnSource.Visible = ((bool)(resources.GetObject("gridColumnSource.Visible")));
			this.gridColumnSource.VisibleIndex = ((int)(resources.GetObject("gridColumnSource.VisibleIndex")));
			this.gridColumnSource.Width = ((int)(resources.GetObject("gridColumnSource.Width")));
			// 
			// gridColumnNote
			// 
			this.gridColumnNote.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumnNote.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.gridColumnNote.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.gridColumnNote.Caption = resources.GetString("gridColumnNote.Caption");
			this.gridColumnNote.ColumnEdit = this.repositoryItemMemoEdit1;
			this.gridColumnNote.CustomizationCaption = resources.GetString("gridColumnNote.CustomizationCaption");
			this.gridColumnNote.FieldName = "Note";
			this.gridColumnNote.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnNote.Fixed")));
			this.gridColumnNote.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnNote.ImageAlignment")));
			this.gridColumnNote.ImageIndex = ((int)(resources.GetObject("gridColumnNote.ImageIndex")));
			this.gridColumnNote.Name = "gridColumnNote";
			this.gridColumnNote.OptionsColumn.AllowEdit = false;
			this.gridColumnNote.OptionsColumn.AllowFocus = false;
			this.gridColumnNote.OptionsColumn.ReadOnly = true;
			this.gridColumnNote.ToolTip = resources.GetString("gridColumnNote.ToolTip");
			this.gridColumnNote.Visible = ((bool)(resources.GetObject("gridColumnNote.Visible")));
			this.gridColumnNote.VisibleIndex = ((int)(resources.GetObject("gridColumnNote.VisibleIndex")));
			this.gridColumnNote.Width = ((int)(resources.GetObject("gridColumnNote.Width")));
			// 
			// gridColumnDescription
			// 
			this.gridColumnDescription.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumnDescription.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.gridColumnDescription.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.gridColumnDescription.Caption = resources.GetString("gridColumnDescription.Caption");
			this.gridColumnDescription.ColumnEdit = this.repositoryItemMemoEdit1;
			this.gridColumnDescription.CustomizationCaption = resources.GetString("gridColumnDescription.CustomizationCaption");
			this.gridColumnDescription.FieldName = "DescriptionForList";
			this.gridColumnDescription.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnDescription.Fixed")));
			this.gridColumnDescription.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnDescription.ImageAlignment")));
			this.gridColumnDescription.ImageIndex = ((int)(resources.GetObject("gridColumnDescription.ImageIndex")));
			this.gridColumnDescription.Name = "gridColumnDescription";
			this.gridColumnDescription.OptionsColumn.AllowEdit = false;
			this.gridColumnDescription.OptionsColumn.AllowFocus = false;
			this.gridColumnDescription.OptionsColumn.ReadOnly = true;
			this.gridColumnDescription.SummaryItem.DisplayFormat = resources.GetString("gridColumnDescription.SummaryItem.DisplayFormat");
			this.gridColumnDescription.SummaryItem.FieldName = resources.GetString("gridColumnDescription.SummaryItem.FieldName");
			this.gridColumnDescription.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			this.gridColumnDescription.ToolTip = resources.GetString("gridColumnDescription.ToolTip");
			this.gridColumnDescription.Visible = ((bool)(resources.GetObject("gridColumnDescription.Visible")));
			this.gridColumnDescription.VisibleIndex = ((int)(resources.GetObject("gridColumnDescription.VisibleIndex")));
			this.gridColumnDescription.Width = ((int)(resources.GetObject("gridColumnDescription.Width")));
			// 
			// repositoryItemImageEdit1
			// 
			this.repositoryItemImageEdit1.AccessibleDescription = resources.GetString("repositoryItemImageEdit1.AccessibleDescription");
			this.repositoryItemImageEdit1.AccessibleName = resources.GetString("repositoryItemImageEdit1.AccessibleName");
			this.repositoryItemImageEdit1.AllowFocused = false;
			this.repositoryItemImageEdit1.AutoHeight = ((bool)(resources.GetObject("repositoryItemImageEdit1.AutoHeight")));
			this.repositoryItemImageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
			this.repositoryItemImageEdit1.NullText = resources.GetString("repositoryItemImageEdit1.NullText");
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
			// toolBarButtonChangeExt
			// 
			this.toolBarButtonChangeExt.Enabled = ((bool)(resources.GetObject("toolBarButtonChangeExt.Enabled")));
			this.toolBarButtonChangeExt.ImageIndex = ((int)(resources.GetObject("toolBarButtonChangeExt.ImageIndex")));
			this.toolBarButtonChangeExt.Text = resources.GetString("toolBarButtonChangeExt.Text");
			this.toolBarButtonChangeExt.ToolTipText = resources.GetString("toolBarButtonChangeExt.ToolTipText");
			this.toolBarButtonChangeExt.Visible = ((bool)(resources.GetObject("toolBarButtonChangeExt.Visible")));
			// 
			// toolBarButtonMonitoringProperty
			// 
			this.toolBarButtonMonitoringProperty.Enabled = ((bool)(resources.GetObject("toolBarButtonMonitoringProperty.Enabled")));
			this.toolBarButtonMonitoringProperty.ImageIndex = ((int)(resources.GetObject("toolBarButtonMonitoringProperty.ImageIndex")));
			this.toolBarButtonMonitoringProperty.Text = resources.GetString("toolBarButtonMonitoringProperty.Text");
			this.toolBarButtonMonitoringProperty.ToolTipText = resources.GetString("toolBarButtonMonitoringProperty.ToolTipText");
			this.toolBarButtonMonitoringProperty.Visible = ((bool)(resources.GetObject("toolBarButtonMonitoringProperty.Visible")));
			// 
			// toolBarButton5
			// 
			this.toolBarButton5.Enabled = ((bool)(resources.GetObject("toolBarButton5.Enabled")));
			this.toolBarButton5.ImageIndex = ((int)(resources.GetObject("toolBarButton5.ImageIndex")));
			this.toolBarButton5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButton5.Text = resources.GetString("toolBarButton5.Text");
			this.toolBarButton5.ToolTipText = resources.GetString("toolBarButton5.ToolTipText");
			this.toolBarButton5.Visible = ((bool)(resources.GetObject("toolBarButton5.Visible")));
			// 
			// ViewControl_Event
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ViewControl_Event";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Load += new System.EventHandler(this.ViewControl_Event_Load);
			this.tabPageGrid.ResumeLayout(false);
			this.tabPagePreview.ResumeLayout(false);
			this.tabControlItemList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
			this.groupBoxManager.ResumeLayout(false);
			this.tabControl_Control.ResumeLayout(false);
			this.tabPageDS.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlDS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewDS)).EndInit();
			this.tabPageCQuest.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlC_Quest)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewC_Quest)).EndInit();
			this.tabPageAPQuest.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlAP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewAP_Quest)).EndInit();
			this.groupBoxEvent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlEvent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewEvent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Reloads fourteen related lists into the shared model first, then lets the base refresh
		/// run against fresh data.
		/// </summary>
		protected override void buttonRefresh_Click(object sender, System.EventArgs e)
		{
			WSContext.wsModel.LoadList(typeof(Operator));
			WSContext.wsModel.LoadList(typeof(DeviceServer));
			WSContext.wsModel.LoadList(typeof(BusinessLogicalServer));
			WSContext.wsModel.LoadList(typeof(Device));
			WSContext.wsModel.LoadList(typeof(DeviceManagerServer));
			WSContext.wsModel.LoadList(typeof(AccessRight));
			WSContext.wsModel.LoadList(typeof(Post));
			WSContext.wsModel.LoadList(typeof(Calendar));
			WSContext.wsModel.LoadList(typeof(Department));
			WSContext.wsModel.LoadList(typeof(Key));
			WSContext.wsModel.LoadList(typeof(Schedule));
			WSContext.wsModel.LoadList(typeof(User));
			WSContext.wsModel.LoadList(typeof(WorkSchedule));
			WSContext.wsModel.LoadList(typeof(WorkTimeDoorGroup));

			base.buttonRefresh_Click (sender, e);
		}
		

		/// <summary>
		/// Handles the two buttons this control adds to the inherited toolbar. Other buttons on
		/// that toolbar are not acted on here.
		/// </summary>
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button == this.toolBarButtonChangeExt)
			{
				this.ButtonChangeExt();
				return;
			}
			else if(e.Button == this.toolBarButtonMonitoringProperty)
			{
				this.ButtonMonitoringProperty();
			}
		}

		/// <summary>
		/// Opens the monitoring parameters editor in Change mode with no object. Its return value
		/// is not used.
		/// </summary>
		private void ButtonMonitoringProperty()
		{
			BaseEditor e = new Editor_MonitoringParam();
			e.exec(null, BaseEditor.EditorOperation.Change);
		}

		/// <summary>
		/// Overrides the inherited Add so that new events go through Editor_EventExt. The
		/// controller is asked to add the object only when the editor returns true. A failed
		/// OperationResult is shown with its text under the control's caption.
		/// </summary>
		protected override void buttonAdd_Click(object sender, System.EventArgs e)
		{
			DatabaseObject newObj = CreateNewObject();
			newObj.Model = WSContext.wsModel;

			BaseEditor ed = new Editor_EventExt();

			if(ed.exec(newObj, BaseEditor.EditorOperation.Add))
			{
				OperationResult r = myView.wsModel.controller.Add(newObj);

				if(!r)
					MessageBox.Show(r.ToString(), labelTaslConfigCaption.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Returns quietly when no row is focused. The editor works on a clone, so the object in
		/// the grid is not touched while editing. Only a confirmed edit is sent to the controller
		/// as a Change.
		/// </summary>
		private void ButtonChangeExt()
		{
			DatabaseObject o = null;

			if(this.gridItemView != null)
				o = WSUtils.GetCurGridObject(this.gridItemView);

			if(o == null)
				return;

			BaseEditor ed = new Editor_EventExt();


			DatabaseObject clone = o.Clone() as DatabaseObject;

			if(ed.exec(clone, BaseEditor.EditorOperation.Change, this))
			{
				OperationResult r = myView.wsModel.controller.Change(clone);
				if(!r)
					MessageBox.Show(r.ToString(), labelTaslConfigCaption.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void ButtonAdd()
		{
			DatabaseObject newObj = CreateNewObject();
			newObj.Model = WSContext.wsModel;
			
			BaseEditor ed = new Editor_EventExt();

			if(ed.exec(newObj, BaseEditor.EditorOperation.Add))
			{
				OperationResult r = myView.wsModel.controller.Add(newObj);

				if(!r)
					MessageBox.Show(r.ToString(), labelTaslConfigCaption.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void ViewControl_Event_Load(object sender, System.EventArgs e)
		{
			
		}

		private void gridControl1_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// One handler for every button on the access point toolbar. The button decides both the
		/// command and which points get it.
		/// </summary>
		private void toolBarAP_Quest_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			
			// The "all" alarm-open button ignores the grid selection. It sends AlarmOpenDoor to
			// every entry in the model's AccessPointBase list, one Order each.
			if(e.Button == this.toolBarButton_AlarmOpenAll)
			{
				Pribeza.Quest2.CommonLibrary.Classes.DatabaseObjectList l = WSContext.wsModel.GetDatabaseObjectList(typeof(AccessPointBase));

				foreach (AccessPointQuest access_point in l)
				{
					if(access_point == null)
						continue;

					Order ord = new Order();
					ord.OperatorID		= WSContext.OperatorID;
					ord.ItemID			= access_point.Id;
					ord.CommandType		= Order.en_Type.Unknown;
					ord.EntityType		= Event.en_EntityType.AccessPoint;
					ord.HostName		= System.Net.Dns.GetHostName();

					// This replaces the Unknown set a few lines above, so every order from this
					// branch carries AlarmOpenDoor.
					ord.CommandType		= Order.en_Type.AlarmOpenDoor;
					
					OperationResult r = WSContext.wsModel.SendCommand(ord);

					if(!r)
					{
						// An error box appears for each failing point, so three failures produce
						// three boxes. The loop goes on after each one.
						MessageBox.Show(WSContext.wsResourse.Message_Error_SendCommand(e.Button.Text, r.ToString()), this.labelTaslConfigCaption.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}

				return;
			}

			// The other buttons act on the selected rows. The grid allows more than one selected
			// row, so one click can send many orders.
			DatabaseObjectList ol = WSUtils.GetCurGridObjectList(this.gridViewAP_Quest);

			if(ol == null)
				return;

			foreach (AccessPointQuest access_point in ol)
			{
				if(access_point == null)
					continue;

				// Each order is tagged with the operator, the point's id, the access point entity
				// type and this machine's host name.
				Order ord = new Order();
				ord.OperatorID		= WSContext.OperatorID;
				ord.ItemID			= access_point.Id;
				ord.CommandType		= Order.en_Type.Unknown;
				ord.EntityType		= Event.en_EntityType.AccessPoint;
				ord.HostName		= System.Net.Dns.GetHostName();

				// Maps the clicked button to a command. A button not named below leaves
				// CommandType at the Unknown set above.
				if(e.Button == this.toolBarButton_OpenDoor)
				{
					ord.CommandType = Order.en_Type.OpenDoor;
				}
				else if(e.Button == this.toolBarButton_BlockDoor)
				{
					ord.CommandType = Order.en_Type.BlockDoor;
				}
				else if(e.Button == this.toolBarButton_UnblockDoor)
				{
					ord.CommandType = Order.en_Type.UnblockDoor;
				}
				else if(e.Button == this.toolBarButton_AlarmOpen)
				{
					ord.CommandType = Order.en_Type.AlarmOpenDoor;
				}
				else if(e.Button == this.toolBarButton_AlarmClose)
				{
					ord.CommandType = Order.en_Type.CancelAlarmOpenDoor;
				}
				else if(e.Button == this.toolBarButton_Update)
				{
					// The Update button is sent as LoadTables.
					ord.CommandType = Order.en_Type.LoadTables;
				}
				else if(e.Button == this.toolBarButton_Reset)
				{
					ord.CommandType = Order.en_Type.Reset;
				}
				else if(e.Button == this.toolBarButton_Test)
				{
					ord.CommandType = Order.en_Type.Test;
				}

				OperationResult r = WSContext.wsModel.SendCommand(ord);

				if(!r)
				{
					MessageBox.Show(WSContext.wsResourse.Message_Error_SendCommand(e.Button.Text,r.ToString()), this.labelTaslConfigCaption.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Sends one order per selected controller. Only the forced reload button is mapped, and it
		/// becomes LoadTables.
		/// </summary>
		private void toolBarC_Quest_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			DatabaseObjectList ol = WSUtils.GetCurGridObjectList(this.gridViewC_Quest);

			if(ol == null)
				return;

			foreach (Controller_Quest controller in ol)
			{
				if(controller == null)
					continue;

				Order ord = new Order();
				ord.OperatorID		= WSContext.OperatorID;
				ord.ItemID			= controller.Id;
				ord.CommandType		= Order.en_Type.Unknown;
				ord.EntityType		= Event.en_EntityType.AccessPoint;
				ord.HostName		= System.Net.Dns.GetHostName();

				if(e.Button == this.toolBarButton_ForcedReloadController)
				{
					ord.CommandType = Order.en_Type.LoadTables;
				}

				OperationResult r = WSContext.wsModel.SendCommand(ord);

				if(!r)
				{
					MessageBox.Show(WSContext.wsResourse.Message_Error_SendCommand(e.Button.Text, r.ToString()), this.labelTaslConfigCaption.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		
		}

		/// <summary>
		/// Sends one order per selected device server, tagged with the DeviceServer entity type.
		/// The Restart button becomes a Restart command.
		/// </summary>
		private void toolBar_DS_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			DatabaseObjectList ol = WSUtils.GetCurGridObjectList(this.gridViewDS);

			if(ol == null)
				return;

			foreach (DeviceServer dServer in ol)
			{	
				if(dServer == null)
					continue;

				Order ord = new Order();

				ord.EntityType		= Event.en_EntityType.DeviceServer;
				ord.ItemID			= dServer.Id;
				ord.OperatorID		= WSContext.OperatorID;
				ord.HostName		= System.Net.Dns.GetHostName();

				if(e.Button == this.toolBarButtonRestart)
				{
					ord.CommandType = Order.en_Type.Restart;
				}

				OperationResult r = WSContext.wsModel.SendCommand(ord);

				if(!r)
				{
					MessageBox.Show(WSContext.wsResourse.Message_Error_SendCommand(e.Button.Text, r.ToString()), this.labelTaslConfigCaption.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}


		/// <summary>
		/// Wired to StartSorting on all three side grids. It saves the sending grid's selection and
		/// grouping before the sort reorders its rows.
		/// </summary>
		private void gridView_StartSorting(object sender, EventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;

			this.savedSelectionAndGroup = WSUtils.SaveGridSelectionAndGroup(gridView);
		}

		/// <summary>
		/// Wired to EndSorting on the same grids. It restores the saved state onto the grid that
		/// finished sorting, and does nothing if nothing was saved yet.
		/// </summary>
		private void gridView_EndSorting(object sender, EventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;

			if(this.savedSelectionAndGroup != null)
				WSUtils.RestoreGridSelectionAndGroup(gridView, this.savedSelectionAndGroup);
		}
	}
}

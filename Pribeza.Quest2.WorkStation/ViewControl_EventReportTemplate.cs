/*
 * Shows a grid of event report templates and builds a report from the selected one, either as a
 * list of raw events or as passage counts per user and access point. The grids, label, progress
 * bar and timer are copied into static fields, so the static MakeReport can drive them without an
 * instance. Each constructor overwrites those fields, so MakeReport always acts on the most
 * recently created control. Opening the preview tab starts a short timer. Its handler attaches the
 * grid that matches the last report type to the print link and renders a landscape preview.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.QuestWindowsControlLibrary;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Summary description for ViewControl_EventReportTemplate.
	/// </summary>
	public class ViewControl_EventReportTemplate : BaseControl_ItemsList
	{
		private ToolBarButton toolBarButtonReport;
		private TabPage tabPageEventPreview;
		private Panel panel2;
		public GridControl gridControlEventReportTemplate;
		private GridView gridViewEventReportTemplate;

		/// <summary>
		/// Shared by all instances and assigned only in the constructor. Until a control has been
		/// constructed these are null, and MakeReport and stopForming would throw.
		/// </summary>
		private static GridControl currentGridControl = null;
		private static GridControl currentGridControl_PassCount = null;
		private static Label currentLabel = null;
		private static ProgressBarControl currentProgressBarControlForming = null;
		/// <summary>
		/// Set to true by stopForming, which also runs at the end of the constructor. The timer
		/// handler renders the preview only while this is true.
		/// </summary>
		private static bool reportHasBeenBuilt = false;
		/// <summary>
		/// Records the subtype from the last MakeReport call, so the preview timer prints the same
		/// grid that MakeReport filled.
		/// </summary>
		private static BaseReportTemplate.en_ReportSubType curReportType = BaseReportTemplate.en_ReportSubType.Normal;
		private GridColumn gridColumnEventReportName;
		private GridColumn gridColumnEventReportDescription;
		private GridColumn gridColumnEventReportDateCreation;
		private GridColumn gridColumnEventReportOperator;
		private GridColumn gridColumnEventReportPeriodName;
		private GridColumn gridColumnDateFrom;
		private GridColumn gridColumnDateTo;

		private Splitter splitter1;
		private Label labelEventPreview;
		public GridControl gridControlEventReport;
		private GridView gridViewEventReport;
		private GridColumn gridColumnData;
		private GridColumn gridColumnTime;
		private GridColumn gridColumnEventType;
		private GridColumn gridColumnEventSubType;
		private GridColumn gridColumnSource;
		private GridColumn gridColumnDescription;
		private GridColumn gridColumnNote;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
		private DevExpress.XtraEditors.ProgressBarControl progressBarControlForming;
		private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private System.Timers.Timer timerForming;
		private static System.Timers.Timer currentTimerForming;
		private BarDockControl barDockControl1;
		private BarDockControl barDockControl2;
		private BarDockControl barDockControl3;
		private BarDockControl barDockControl4;
		private QuestPrintPreviewControl questPrintPreviewControlReport;
		public GridControl gridControlReportResult_PassageCount;
		private GridView gridView1;
		private GridColumn gridColumn1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
		private GridColumn gridColumn3;
		private GridColumn gridColumn4;
		private GridColumn gridColumn5;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
		private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
		private GridColumn gridColumnAPName;
		private GridColumn gridColumn2;
		private System.ComponentModel.IContainer components = null;
	
		/// <summary>
		/// One row of the passage-count report, keyed by user name plus access point name.
		/// gridView1 binds its columns by field name to UserClockNumber, UserName, DateTerm,
		/// UserDepartmentName, APName and UserPassageCount.
		/// </summary>
		private class RepInfo
		{
			private Pribeza.Quest2.CommonLibrary.Classes.User user = null;	
			public Pribeza.Quest2.CommonLibrary.Classes.User RepUser {
				get { return user; }
				set { user = value; }
			}

			/// <summary>
			/// When no User was resolved for the event's id, this and the other user-derived
			/// properties return an empty string, so the row still shows.
			/// </summary>
			public string UserName {
				get { 
					if (user!=null) return user.VisibleNameForList; 
					return ""; 
				}
			}

			public string UserClockNumber {
				get {
					if (user!=null) return user.UserNumber;
					return "";
				}
			}
			
			public string UserDepartmentName {
				get {
					if (user!=null) return user.DepartmentName; 
					return "";
				}
			}


			public string UserDepartment {
				get {
					if (user!=null) return user.DepartmentName;
					return "";
				}
			}

			private System.DateTime datetime_from = DateTime.Now;
			private System.DateTime datetime_till = DateTime.Now;
			private string ap_name = "";

			private int pass_count=0;

			public string APName {
				get {return ap_name;}
				set {
					ap_name = value;
				}
			}


			public int UserPassageCount {
				get{ return pass_count;}
				set {
					pass_count = value;
				}
			}

			/// <summary>
			/// Gives "dd.MM.yyyy - dd.MM.yyyy" built from the two setters. Both dates default to
			/// DateTime.Now when a setter is never called.
			/// </summary>
			public string DateTerm {
				get { return this.datetime_from.ToString("dd.MM.yyyy") + " - "  + this.datetime_till.ToString("dd.MM.yyyy"); }
			}

			public DateTime DateTimeFrom {
				set { datetime_from = value; }
			}

			public DateTime DateTimeTill {
				set { datetime_till = value; }
			}
		}

		public ViewControl_EventReportTemplate()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Binds the model's list of EventReportTemplate objects to the template grid.
			myView = new View_BaseControl_ItemsList(WSContext.wsModel,
				WSContext.wsModel.GetDatabaseObjectList(typeof (EventReportTemplate)),
				gridControlEventReportTemplate);

			// Set grid view and grid control references
			gridItemView = gridViewEventReportTemplate;
			gridItems = gridControlEventReportTemplate;

			// Set editor and view type
			myEditorType = typeof(Editor_EventReportTemplate);
			itemsType = typeof (EventReportTemplate);

			SetViewParam();

			// The static fields must be assigned before stopForming runs, because it dereferences
			// the progress bar and the timer through them.
			currentGridControl = gridControlEventReport;
			currentGridControl_PassCount = gridControlReportResult_PassageCount;
			currentLabel = labelEventPreview;
			currentProgressBarControlForming = progressBarControlForming;
			currentTimerForming = timerForming;
			stopForming();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ViewControl_EventReportTemplate));
			this.toolBarButtonReport = new System.Windows.Forms.ToolBarButton();
			this.tabPageEventPreview = new System.Windows.Forms.TabPage();
			this.questPrintPreviewControlReport = new Pribeza.Quest2.QuestWindowsControlLibrary.QuestPrintPreviewControl();
			this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
			this.panel2 = new System.Windows.Forms.Panel();
			this.gridControlReportResult_PassageCount = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnAPName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.repositoryItemTimeEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
			this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.progressBarControlForming = new DevExpress.XtraEditors.ProgressBarControl();
			this.gridControlEventReport = new DevExpress.XtraGrid.GridControl();
			this.gridViewEventReport = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnData = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumnEventType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnEventSubType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnSource = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnNote = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.gridColumnDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
			this.labelEventPreview = new System.Windows.Forms.Label();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.gridControlEventReportTemplate = new DevExpress.XtraGrid.GridControl();
			this.gridViewEventReportTemplate = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnEventReportName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnEventReportDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnEventReportDateCreation = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnEventReportOperator = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnEventReportPeriodName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnDateFrom = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnDateTo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.timerForming = new System.Timers.Timer();
			this.tabPageGrid.SuspendLayout();
			this.tabPagePreview.SuspendLayout();
			this.tabControlItemList.SuspendLayout();
			this.tabPageEventPreview.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlReportResult_PassageCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControlForming.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlEventReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewEventReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlEventReportTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewEventReportTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timerForming)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTaslConfigCaption
			// 
			this.labelTaslConfigCaption.Name = "labelTaslConfigCaption";
			this.labelTaslConfigCaption.Size = ((System.Drawing.Size)(resources.GetObject("labelTaslConfigCaption.Size")));
			this.labelTaslConfigCaption.Text = resources.GetString("labelTaslConfigCaption.Text");
			// 
			// tabPageGrid
			// 
			this.tabPageGrid.Controls.Add(this.panel2);
			this.tabPageGrid.Name = "tabPageGrid";
			this.tabPageGrid.Controls.SetChildIndex(this.panel2, 0);
			// 
			// tabPagePreview
			// 
			this.tabPagePreview.Name = "tabPagePreview";
			this.tabPagePreview.Text = resources.GetString("tabPagePreview.Text");
			// 
			// tabControlItemList
			// 
			this.tabControlItemList.Controls.Add(this.tabPageEventPreview);
			this.tabControlItemList.Name = "tabControlItemList";
			this.tabControlItemList.SelectedIndexChanged += new System.EventHandler(this.tabControlItemList_SelectedIndexChanged);
			this.tabControlItemList.Controls.SetChildIndex(this.tabPageEventPreview, 0);
			this.tabControlItemList.Controls.SetChildIndex(this.tabPagePreview, 0);
			this.tabControlItemList.Controls.SetChildIndex(this.tabPageGrid, 0);
			// 
			// toolBar
			// 
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.toolBarButtonReport});
			this.toolBar.Name = "toolBar";
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// questPrintPreviewControl
			// 
			this.questPrintPreviewControl.Name = "questPrintPreviewControl";
			// 
			// toolBarButtonReport
			// 
			this.toolBarButtonReport.Enabled = ((bool)(resources.GetObject("toolBarButtonReport.Enabled")));
			this.toolBarButtonReport.ImageIndex = ((int)(resources.GetObject("toolBarButtonReport.ImageIndex")));
			this.toolBarButtonReport.Text = resources.GetString("toolBarButtonReport.Text");
			this.toolBarButtonReport.ToolTipText = resources.GetString("toolBarButtonReport.ToolTipText");
			this.toolBarButtonReport.Visible = ((bool)(resources.GetObject("toolBarButtonReport.Visible")));
			// 
			// tabPageEventPreview
			// 
			this.tabPageEventPreview.AccessibleDescription = resources.GetString("tabPageEventPreview.AccessibleDescription");
			this.tabPageEventPreview.AccessibleName = resources.GetString("tabPageEventPreview.AccessibleName");
			this.tabPageEventPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageEventPreview.Anchor")));
			this.tabPageEventPreview.AutoScroll = ((bool)(resources.GetObject("tabPageEventPreview.AutoScroll")));
			this.tabPageEventPreview.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageEventPreview.AutoScrollMargin")));
			this.tabPageEventPreview.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageEventPreview.AutoScrollMinSize")));
			this.tabPageEventPreview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageEventPreview.BackgroundImage")));
			this.tabPageEventPreview.Controls.Add(this.questPrintPreviewControlReport);
			this.tabPageEventPreview.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageEventPreview.Dock")));
			this.tabPageEventPreview.Enabled = ((bool)(resources.GetObject("tabPageEventPreview.Enabled")));
			this.tabPageEventPreview.Font = ((System.Drawing.Font)(resources.GetObject("tabPageEventPreview.Font")));
			this.tabPageEventPreview.ImageIndex = ((int)(resources.GetObject("tabPageEventPreview.ImageIndex")));
			this.tabPageEventPreview.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageEventPreview.ImeMode")));
			this.tabPageEventPreview.Location = ((System.Drawing.Point)(resources.GetObject("tabPageEventPreview.Location")));
			this.tabPageEventPreview.Name = "tabPageEventPreview";
			this.tabPageEventPreview.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageEventPreview.RightToLeft")));
			this.tabPageEventPreview.Size = ((System.Drawing.Size)(resources.GetObject("tabPageEventPreview.Size")));
			this.tabPageEventPreview.TabIndex = ((int)(resources.GetObject("tabPageEventPreview.TabIndex")));
			this.tabPageEventPreview.Text = resources.GetString("tabPageEventPreview.Text");
			this.tabPageEventPreview.ToolTipText = resources.GetString("tabPageEventPreview.ToolTipText");
			this.tabPageEventPreview.Visible = ((bool)(resources.GetObject("tabPageEventPreview.Visible")));
			// 
			// questPrintPreviewControlReport
			// 
			this.questPrintPreviewControlReport.AccessibleDescription = resources.GetString("questPrintPreviewControlReport.AccessibleDescription");
			this.questPrintPreviewControlReport.AccessibleName = resources.GetString("questPrintPreviewControlReport.AccessibleName");
			this.questPrintPreviewControlReport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("questPrintPreviewControlReport.Anchor")));
			this.questPrintPreviewControlReport.AutoScroll = ((bool)(resources.GetObject("questPrintPreviewControlReport.AutoScroll")));
			this.questPrintPreviewControlReport.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("questPrintPreviewControlReport.AutoScrollMargin")));
			this.questPrintPreviewControlReport.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("questPrintPreviewControlReport.AutoScrollMinSize")));
			this.questPrintPreviewControlReport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("questPrintPreviewControlReport.BackgroundImage")));
			this.questPrintPreviewControlReport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("questPrintPreviewControlReport.Dock")));
			this.questPrintPreviewControlReport.Enabled = ((bool)(resources.GetObject("questPrintPreviewControlReport.Enabled")));
			this.questPrintPreviewControlReport.Font = ((System.Drawing.Font)(resources.GetObject("questPrintPreviewControlReport.Font")));
			this.questPrintPreviewControlReport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("questPrintPreviewControlReport.ImeMode")));
			this.questPrintPreviewControlReport.Location = ((System.Drawing.Point)(resources.GetObject("questPrintPreviewControlReport.Location")));
			this.questPrintPreviewControlReport.Name = "questPrintPreviewControlReport";
			this.questPrintPreviewControlReport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("questPrintPreviewControlReport.RightToLeft")));
			this.questPrintPreviewControlReport.Size = ((System.Drawing.Size)(resources.GetObject("questPrintPreviewControlReport.Size")));
			this.questPrintPreviewControlReport.TabIndex = ((int)(resources.GetObject("questPrintPreviewControlReport.TabIndex")));
			this.questPrintPreviewControlReport.Visible = ((bool)(resources.GetObject("questPrintPreviewControlReport.Visible")));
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
			// panel2
			// 
			this.panel2.AccessibleDescription = resources.GetString("panel2.AccessibleDescription");
			this.panel2.AccessibleName = resources.GetString("panel2.AccessibleName");
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel2.Anchor")));
			this.panel2.AutoScroll = ((bool)(resources.GetObject("panel2.AutoScroll")));
			this.panel2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel2.AutoScrollMargin")));
			this.panel2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel2.AutoScrollMinSize")));
			this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
			this.panel2.Controls.Add(this.gridControlReportResult_PassageCount);
			this.panel2.Controls.Add(this.progressBarControlForming);
			this.panel2.Controls.Add(this.gridControlEventReport);
			this.panel2.Controls.Add(this.labelEventPreview);
			this.panel2.Controls.Add(this.splitter1);
			this.panel2.Controls.Add(this.gridControlEventReportTemplate);
			this.panel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel2.Dock")));
			this.panel2.Enabled = ((bool)(resources.GetObject("panel2.Enabled")));
			this.panel2.Font = ((System.Drawing.Font)(resources.GetObject("panel2.Font")));
			this.panel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel2.ImeMode")));
			this.panel2.Location = ((System.Drawing.Point)(resources.GetObject("panel2.Location")));
			this.panel2.Name = "panel2";
			this.panel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel2.RightToLeft")));
			this.panel2.Size = ((System.Drawing.Size)(resources.GetObject("panel2.Size")));
			this.panel2.TabIndex = ((int)(resources.GetObject("panel2.TabIndex")));
			this.panel2.Text = resources.GetString("panel2.Text");
			this.panel2.Visible = ((bool)(resources.GetObject("panel2.Visible")));
			// 
			// gridControlReportResult_PassageCount
			// 
			this.gridControlReportResult_PassageCount.AccessibleDescription = resources.GetString("gridControlReportResult_PassageCount.AccessibleDescription");
			this.gridControlReportResult_PassageCount.AccessibleName = resources.GetString("gridControlReportResult_PassageCount.AccessibleName");
			this.gridControlReportResult_PassageCount.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlReportResult_PassageCount.Anchor")));
			this.gridControlReportResult_PassageCount.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlReportResult_PassageCount.BackgroundImage")));
			this.gridControlReportResult_PassageCount.DataMember = resources.GetString("gridControlReportResult_PassageCount.DataMember");
			this.gridControlReportResult_PassageCount.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControlReportResult_PassageCount.Dock")));
			// 
			// gridControlReportResult_PassageCount.EmbeddedNavigator
			// 
			this.gridControlReportResult_PassageCount.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControlReportResult_PassageCount.EmbeddedNavigator.AccessibleDescription");
			this.gridControlReportResult_PassageCount.EmbeddedNavigator.AccessibleName = resources.GetString("gridControlReportResult_PassageCount.EmbeddedNavigator.AccessibleName");
			this.gridControlReportResult_PassageCount.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlReportResult_PassageCount.EmbeddedNavigator.Anchor")));
			this.gridControlReportResult_PassageCount.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlReportResult_PassageCount.EmbeddedNavigator.BackgroundImage")));
			this.gridControlReportResult_PassageCount.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControlReportResult_PassageCount.EmbeddedNavigator.Enabled")));
			this.gridControlReportResult_PassageCount.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlReportResult_PassageCount.EmbeddedNavigator.ImeMode")));
			this.gridControlReportResult_PassageCount.EmbeddedNavigator.Name = "";
			this.gridControlReportResult_PassageCount.EmbeddedNavigator.SuperTip = ((DevExpress.Utils.SuperToolTip)(resources.GetObject("gridControlReportResult_PassageCount.EmbeddedNavigator.SuperTip")));
			this.gridControlReportResult_PassageCount.EmbeddedNavigator.Text = resources.GetString("gridControlReportResult_PassageCount.EmbeddedNavigator.Text");
			this.gridControlReportResult_PassageCount.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlReportResult_PassageCount.EmbeddedNavigator.TextLocation")));
			this.gridControlReportResult_PassageCount.EmbeddedNavigator.TextStringFormat = resources.GetString("gridControlReportResult_PassageCount.EmbeddedNavigator.TextStringFormat");
			this.gridControlReportResult_PassageCount.EmbeddedNavigator.ToolTip = resources.GetString("gridControlReportResult_PassageCount.EmbeddedNavigator.ToolTip");
			this.gridControlReportResult_PassageCount.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControlReportResult_PassageCount.EmbeddedNavigator.ToolTipIconType")));
			this.gridControlReportResult_PassageCount.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlReportResult_PassageCount.EmbeddedNavigator.ToolTipTitle");
			this.gridControlReportResult_PassageCount.Enabled = ((bool)(resources.GetObject("gridControlReportResult_PassageCount.Enabled")));
			this.gridControlReportResult_PassageCount.Font = ((System.Drawing.Font)(resources.GetObject("gridControlReportResult_PassageCount.Font")));
			this.gridControlReportResult_PassageCount.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlReportResult_PassageCount.ImeMode")));
			this.gridControlReportResult_PassageCount.Location = ((System.Drawing.Point)(resources.GetObject("gridControlReportResult_PassageCount.Location")));
			this.gridControlReportResult_PassageCount.MainView = this.gridView1;
			this.gridControlReportResult_PassageCount.Name = "gridControlReportResult_PassageCount";
			this.gridControlReportResult_PassageCount.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																										  this.repositoryItemMemoEdit2,
																										  this.repositoryItemTimeEdit2,
																										  this.repositoryItemTextEdit2});
			this.gridControlReportResult_PassageCount.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControlReportResult_PassageCount.RightToLeft")));
			this.gridControlReportResult_PassageCount.Size = ((System.Drawing.Size)(resources.GetObject("gridControlReportResult_PassageCount.Size")));
			this.gridControlReportResult_PassageCount.Styles.AddReplace("memo", new DevExpress.Utils.ViewStyleEx("memo", "", "", ((DevExpress.Utils.StyleOptions)((((((DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor) 
				| DevExpress.Utils.StyleOptions.UseBackColor) 
				| DevExpress.Utils.StyleOptions.UseDrawFocusRect) 
				| DevExpress.Utils.StyleOptions.UseTextOptions) 
				| DevExpress.Utils.StyleOptions.UseImage))), true, true, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Default, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlReportResult_PassageCount.TabIndex = ((int)(resources.GetObject("gridControlReportResult_PassageCount.TabIndex")));
			this.gridControlReportResult_PassageCount.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																								this.gridView1});
			this.gridControlReportResult_PassageCount.Visible = ((bool)(resources.GetObject("gridControlReportResult_PassageCount.Visible")));
			// 
			// gridView1
			// 
			this.gridView1.ChildGridLevelName = resources.GetString("gridView1.ChildGridLevelName");
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							 this.gridColumn3,
																							 this.gridColumn5,
																							 this.gridColumn4,
																							 this.gridColumn1,
																							 this.gridColumnAPName,
																							 this.gridColumn2});
			this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridView1.GridControl = this.gridControlReportResult_PassageCount;
			this.gridView1.GroupFormat = resources.GetString("gridView1.GroupFormat");
			this.gridView1.GroupPanelText = resources.GetString("gridView1.GroupPanelText");
			this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																							   new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridView1.Name = "gridView1";
			this.gridView1.NewItemRowText = resources.GetString("gridView1.NewItemRowText");
			this.gridView1.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridView1.OptionsView.RowAutoHeight = true;
			this.gridView1.OptionsView.ShowAutoFilterRow = true;
			this.gridView1.OptionsView.ShowFooter = true;
			this.gridView1.PreviewFieldName = resources.GetString("gridView1.PreviewFieldName");
			this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																									  new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn1, DevExpress.Data.ColumnSortOrder.Descending)});
			this.gridView1.VertScrollTipFieldName = resources.GetString("gridView1.VertScrollTipFieldName");
			this.gridView1.ViewCaption = resources.GetString("gridView1.ViewCaption");
			// 
			// gridColumn3
			// 
			this.gridColumn3.Caption = resources.GetString("gridColumn3.Caption");
			this.gridColumn3.CustomizationCaption = resources.GetString("gridColumn3.CustomizationCaption");
			this.gridColumn3.FieldName = "UserClockNumber";
			this.gridColumn3.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumn3.Fixed")));
			this.gridColumn3.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumn3.ImageAlignment")));
			this.gridColumn3.ImageIndex = ((int)(resources.GetObject("gridColumn3.ImageIndex")));
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.OptionsColumn.AllowEdit = false;
			this.gridColumn3.OptionsColumn.AllowFocus = false;
			this.gridColumn3.OptionsColumn.ReadOnly = true;
			this.gridColumn3.ToolTip = resources.GetString("gridColumn3.ToolTip");
			this.gridColumn3.Visible = ((bool)(resources.GetObject("gridColumn3.Visible")));
			this.gridColumn3.VisibleIndex = ((int)(resources.GetObject("gridColumn3.VisibleIndex")));
			this.gridColumn3.Width = ((int)(resources.GetObject("gridColumn3.Width")));
			// 
			// gridColumn5
			// 
			this.gridColumn5.Caption = resources.GetString("gridColumn5.Caption");
			this.gridColumn5.CustomizationCaption = resources.GetString("gridColumn5.CustomizationCaption");
			this.gridColumn5.FieldName = "UserName";
			this.gridColumn5.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumn5.Fixed")));
			this.gridColumn5.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumn5.ImageAlignment")));
			this.gridColumn5.ImageIndex = ((int)(resources.GetObject("gridColumn5.ImageIndex")));
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.OptionsColumn.AllowEdit = false;
			this.gridColumn5.OptionsColumn.AllowFocus = false;
			this.gridColumn5.OptionsColumn.ReadOnly = true;
			this.gridColumn5.ToolTip = resources.GetString("gridColumn5.ToolTip");
			this.gridColumn5.Visible = ((bool)(resources.GetObject("gridColumn5.Visible")));
			this.gridColumn5.VisibleIndex = ((int)(resources.GetObject("gridColumn5.VisibleIndex")));
			this.gridColumn5.Width = ((int)(resources.GetObject("gridColumn5.Width")));
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = resources.GetString("gridColumn1.Caption");
			this.gridColumn1.CustomizationCaption = resources.GetString("gridColumn1.CustomizationCaption");
			this.gridColumn1.FieldName = "DateTerm";
			this.gridColumn1.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumn1.Fixed")));
			this.gridColumn1.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumn1.ImageAlignment")));
			this.gridColumn1.ImageIndex = ((int)(resources.GetObject("gridColumn1.ImageIndex")));
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.OptionsColumn.AllowEdit = false;
			this.gridColumn1.OptionsColumn.AllowFocus = false;
			this.gridColumn1.OptionsColumn.ReadOnly = true;
			this.gridColumn1.ToolTip = resources.GetString("gridColumn1.ToolTip");
			this.gridColumn1.Visible = ((bool)(resources.GetObject("gridColumn1.Visible")));
			this.gridColumn1.VisibleIndex = ((int)(resources.GetObject("gridColumn1.VisibleIndex")));
			this.gridColumn1.Width = ((int)(resources.GetObject("gridColumn1.Width")));
			// 
			// gridColumn4
			// 
			this.gridColumn4.Caption = resources.GetString("gridColumn4.Caption");
			this.gridColumn4.CustomizationCaption = resources.GetString("gridColumn4.CustomizationCaption");
			this.gridColumn4.FieldName = "UserDepartmentName";
			this.gridColumn4.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumn4.Fixed")));
			this.gridColumn4.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumn4.ImageAlignment")));
			this.gridColumn4.ImageIndex = ((int)(resources.GetObject("gridColumn4.ImageIndex")));
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.OptionsColumn.AllowEdit = false;
			this.gridColumn4.OptionsColumn.AllowFocus = false;
			this.gridColumn4.OptionsColumn.ReadOnly = true;
			this.gridColumn4.ToolTip = resources.GetString("gridColumn4.ToolTip");
			this.gridColumn4.Visible = ((bool)(resources.GetObject("gridColumn4.Visible")));
			this.gridColumn4.VisibleIndex = ((int)(resources.GetObject("gridColumn4.VisibleIndex")));
			this.gridColumn4.Width = ((int)(resources.GetObject("gridColumn4.Width")));
			// 
			// gridColumnAPName
			// 
			this.gridColumnAPName.Caption = resources.GetString("gridColumnAPName.Caption");
			this.gridColumnAPName.CustomizationCaption = resources.GetString("gridColumnAPName.CustomizationCaption");
			this.gridColumnAPName.FieldName = "APName";
			this.gridColumnAPName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnAPName.Fixed")));
			this.gridColumnAPName.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnAPName.ImageAlignment")));
			this.gridColumnAPName.ImageIndex = ((int)(resources.GetObject("gridColumnAPName.ImageIndex")));
			this.gridColumnAPName.Name = "gridColumnAPName";
			this.gridColumnAPName.ToolTip = resources.GetString("gridColumnAPName.ToolTip");
			this.gridColumnAPName.Visible = ((bool)(resources.GetObject("gridColumnAPName.Visible")));
			this.gridColumnAPName.VisibleIndex = ((int)(resources.GetObject("gridColumnAPName.VisibleIndex")));
			this.gridColumnAPName.Width = ((int)(resources.GetObject("gridColumnAPName.Width")));
			// 
			// gridColumn2
			// 
			this.gridColumn2.Caption = resources.GetString("gridColumn2.Caption");
			this.gridColumn2.CustomizationCaption = resources.GetString("gridColumn2.CustomizationCaption");
			this.gridColumn2.FieldName = "UserPassageCount";
			this.gridColumn2.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumn2.Fixed")));
			this.gridColumn2.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumn2.ImageAlignment")));
			this.gridColumn2.ImageIndex = ((int)(resources.GetObject("gridColumn2.ImageIndex")));
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.ToolTip = resources.GetString("gridColumn2.ToolTip");
			this.gridColumn2.Visible = ((bool)(resources.GetObject("gridColumn2.Visible")));
			this.gridColumn2.VisibleIndex = ((int)(resources.GetObject("gridColumn2.VisibleIndex")));
			this.gridColumn2.Width = ((int)(resources.GetObject("gridColumn2.Width")));
			// 
			// repositoryItemMemoEdit2
			// 
			this.repositoryItemMemoEdit2.AccessibleDescription = resources.GetString("repositoryItemMemoEdit2.AccessibleDescription");
			this.repositoryItemMemoEdit2.AccessibleName = resources.GetString("repositoryItemMemoEdit2.AccessibleName");
			this.repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
			this.repositoryItemMemoEdit2.NullText = resources.GetString("repositoryItemMemoEdit2.NullText");
			// 
			// repositoryItemTimeEdit2
			// 
			this.repositoryItemTimeEdit2.AccessibleDescription = resources.GetString("repositoryItemTimeEdit2.AccessibleDescription");
			this.repositoryItemTimeEdit2.AccessibleName = resources.GetString("repositoryItemTimeEdit2.AccessibleName");
			this.repositoryItemTimeEdit2.AutoHeight = ((bool)(resources.GetObject("repositoryItemTimeEdit2.AutoHeight")));
			this.repositoryItemTimeEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemTimeEdit2.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
			this.repositoryItemTimeEdit2.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemTimeEdit2.Mask.AutoComplete")));
			this.repositoryItemTimeEdit2.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemTimeEdit2.Mask.BeepOnError")));
			this.repositoryItemTimeEdit2.Mask.EditMask = resources.GetString("repositoryItemTimeEdit2.Mask.EditMask");
			this.repositoryItemTimeEdit2.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTimeEdit2.Mask.IgnoreMaskBlank")));
			this.repositoryItemTimeEdit2.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTimeEdit2.Mask.MaskType")));
			this.repositoryItemTimeEdit2.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemTimeEdit2.Mask.PlaceHolder")));
			this.repositoryItemTimeEdit2.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTimeEdit2.Mask.SaveLiteral")));
			this.repositoryItemTimeEdit2.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTimeEdit2.Mask.ShowPlaceHolders")));
			this.repositoryItemTimeEdit2.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemTimeEdit2.Mask.UseMaskAsDisplayFormat")));
			this.repositoryItemTimeEdit2.Name = "repositoryItemTimeEdit2";
			this.repositoryItemTimeEdit2.NullText = resources.GetString("repositoryItemTimeEdit2.NullText");
			// 
			// repositoryItemTextEdit2
			// 
			this.repositoryItemTextEdit2.AccessibleDescription = resources.GetString("repositoryItemTextEdit2.AccessibleDescription");
			this.repositoryItemTextEdit2.AccessibleName = resources.GetString("repositoryItemTextEdit2.AccessibleName");
			this.repositoryItemTextEdit2.AutoHeight = ((bool)(resources.GetObject("repositoryItemTextEdit2.AutoHeight")));
			this.repositoryItemTextEdit2.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemTextEdit2.Mask.AutoComplete")));
			this.repositoryItemTextEdit2.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemTextEdit2.Mask.BeepOnError")));
			this.repositoryItemTextEdit2.Mask.EditMask = resources.GetString("repositoryItemTextEdit2.Mask.EditMask");
			this.repositoryItemTextEdit2.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTextEdit2.Mask.IgnoreMaskBlank")));
			this.repositoryItemTextEdit2.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit2.Mask.MaskType")));
			this.repositoryItemTextEdit2.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemTextEdit2.Mask.PlaceHolder")));
			this.repositoryItemTextEdit2.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTextEdit2.Mask.SaveLiteral")));
			this.repositoryItemTextEdit2.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTextEdit2.Mask.ShowPlaceHolders")));
			this.repositoryItemTextEdit2.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemTextEdit2.Mask.UseMaskAsDisplayFormat")));
			this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
			this.repositoryItemTextEdit2.NullText = resources.GetString("repositoryItemTextEdit2.NullText");
			// 
			// progressBarControlForming
			// 
			this.progressBarControlForming.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("progressBarControlForming.Anchor")));
			this.progressBarControlForming.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("progressBarControlForming.BackgroundImage")));
			this.progressBarControlForming.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("progressBarControlForming.Dock")));
			this.progressBarControlForming.EditValue = resources.GetObject("progressBarControlForming.EditValue");
			this.progressBarControlForming.Enabled = ((bool)(resources.GetObject("progressBarControlForming.Enabled")));
			this.progressBarControlForming.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("progressBarControlForming.ImeMode")));
			this.progressBarControlForming.Location = ((System.Drawing.Point)(resources.GetObject("progressBarControlForming.Location")));
			this.progressBarControlForming.Name = "progressBarControlForming";
			// 
			// progressBarControlForming.Properties
			// 
			this.progressBarControlForming.Properties.AccessibleDescription = resources.GetString("progressBarControlForming.Properties.AccessibleDescription");
			this.progressBarControlForming.Properties.AccessibleName = resources.GetString("progressBarControlForming.Properties.AccessibleName");
			this.progressBarControlForming.Properties.AutoHeight = ((bool)(resources.GetObject("progressBarControlForming.Properties.AutoHeight")));
			this.progressBarControlForming.Properties.NullText = resources.GetString("progressBarControlForming.Properties.NullText");
			this.progressBarControlForming.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("progressBarControlForming.RightToLeft")));
			this.progressBarControlForming.Size = ((System.Drawing.Size)(resources.GetObject("progressBarControlForming.Size")));
			this.progressBarControlForming.SuperTip = ((DevExpress.Utils.SuperToolTip)(resources.GetObject("progressBarControlForming.SuperTip")));
			this.progressBarControlForming.TabIndex = ((int)(resources.GetObject("progressBarControlForming.TabIndex")));
			this.progressBarControlForming.ToolTip = resources.GetString("progressBarControlForming.ToolTip");
			this.progressBarControlForming.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("progressBarControlForming.ToolTipIconType")));
			this.progressBarControlForming.ToolTipTitle = resources.GetString("progressBarControlForming.ToolTipTitle");
			this.progressBarControlForming.Visible = ((bool)(resources.GetObject("progressBarControlForming.Visible")));
			// 
			// gridControlEventReport
			// 
			this.gridControlEventReport.AccessibleDescription = resources.GetString("gridControlEventReport.AccessibleDescription");
			this.gridControlEventReport.AccessibleName = resources.GetString("gridControlEventReport.AccessibleName");
			this.gridControlEventReport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlEventReport.Anchor")));
			this.gridControlEventReport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlEventReport.BackgroundImage")));
			this.gridControlEventReport.DataMember = resources.GetString("gridControlEventReport.DataMember");
			this.gridControlEventReport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControlEventReport.Dock")));
			// 
			// gridControlEventReport.EmbeddedNavigator
			// 
			this.gridControlEventReport.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControlEventReport.EmbeddedNavigator.AccessibleDescription");
			this.gridControlEventReport.EmbeddedNavigator.AccessibleName = resources.GetString("gridControlEventReport.EmbeddedNavigator.AccessibleName");
			this.gridControlEventReport.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlEventReport.EmbeddedNavigator.Anchor")));
			this.gridControlEventReport.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlEventReport.EmbeddedNavigator.BackgroundImage")));
			this.gridControlEventReport.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControlEventReport.EmbeddedNavigator.Enabled")));
			this.gridControlEventReport.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlEventReport.EmbeddedNavigator.ImeMode")));
			this.gridControlEventReport.EmbeddedNavigator.Name = "";
			this.gridControlEventReport.EmbeddedNavigator.SuperTip = ((DevExpress.Utils.SuperToolTip)(resources.GetObject("gridControlEventReport.EmbeddedNavigator.SuperTip")));
			this.gridControlEventReport.EmbeddedNavigator.Text = resources.GetString("gridControlEventReport.EmbeddedNavigator.Text");
			this.gridControlEventReport.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlEventReport.EmbeddedNavigator.TextLocation")));
			this.gridControlEventReport.EmbeddedNavigator.TextStringFormat = resources.GetString("gridControlEventReport.EmbeddedNavigator.TextStringFormat");
			this.gridControlEventReport.EmbeddedNavigator.ToolTip = resources.GetString("gridControlEventReport.EmbeddedNavigator.ToolTip");
			this.gridControlEventReport.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControlEventReport.EmbeddedNavigator.ToolTipIconType")));
			this.gridControlEventReport.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlEventReport.EmbeddedNavigator.ToolTipTitle");
			this.gridControlEventReport.Enabled = ((bool)(resources.GetObject("gridControlEventReport.Enabled")));
			this.gridControlEventReport.Font = ((System.Drawing.Font)(resources.GetObject("gridControlEventReport.Font")));
			this.gridControlEventReport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlEventReport.ImeMode")));
			this.gridControlEventReport.Location = ((System.Drawing.Point)(resources.GetObject("gridControlEventReport.Location")));
			this.gridControlEventReport.MainView = this.gridViewEventReport;
			this.gridControlEventReport.Name = "gridControlEventReport";
			this.gridControlEventReport.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																							this.repositoryItemMemoEdit1,
																							this.repositoryItemTimeEdit1,
																							this.repositoryItemTextEdit1});
			this.gridControlEventReport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControlEventReport.RightToLeft")));
			this.gridControlEventReport.Size = ((System.Drawing.Size)(resources.GetObject("gridControlEventReport.Size")));
			this.gridControlEventReport.Styles.AddReplace("memo", new DevExpress.Utils.ViewStyleEx("memo", "", "", ((DevExpress.Utils.StyleOptions)((((((DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor) 
				| DevExpress.Utils.StyleOptions.UseBackColor) 
				| DevExpress.Utils.StyleOptions.UseDrawFocusRect) 
				| DevExpress.Utils.StyleOptions.UseTextOptions) 
				| DevExpress.Utils.StyleOptions.UseImage))), true, true, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Default, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlEventReport.TabIndex = ((int)(resources.GetObject("gridControlEventReport.TabIndex")));
			this.gridControlEventReport.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																								  this.gridViewEventReport});
			this.gridControlEventReport.Visible = ((bool)(resources.GetObject("gridControlEventReport.Visible")));
			this.gridControlEventReport.Click += new System.EventHandler(this.gridControlEventReport_Click);
			// 
			// gridViewEventReport
			// 
			this.gridViewEventReport.ChildGridLevelName = resources.GetString("gridViewEventReport.ChildGridLevelName");
			this.gridViewEventReport.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							  this.gridColumnData,
																							  this.gridColumnTime,
																							  this.gridColumnEventType,
																							  this.gridColumnEventSubType,
																							  this.gridColumnSource,
																							  this.gridColumnNote,
																							  this.gridColumnDescription});
			this.gridViewEventReport.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridViewEventReport.GridControl = this.gridControlEventReport;
			this.gridViewEventReport.GroupFormat = resources.GetString("gridViewEventReport.GroupFormat");
			this.gridViewEventReport.GroupPanelText = resources.GetString("gridViewEventReport.GroupPanelText");
			this.gridViewEventReport.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																								  new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridViewEventReport.Name = "gridViewEventReport";
			this.gridViewEventReport.NewItemRowText = resources.GetString("gridViewEventReport.NewItemRowText");
			this.gridViewEventReport.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridViewEventReport.OptionsView.RowAutoHeight = true;
			this.gridViewEventReport.OptionsView.ShowAutoFilterRow = true;
			this.gridViewEventReport.OptionsView.ShowFooter = true;
			this.gridViewEventReport.PreviewFieldName = resources.GetString("gridViewEventReport.PreviewFieldName");
			this.gridViewEventReport.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																									  new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnData, DevExpress.Data.ColumnSortOrder.Descending),
																									  new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnTime, DevExpress.Data.ColumnSortOrder.Descending)});
			this.gridViewEventReport.VertScrollTipFieldName = resources.GetString("gridViewEventReport.VertScrollTipFieldName");
			this.gridViewEventReport.ViewCaption = resources.GetString("gridViewEventReport.ViewCaption");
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
			// gridColumnEventType
			// 
			this.gridColumnEventType.Caption = resources.GetString("gridColumnEventType.Caption");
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
			// gridColumnEventSubType
			// 
			this.gridColumnEventSubType.Caption = resources.GetString("gridColumnEventSubType.Caption");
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
			this.gridColumnSource.Caption = resources.GetString("gridColumnSource.Caption");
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
			// repositoryItemMemoEdit1
			// 
			this.repositoryItemMemoEdit1.AccessibleDescription = resources.GetString("repositoryItemMemoEdit1.AccessibleDescription");
			this.repositoryItemMemoEdit1.AccessibleName = resources.GetString("repositoryItemMemoEdit1.AccessibleName");
			this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
			this.repositoryItemMemoEdit1.NullText = resources.GetString("repositoryItemMemoEdit1.NullText");
			// 
			// gridColumnDescription
			// 
			this.gridColumnDescription.AppearanceCell.Options.UseTextOptions = true;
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
			// repositoryItemTimeEdit1
			// 
			this.repositoryItemTimeEdit1.AccessibleDescription = resources.GetString("repositoryItemTimeEdit1.AccessibleDescription");
			this.repositoryItemTimeEdit1.AccessibleName = resources.GetString("repositoryItemTimeEdit1.AccessibleName");
			this.repositoryItemTimeEdit1.AutoHeight = ((bool)(resources.GetObject("repositoryItemTimeEdit1.AutoHeight")));
			this.repositoryItemTimeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemTimeEdit1.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
			this.repositoryItemTimeEdit1.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemTimeEdit1.Mask.AutoComplete")));
			this.repositoryItemTimeEdit1.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemTimeEdit1.Mask.BeepOnError")));
			this.repositoryItemTimeEdit1.Mask.EditMask = resources.GetString("repositoryItemTimeEdit1.Mask.EditMask");
			this.repositoryItemTimeEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTimeEdit1.Mask.IgnoreMaskBlank")));
			this.repositoryItemTimeEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTimeEdit1.Mask.MaskType")));
			this.repositoryItemTimeEdit1.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemTimeEdit1.Mask.PlaceHolder")));
			this.repositoryItemTimeEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTimeEdit1.Mask.SaveLiteral")));
			this.repositoryItemTimeEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTimeEdit1.Mask.ShowPlaceHolders")));
			this.repositoryItemTimeEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemTimeEdit1.Mask.UseMaskAsDisplayFormat")));
			this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
			this.repositoryItemTimeEdit1.NullText = resources.GetString("repositoryItemTimeEdit1.NullText");
			// 
			// labelEventPreview
			// 
			this.labelEventPreview.AccessibleDescription = resources.GetString("labelEventPreview.AccessibleDescription");
			this.labelEventPreview.AccessibleName = resources.GetString("labelEventPreview.AccessibleName");
			this.labelEventPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelEventPreview.Anchor")));
			this.labelEventPreview.AutoSize = ((bool)(resources.GetObject("labelEventPreview.AutoSize")));
			this.labelEventPreview.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.labelEventPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelEventPreview.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelEventPreview.Dock")));
			this.labelEventPreview.Enabled = ((bool)(resources.GetObject("labelEventPreview.Enabled")));
			this.labelEventPreview.Font = ((System.Drawing.Font)(resources.GetObject("labelEventPreview.Font")));
			this.labelEventPreview.Image = ((System.Drawing.Image)(resources.GetObject("labelEventPreview.Image")));
			this.labelEventPreview.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelEventPreview.ImageAlign")));
			this.labelEventPreview.ImageIndex = ((int)(resources.GetObject("labelEventPreview.ImageIndex")));
			this.labelEventPreview.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelEventPreview.ImeMode")));
			this.labelEventPreview.Location = ((System.Drawing.Point)(resources.GetObject("labelEventPreview.Location")));
			this.labelEventPreview.Name = "labelEventPreview";
			this.labelEventPreview.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelEventPreview.RightToLeft")));
			this.labelEventPreview.Size = ((System.Drawing.Size)(resources.GetObject("labelEventPreview.Size")));
			this.labelEventPreview.TabIndex = ((int)(resources.GetObject("labelEventPreview.TabIndex")));
			this.labelEventPreview.Text = resources.GetString("labelEventPreview.Text");
			this.labelEventPreview.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelEventPreview.TextAlign")));
			this.labelEventPreview.Visible = ((bool)(resources.GetObject("labelEventPreview.Visible")));
			// 
			// splitter1
			// 
			this.splitter1.AccessibleDescription = resources.GetString("splitter1.AccessibleDescription");
			this.splitter1.AccessibleName = resources.GetString("splitter1.AccessibleName");
			this.splitter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter1.Anchor")));
			this.splitter1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter1.BackgroundImage")));
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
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
			// gridControlEventReportTemplate
			// 
			this.gridControlEventReportTemplate.AccessibleDescription = resources.GetString("gridControlEventReportTemplate.AccessibleDescription");
			this.gridControlEventReportTemplate.AccessibleName = resources.GetString("gridControlEventReportTemplate.AccessibleName");
			this.gridControlEventReportTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlEventReportTemplate.Anchor")));
			this.gridControlEventReportTemplate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlEventReportTemplate.BackgroundImage")));
			this.gridControlEventReportTemplate.DataMember = resources.GetString("gridControlEventReportTemplate.DataMember");
			this.gridControlEventReportTemplate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControlEventReportTemplate.Dock")));
			// 
			// gridControlEventReportTemplate.EmbeddedNavigator
			// 
			this.gridControlEventReportTemplate.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControlEventReportTemplate.EmbeddedNavigator.AccessibleDescription");
			this.gridControlEventReportTemplate.EmbeddedNavigator.AccessibleName = resources.GetString("gridControlEventReportTemplate.EmbeddedNavigator.AccessibleName");
			this.gridControlEventReportTemplate.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlEventReportTemplate.EmbeddedNavigator.Anchor")));
			this.gridControlEventReportTemplate.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlEventReportTemplate.EmbeddedNavigator.BackgroundImage")));
			this.gridControlEventReportTemplate.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControlEventReportTemplate.EmbeddedNavigator.Enabled")));
			this.gridControlEventReportTemplate.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlEventReportTemplate.EmbeddedNavigator.ImeMode")));
			this.gridControlEventReportTemplate.EmbeddedNavigator.Name = "";
			this.gridControlEventReportTemplate.EmbeddedNavigator.SuperTip = ((DevExpress.Utils.SuperToolTip)(resources.GetObject("gridControlEventReportTemplate.EmbeddedNavigator.SuperTip")));
			this.gridControlEventReportTemplate.EmbeddedNavigator.Text = resources.GetString("gridControlEventReportTemplate.EmbeddedNavigator.Text");
			this.gridControlEventReportTemplate.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlEventReportTemplate.EmbeddedNavigator.TextLocation")));
			this.gridControlEventReportTemplate.EmbeddedNavigator.TextStringFormat = resources.GetString("gridControlEventReportTemplate.EmbeddedNavigator.TextStringFormat");
			this.gridControlEventReportTemplate.EmbeddedNavigator.ToolTip = resources.GetString("gridControlEventReportTemplate.EmbeddedNavigator.ToolTip");
			this.gridControlEventReportTemplate.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControlEventReportTemplate.EmbeddedNavigator.ToolTipIconType")));
			this.gridControlEventReportTemplate.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlEventReportTemplate.EmbeddedNavigator.ToolTipTitle");
			this.gridControlEventReportTemplate.Enabled = ((bool)(resources.GetObject("gridControlEventReportTemplate.Enabled")));
			this.gridControlEventReportTemplate.Font = ((System.Drawing.Font)(resources.GetObject("gridControlEventReportTemplate.Font")));
			this.gridControlEventReportTemplate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlEventReportTemplate.ImeMode")));
			this.gridControlEventReportTemplate.Location = ((System.Drawing.Point)(resources.GetObject("gridControlEventReportTemplate.Location")));
			this.gridControlEventReportTemplate.MainView = this.gridViewEventReportTemplate;
			this.gridControlEventReportTemplate.Name = "gridControlEventReportTemplate";
			this.gridControlEventReportTemplate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControlEventReportTemplate.RightToLeft")));
			this.gridControlEventReportTemplate.Size = ((System.Drawing.Size)(resources.GetObject("gridControlEventReportTemplate.Size")));
			this.gridControlEventReportTemplate.TabIndex = ((int)(resources.GetObject("gridControlEventReportTemplate.TabIndex")));
			this.gridControlEventReportTemplate.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																								  this.gridViewEventReportTemplate});
			this.gridControlEventReportTemplate.Visible = ((bool)(resources.GetObject("gridControlEventReportTemplate.Visible")));
			// 
			// gridViewEventReportTemplate
			// 
			this.gridViewEventReportTemplate.ChildGridLevelName = resources.GetString("gridViewEventReportTemplate.ChildGridLevelName");
			this.gridViewEventReportTemplate.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																								this.gridColumnEventReportName,
																								this.gridColumnEventReportDescription,
																								this.gridColumnEventReportDateCreation,
																								this.gridColumnEventReportOperator,
																								this.gridColumnEventReportPeriodName,
																								this.gridColumnDateFrom,
																								this.gridColumnDateTo});
			this.gridViewEventReportTemplate.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridViewEventReportTemplate.GridControl = this.gridControlEventReportTemplate;
			this.gridViewEventReportTemplate.GroupFormat = resources.GetString("gridViewEventReportTemplate.GroupFormat");
			this.gridViewEventReportTemplate.GroupPanelText = resources.GetString("gridViewEventReportTemplate.GroupPanelText");
			this.gridViewEventReportTemplate.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																									new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridViewEventReportTemplate.Name = "gridViewEventReportTemplate";
			this.gridViewEventReportTemplate.NewItemRowText = resources.GetString("gridViewEventReportTemplate.NewItemRowText");
			this.gridViewEventReportTemplate.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridViewEventReportTemplate.OptionsView.ShowAutoFilterRow = true;
			this.gridViewEventReportTemplate.PreviewFieldName = resources.GetString("gridViewEventReportTemplate.PreviewFieldName");
			this.gridViewEventReportTemplate.VertScrollTipFieldName = resources.GetString("gridViewEventReportTemplate.VertScrollTipFieldName");
			this.gridViewEventReportTemplate.ViewCaption = resources.GetString("gridViewEventReportTemplate.ViewCaption");
			// 
			// gridColumnEventReportName
			// 
			this.gridColumnEventReportName.Caption = resources.GetString("gridColumnEventReportName.Caption");
			this.gridColumnEventReportName.CustomizationCaption = resources.GetString("gridColumnEventReportName.CustomizationCaption");
			this.gridColumnEventReportName.DisplayFormat.FormatString = "d";
			this.gridColumnEventReportName.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumnEventReportName.FieldName = "Name";
			this.gridColumnEventReportName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnEventReportName.Fixed")));
			this.gridColumnEventReportName.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnEventReportName.ImageAlignment")));
			this.gridColumnEventReportName.ImageIndex = ((int)(resources.GetObject("gridColumnEventReportName.ImageIndex")));
			this.gridColumnEventReportName.Name = "gridColumnEventReportName";
			this.gridColumnEventReportName.OptionsColumn.AllowEdit = false;
			this.gridColumnEventReportName.OptionsColumn.AllowFocus = false;
			this.gridColumnEventReportName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnEventReportName.OptionsColumn.ReadOnly = true;
			this.gridColumnEventReportName.ToolTip = resources.GetString("gridColumnEventReportName.ToolTip");
			this.gridColumnEventReportName.Visible = ((bool)(resources.GetObject("gridColumnEventReportName.Visible")));
			this.gridColumnEventReportName.VisibleIndex = ((int)(resources.GetObject("gridColumnEventReportName.VisibleIndex")));
			this.gridColumnEventReportName.Width = ((int)(resources.GetObject("gridColumnEventReportName.Width")));
			// 
			// gridColumnEventReportDescription
			// 
			this.gridColumnEventReportDescription.Caption = resources.GetString("gridColumnEventReportDescription.Caption");
			this.gridColumnEventReportDescription.CustomizationCaption = resources.GetString("gridColumnEventReportDescription.CustomizationCaption");
			this.gridColumnEventReportDescription.DisplayFormat.FormatString = "T";
			this.gridColumnEventReportDescription.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumnEventReportDescription.FieldName = "GridDescription";
			this.gridColumnEventReportDescription.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnEventReportDescription.Fixed")));
			this.gridColumnEventReportDescription.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnEventReportDescription.ImageAlignment")));
			this.gridColumnEventReportDescription.ImageIndex = ((int)(resources.GetObject("gridColumnEventReportDescription.ImageIndex")));
			this.gridColumnEventReportDescription.Name = "gridColumnEventReportDescription";
			this.gridColumnEventReportDescription.OptionsColumn.AllowEdit = false;
			this.gridColumnEventReportDescription.OptionsColumn.AllowFocus = false;
			this.gridColumnEventReportDescription.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnEventReportDescription.OptionsColumn.ReadOnly = true;
			this.gridColumnEventReportDescription.ToolTip = resources.GetString("gridColumnEventReportDescription.ToolTip");
			this.gridColumnEventReportDescription.Visible = ((bool)(resources.GetObject("gridColumnEventReportDescription.Visible")));
			this.gridColumnEventReportDescription.VisibleIndex = ((int)(resources.GetObject("gridColumnEventReportDescription.VisibleIndex")));
			this.gridColumnEventReportDescription.Width = ((int)(resources.GetObject("gridColumnEventReportDescription.Width")));
			// 
			// gridColumnEventReportDateCreation
			// 
			this.gridColumnEventReportDateCreation.Caption = resources.GetString("gridColumnEventReportDateCreation.Caption");
			this.gridColumnEventReportDateCreation.CustomizationCaption = resources.GetString("gridColumnEventReportDateCreation.CustomizationCaption");
			this.gridColumnEventReportDateCreation.DisplayFormat.FormatString = "G";
			this.gridColumnEventReportDateCreation.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumnEventReportDateCreation.FieldName = "DateCreation";
			this.gridColumnEventReportDateCreation.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnEventReportDateCreation.Fixed")));
			this.gridColumnEventReportDateCreation.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnEventReportDateCreation.ImageAlignment")));
			this.gridColumnEventReportDateCreation.ImageIndex = ((int)(resources.GetObject("gridColumnEventReportDateCreation.ImageIndex")));
			this.gridColumnEventReportDateCreation.Name = "gridColumnEventReportDateCreation";
			this.gridColumnEventReportDateCreation.OptionsColumn.AllowEdit = false;
			this.gridColumnEventReportDateCreation.OptionsColumn.AllowFocus = false;
			this.gridColumnEventReportDateCreation.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnEventReportDateCreation.OptionsColumn.ReadOnly = true;
			this.gridColumnEventReportDateCreation.ToolTip = resources.GetString("gridColumnEventReportDateCreation.ToolTip");
			this.gridColumnEventReportDateCreation.Visible = ((bool)(resources.GetObject("gridColumnEventReportDateCreation.Visible")));
			this.gridColumnEventReportDateCreation.VisibleIndex = ((int)(resources.GetObject("gridColumnEventReportDateCreation.VisibleIndex")));
			this.gridColumnEventReportDateCreation.Width = ((int)(resources.GetObject("gridColumnEventReportDateCreation.Width")));
			// 
			// gridColumnEventReportOperator
			// 
			this.gridColumnEventReportOperator.Caption = resources.GetString("gridColumnEventReportOperator.Caption");
			this.gridColumnEventReportOperator.CustomizationCaption = resources.GetString("gridColumnEventReportOperator.CustomizationCaption");
			this.gridColumnEventReportOperator.FieldName = "OperatorName";
			this.gridColumnEventReportOperator.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnEventReportOperator.Fixed")));
			this.gridColumnEventReportOperator.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnEventReportOperator.ImageAlignment")));
			this.gridColumnEventReportOperator.ImageIndex = ((int)(resources.GetObject("gridColumnEventReportOperator.ImageIndex")));
			this.gridColumnEventReportOperator.Name = "gridColumnEventReportOperator";
			this.gridColumnEventReportOperator.OptionsColumn.AllowEdit = false;
			this.gridColumnEventReportOperator.OptionsColumn.AllowFocus = false;
			this.gridColumnEventReportOperator.OptionsColumn.ReadOnly = true;
			this.gridColumnEventReportOperator.ToolTip = resources.GetString("gridColumnEventReportOperator.ToolTip");
			this.gridColumnEventReportOperator.Visible = ((bool)(resources.GetObject("gridColumnEventReportOperator.Visible")));
			this.gridColumnEventReportOperator.VisibleIndex = ((int)(resources.GetObject("gridColumnEventReportOperator.VisibleIndex")));
			this.gridColumnEventReportOperator.Width = ((int)(resources.GetObject("gridColumnEventReportOperator.Width")));
			// 
			// gridColumnEventReportPeriodName
			// 
			this.gridColumnEventReportPeriodName.Caption = resources.GetString("gridColumnEventReportPeriodName.Caption");
			this.gridColumnEventReportPeriodName.CustomizationCaption = resources.GetString("gridColumnEventReportPeriodName.CustomizationCaption");
			this.gridColumnEventReportPeriodName.FieldName = "PeriodTypeName";
			this.gridColumnEventReportPeriodName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnEventReportPeriodName.Fixed")));
			this.gridColumnEventReportPeriodName.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnEventReportPeriodName.ImageAlignment")));
			this.gridColumnEventReportPeriodName.ImageIndex = ((int)(resources.GetObject("gridColumnEventReportPeriodName.ImageIndex")));
			this.gridColumnEventReportPeriodName.Name = "gridColumnEventReportPeriodName";
			this.gridColumnEventReportPeriodName.OptionsColumn.AllowEdit = false;
			this.gridColumnEventReportPeriodName.OptionsColumn.AllowFocus = false;
			this.gridColumnEventReportPeriodName.OptionsColumn.ReadOnly = true;
			this.gridColumnEventReportPeriodName.ToolTip = resources.GetString("gridColumnEventReportPeriodName.ToolTip");
			this.gridColumnEventReportPeriodName.Visible = ((bool)(resources.GetObject("gridColumnEventReportPeriodName.Visible")));
			this.gridColumnEventReportPeriodName.VisibleIndex = ((int)(resources.GetObject("gridColumnEventReportPeriodName.VisibleIndex")));
			this.gridColumnEventReportPeriodName.Width = ((int)(resources.GetObject("gridColumnEventReportPeriodName.Width")));
			// 
			// gridColumnDateFrom
			// 
			this.gridColumnDateFrom.Caption = resources.GetString("gridColumnDateFrom.Caption");
			this.gridColumnDateFrom.CustomizationCaption = resources.GetString("gridColumnDateFrom.CustomizationCaption");
			this.gridColumnDateFrom.DisplayFormat.FormatString = "G";
			this.gridColumnDateFrom.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumnDateFrom.FieldName = "DateFrom";
			this.gridColumnDateFrom.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnDateFrom.Fixed")));
			this.gridColumnDateFrom.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnDateFrom.ImageAlignment")));
			this.gridColumnDateFrom.ImageIndex = ((int)(resources.GetObject("gridColumnDateFrom.ImageIndex")));
			this.gridColumnDateFrom.Name = "gridColumnDateFrom";
			this.gridColumnDateFrom.OptionsColumn.AllowEdit = false;
			this.gridColumnDateFrom.OptionsColumn.AllowFocus = false;
			this.gridColumnDateFrom.OptionsColumn.ReadOnly = true;
			this.gridColumnDateFrom.ToolTip = resources.GetString("gridColumnDateFrom.ToolTip");
			this.gridColumnDateFrom.Visible = ((bool)(resources.GetObject("gridColumnDateFrom.Visible")));
			this.gridColumnDateFrom.VisibleIndex = ((int)(resources.GetObject("gridColumnDateFrom.VisibleIndex")));
			this.gridColumnDateFrom.Width = ((int)(resources.GetObject("gridColumnDateFrom.Width")));
			// 
			// gridColumnDateTo
			// 
			this.gridColumnDateTo.Caption = resources.GetString("gridColumnDateTo.Caption");
			this.gridColumnDateTo.CustomizationCaption = resources.GetString("gridColumnDateTo.CustomizationCaption");
			this.gridColumnDateTo.DisplayFormat.FormatString = "G";
			this.gridColumnDateTo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumnDateTo.FieldName = "DateTo";
			this.gridColumnDateTo.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnDateTo.Fixed")));
			this.gridColumnDateTo.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnDateTo.ImageAlignment")));
			this.gridColumnDateTo.ImageIndex = ((int)(resources.GetObject("gridColumnDateTo.ImageIndex")));
			this.gridColumnDateTo.Name = "gridColumnDateTo";
			this.gridColumnDateTo.OptionsColumn.AllowEdit = false;
			this.gridColumnDateTo.OptionsColumn.AllowFocus = false;
			this.gridColumnDateTo.OptionsColumn.ReadOnly = true;
			this.gridColumnDateTo.SummaryItem.DisplayFormat = resources.GetString("gridColumnDateTo.SummaryItem.DisplayFormat");
			this.gridColumnDateTo.SummaryItem.FieldName = resources.GetString("gridColumnDateTo.SummaryItem.FieldName");
			this.gridColumnDateTo.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			this.gridColumnDateTo.ToolTip = resources.GetString("gridColumnDateTo.ToolTip");
			this.gridColumnDateTo.Visible = ((bool)(resources.GetObject("gridColumnDateTo.Visible")));
			this.gridColumnDateTo.VisibleIndex = ((int)(resources.GetObject("gridColumnDateTo.VisibleIndex")));
			this.gridColumnDateTo.Width = ((int)(resources.GetObject("gridColumnDateTo.Width")));
			// 
			// timerForming
			// 
			this.timerForming.SynchronizingObject = this;
			this.timerForming.Elapsed += new System.Timers.ElapsedEventHandler(this.timerForming_Elapsed);
			// 
			// ViewControl_EventReportTemplate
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
			this.Name = "ViewControl_EventReportTemplate";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.tabPageGrid.ResumeLayout(false);
			this.tabPagePreview.ResumeLayout(false);
			this.tabControlItemList.ResumeLayout(false);
			this.tabPageEventPreview.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlReportResult_PassageCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControlForming.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlEventReport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewEventReport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlEventReportTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewEventReportTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timerForming)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		protected override void buttonRefresh_Click(object sender, System.EventArgs e)
		{
			// Reloads the Operator objects in the model before the base refresh reloads the
			// template list.
			WSContext.wsModel.LoadList(typeof (Operator));
			base.buttonRefresh_Click (sender, e);
		}

		/// <summary>
		/// Has an empty body. MakeReport calls it before it queries any data.
		/// </summary>
		private static void startForming()
		{
		}

		/// <summary>
		/// Runs on every exit from MakeReport, whether the report succeeded or failed. It marks a
		/// report as built, hides the progress bar and stops the timer.
		/// </summary>
		private static void stopForming()
		{
			reportHasBeenBuilt = true;
			currentProgressBarControlForming.Hide();
			currentTimerForming.Stop();
		}

		/// <summary>
		/// Makes one RepInfo for each distinct pair of UserName and ItemName found among the Event
		/// items. Each further match adds one to that row's count, and items that are not Event are
		/// skipped. The lookup scans the rows built so far. For example, events (A, gate1), (A,
		/// gate1), (B, gate1) give two rows, with counts 2 and 1.
		/// </summary>
		protected static ArrayList CalculateReport_PassCount(EventReportTemplate eventReportTemplate, 
			Pribeza.Quest2.CommonLibrary.Classes.DatabaseObjectList list)
		{
			ArrayList result = new ArrayList();

			foreach (Pribeza.Quest2.CommonLibrary.Classes.DatabaseObject item in list)
			{
				Pribeza.Quest2.CommonLibrary.Classes.Event e = item as Pribeza.Quest2.CommonLibrary.Classes.Event;
				if (e!=null)
				{
					RepInfo ri=null;
					bool findUser = false;
					foreach(RepInfo _ri in result)
					{
						if ((_ri.UserName == e.UserName) && (_ri.APName == e.ItemName))
						{
							_ri.UserPassageCount = _ri.UserPassageCount + 1;
							findUser = true;
							break;
						}
					}

					if (!findUser)
					{
						// A new row takes its date range from the template and resolves its user
						// by id through the model. RepUser is null if the lookup returns something
						// other than a User.
						ri = new RepInfo();
						ri.DateTimeFrom = eventReportTemplate.DateFrom;
						ri.DateTimeTill = eventReportTemplate.DateTo;
						ri.UserPassageCount = 1;
						ri.APName = e.ItemName;
						ri.RepUser = WSContext.wsModel.GetDatabaseObjectByID(typeof(Pribeza.Quest2.CommonLibrary.Classes.User), e.UserId) as Pribeza.Quest2.CommonLibrary.Classes.User;
						result.Add(ri);										
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Hides both result grids and picks one by subtype. It then queries the events matching
		/// the template's filter, shapes them for that subtype and binds them, showing only the
		/// chosen grid. On a null template or a null query result it leaves both grids hidden,
		/// shows the not-built text and stops.
		/// </summary>
		public static void MakeReport(EventReportTemplate eventReportTemplate)
		{
			currentLabel.Text = WSContext.wsResourse.Res_ReportInProgress;
			currentLabel.Refresh();
			startForming();

			GridControl currentReportControl = null;
			currentGridControl.Visible = false;
			currentGridControl_PassCount.Visible = false;
	
			if (eventReportTemplate == null)
			{
				currentLabel.Text = WSContext.wsResourse.Res_ReportNotBuild;
				stopForming();
				return;
			}

			// PassageCount uses the count grid and Normal uses the event grid.
			switch(eventReportTemplate.ReportSubType)
			{
				case BaseReportTemplate.en_ReportSubType.PassageCount:
					currentReportControl = currentGridControl_PassCount;
					break;
				case BaseReportTemplate.en_ReportSubType.Normal:
					currentReportControl = currentGridControl;
					break;
			}

			curReportType = eventReportTemplate.ReportSubType;
			// The request asks for Event objects, using the template's own filter and query
			// timeout.
			DatabaseRequest databaseRequest = new DatabaseRequest();
			databaseRequest.DestType = typeof(Pribeza.Quest2.CommonLibrary.Classes.Event);
			databaseRequest.Filter = eventReportTemplate.Filter;
			databaseRequest.QueryTimeout = eventReportTemplate.QueryTimeout;

			Cursor.Current = Cursors.WaitCursor;
			// A null return is treated as a failed query, not as an empty result.
			Pribeza.Quest2.CommonLibrary.Classes.DatabaseObjectList events = WSContext.wsModel.GetFiltredObjectList(databaseRequest);
			if (events == null)
			{
				Cursor.Current = Cursors.Default;
				currentLabel.Text = WSContext.wsResourse.Res_ReportNotBuild;
				stopForming();
				return;
			}
			// события журнала показывают имена своих объектов через модель
			foreach (Pribeza.Quest2.CommonLibrary.Classes.DatabaseObject ev in events)
				ev.Model = WSContext.wsModel;

			// Holds the raw event list, or the ArrayList of RepInfo rows for PassageCount.
			object result = events;

			if (eventReportTemplate.ReportSubType == BaseReportTemplate.en_ReportSubType.PassageCount)
			{
				result = CalculateReport_PassCount(eventReportTemplate, events);				
			}
			Cursor.Current = Cursors.Default;

			GridView view = currentReportControl.MainView as GridView;
			if (view != null)
			{
				// Clears any filter, grouping or sorting left over from the previous report, so it
				// cannot hide or reorder rows of the new data source.
				view.ClearColumnsFilter();
				view.ClearGrouping();
				view.ClearSorting();
			}

			// The label and stopForming are updated before the grid is shown again. A successful
			// build is the only path that makes a grid visible.
			currentReportControl.DataSource = result;
			currentLabel.Text = WSContext.wsResourse.Res_ReportBuild(eventReportTemplate.Name);
			stopForming();
			currentReportControl.Visible = true;
		}

		public void buttonReport_Click(object sender, System.EventArgs e)
		{
			// The result is null when no row is focused or the row is not an EventReportTemplate.
			// MakeReport handles null by reporting that no report was built.
			EventReportTemplate eventReportTemplate = WSUtils.GetCurGridObject(gridViewEventReportTemplate) as EventReportTemplate;
		
			MakeReport(eventReportTemplate);
		}


		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button == toolBarButtonReport)
			{
				this.buttonReport_Click(sender, e);
			}			
		}

		private void gridControlEventReport_VisibleChanged(object sender, System.EventArgs e)
		{
			
		}

		private void tabControlItemList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (tabControlItemList.SelectedTab == tabPageEventPreview)
			{
				// Waits 500 ms before rendering. timerForming's SynchronizingObject is this
				// control, so Elapsed is raised on the UI thread.
				timerForming.Interval = 500;
				timerForming.Start();
			}

		}

		private void gridControlEventReport_Click(object sender, System.EventArgs e)
		{
	
		}

		private void timerForming_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Stopped right away so each tab switch renders only once.
			timerForming.Stop();
			Cursor cur;
			cur = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// Detaches the component and creates an empty document, which resets the preview
			// before a grid is attached again.
			questPrintPreviewControlReport.PrintableComponentLink.Component = null;
			questPrintPreviewControlReport.PrintableComponentLink.CreateDocument();

			if (reportHasBeenBuilt)
			{
				// Any subtype other than PassageCount falls through to the event grid.
				switch(curReportType)
				{
					case BaseReportTemplate.en_ReportSubType.PassageCount:
						questPrintPreviewControlReport.PrintableComponentLink.Component = gridControlReportResult_PassageCount; break;
					// Тип отчет пока не определен
					default:
					case BaseReportTemplate.en_ReportSubType.Normal:
						questPrintPreviewControlReport.PrintableComponentLink.Component = gridControlEventReport; break;
				}

				// Renders into the preview control's own printing system, then switches that
				// system's pages to landscape.
				questPrintPreviewControlReport.PrintableComponentLink.CreateDocument(questPrintPreviewControlReport.PrintControl.PrintingSystem);
	
				questPrintPreviewControlReport.PrintControl.PrintingSystem.PageSettings.Landscape = true;

				questPrintPreviewControlReport.PrintControl.Show();
			}
			Cursor.Current = cur;
		}

		protected override void SetButtonStateBySelList(Pribeza.Quest2.CommonLibrary.Classes.DatabaseObjectList objList)
		{
			// Enabled only when exactly one template is selected. A null, empty or multi-item
			// selection disables it.
			toolBarButtonReport.Enabled = 
				(objList!=null)&&(objList.Count == 1);

			base.SetButtonStateBySelList (objList);
		}

		private void printControlEventPreview_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}

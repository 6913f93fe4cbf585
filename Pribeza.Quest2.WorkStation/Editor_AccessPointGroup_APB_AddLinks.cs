/*
 * Shows, in a multi-select grid, the access points that can still be linked to the group held by
 * the owning Editor_AccessPointGroup_APB, and closes with OK when a row is double-clicked. The
 * constructor builds the controls and the view, and stores the owning editor before UpdateFreeAP
 * runs, because the filter reads that editor's group. Selection and grouping saved when sorting
 * starts are put back when sorting ends.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation {
	
	public class Editor_AccessPointGroup_APB_AddLinks : BaseEditor {
		private System.Windows.Forms.GroupBox groupBoxFreeKey;
		private System.Windows.Forms.Panel panelFreeKey;
		private System.Windows.Forms.ToolBar toolBarFreeKey;
		private System.Windows.Forms.Label labelFreeKey;
		protected System.Windows.Forms.ToolBarButton toolBarButtonAdd;
		protected System.Windows.Forms.ToolBarButton toolBarButtonRemove;
		protected System.Windows.Forms.ToolBarButton toolBarButtonChange;
		private System.Windows.Forms.ToolBarButton toolBarButtonRefresh;
		private System.Windows.Forms.ImageList imageListToolBar;
		private Editor_AccessPointGroup_APB apbEditor;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Запомненый выбор и состав групп, используется при сортировке
		/// </summary>
		private Hashtable savedSelectionAndGroup = null;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnSupportAPB;
		public DevExpress.XtraGrid.GridControl gridControlFreeAP;
		public DevExpress.XtraGrid.Views.Grid.GridView gridViewFreeAP;
		protected View_Editor_AccessPointGroup_APB_AddLinks myView;

		public Editor_AccessPointGroup_APB_AddLinks(Editor_AccessPointGroup_APB apbEditor) {
			InitializeComponent();
			myView = new View_Editor_AccessPointGroup_APB_AddLinks(WSContext.wsModel, this);
			this.apbEditor = apbEditor;
			UpdateFreeAP();
			needDataBaseOblectCheckSelf = false;
		}

		#region Code, inserted by Designer
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Editor_AccessPointGroup_APB_AddLinks));
			this.groupBoxFreeKey = new System.Windows.Forms.GroupBox();
			this.gridControlFreeAP = new DevExpress.XtraGrid.GridControl();
			this.gridViewFreeAP = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnSupportAPB = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelFreeKey = new System.Windows.Forms.Panel();
			this.toolBarFreeKey = new System.Windows.Forms.ToolBar();
			this.toolBarButtonAdd = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonRemove = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonChange = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonRefresh = new System.Windows.Forms.ToolBarButton();
			this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
			this.labelFreeKey = new System.Windows.Forms.Label();
			this.groupBoxFreeKey.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlFreeAP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewFreeAP)).BeginInit();
			this.panelFreeKey.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = ((string)(resources.GetObject("groupBox1.AccessibleDescription")));
			this.groupBox1.AccessibleName = ((string)(resources.GetObject("groupBox1.AccessibleName")));
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleDescription = ((string)(resources.GetObject("buttonCancel.AccessibleDescription")));
			this.buttonCancel.AccessibleName = ((string)(resources.GetObject("buttonCancel.AccessibleName")));
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonCancel.Anchor")));
			this.buttonCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCancel.BackgroundImage")));
			this.buttonCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonCancel.Dock")));
			this.buttonCancel.Enabled = ((bool)(resources.GetObject("buttonCancel.Enabled")));
			this.buttonCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonCancel.FlatStyle")));
			this.buttonCancel.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Font")));
			this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
			this.buttonCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonCancel.ImageAlign")));
			this.buttonCancel.ImageIndex = ((int)(resources.GetObject("buttonCancel.ImageIndex")));
			this.buttonCancel.ImageList = this.imageListForButtons;
			this.buttonCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonCancel.ImeMode")));
			this.buttonCancel.Location = ((System.Drawing.Point)(resources.GetObject("buttonCancel.Location")));
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonCancel.RightToLeft")));
			this.buttonCancel.Size = ((System.Drawing.Size)(resources.GetObject("buttonCancel.Size")));
			this.buttonCancel.TabIndex = ((int)(resources.GetObject("buttonCancel.TabIndex")));
			this.buttonCancel.Text = resources.GetString("buttonCancel.Text");
			this.buttonCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonCancel.TextAlign")));
			this.buttonCancel.Visible = ((bool)(resources.GetObject("buttonCancel.Visible")));
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleDescription = ((string)(resources.GetObject("buttonOK.AccessibleDescription")));
			this.buttonOK.AccessibleName = ((string)(resources.GetObject("buttonOK.AccessibleName")));
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonOK.Anchor")));
			this.buttonOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonOK.BackgroundImage")));
			this.buttonOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonOK.Dock")));
			this.buttonOK.Enabled = ((bool)(resources.GetObject("buttonOK.Enabled")));
			this.buttonOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonOK.FlatStyle")));
			this.buttonOK.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Font")));
			this.buttonOK.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Image")));
			this.buttonOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonOK.ImageAlign")));
			this.buttonOK.ImageIndex = ((int)(resources.GetObject("buttonOK.ImageIndex")));
			this.buttonOK.ImageList = this.imageListForButtons;
			this.buttonOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonOK.ImeMode")));
			this.buttonOK.Location = ((System.Drawing.Point)(resources.GetObject("buttonOK.Location")));
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonOK.RightToLeft")));
			this.buttonOK.Size = ((System.Drawing.Size)(resources.GetObject("buttonOK.Size")));
			this.buttonOK.TabIndex = ((int)(resources.GetObject("buttonOK.TabIndex")));
			this.buttonOK.Text = resources.GetString("buttonOK.Text");
			this.buttonOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonOK.TextAlign")));
			this.buttonOK.Visible = ((bool)(resources.GetObject("buttonOK.Visible")));
			// 
			// groupBoxFreeKey
			// 
			this.groupBoxFreeKey.AccessibleDescription = ((string)(resources.GetObject("groupBoxFreeKey.AccessibleDescription")));
			this.groupBoxFreeKey.AccessibleName = ((string)(resources.GetObject("groupBoxFreeKey.AccessibleName")));
			this.groupBoxFreeKey.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxFreeKey.Anchor")));
			this.groupBoxFreeKey.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxFreeKey.BackgroundImage")));
			this.groupBoxFreeKey.Controls.Add(this.gridControlFreeAP);
			this.groupBoxFreeKey.Controls.Add(this.panelFreeKey);
			this.groupBoxFreeKey.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxFreeKey.Dock")));
			this.groupBoxFreeKey.Enabled = ((bool)(resources.GetObject("groupBoxFreeKey.Enabled")));
			this.groupBoxFreeKey.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxFreeKey.Font")));
			this.groupBoxFreeKey.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxFreeKey.ImeMode")));
			this.groupBoxFreeKey.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxFreeKey.Location")));
			this.groupBoxFreeKey.Name = "groupBoxFreeKey";
			this.groupBoxFreeKey.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxFreeKey.RightToLeft")));
			this.groupBoxFreeKey.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxFreeKey.Size")));
			this.groupBoxFreeKey.TabIndex = ((int)(resources.GetObject("groupBoxFreeKey.TabIndex")));
			this.groupBoxFreeKey.TabStop = false;
			this.groupBoxFreeKey.Text = resources.GetString("groupBoxFreeKey.Text");
			this.groupBoxFreeKey.Visible = ((bool)(resources.GetObject("groupBoxFreeKey.Visible")));
			// 
			// gridControlFreeAP
			// 
			this.gridControlFreeAP.AccessibleDescription = ((string)(resources.GetObject("gridControlFreeAP.AccessibleDescription")));
			this.gridControlFreeAP.AccessibleName = ((string)(resources.GetObject("gridControlFreeAP.AccessibleName")));
			this.gridControlFreeAP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlFreeAP.Anchor")));
			this.gridControlFreeAP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlFreeAP.BackgroundImage")));
			this.gridControlFreeAP.DataMember = resources.GetString("gridControlFreeAP.DataMember");
			this.gridControlFreeAP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControlFreeAP.Dock")));
			this.gridControlFreeAP.EmbeddedNavigator.AccessibleDescription = ((string)(resources.GetObject("gridControlFreeAP.EmbeddedNavigator.AccessibleDescription")));
			this.gridControlFreeAP.EmbeddedNavigator.AccessibleName = ((string)(resources.GetObject("gridControlFreeAP.EmbeddedNavigator.AccessibleName")));
			this.gridControlFreeAP.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlFreeAP.EmbeddedNavigator.Anchor")));
			this.gridControlFreeAP.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlFreeAP.EmbeddedNavigator.BackgroundImage")));
			this.gridControlFreeAP.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControlFreeAP.EmbeddedNavigator.Enabled")));
			this.gridControlFreeAP.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlFreeAP.EmbeddedNavigator.ImeMode")));
			this.gridControlFreeAP.EmbeddedNavigator.Name = "";
			this.gridControlFreeAP.EmbeddedNavigator.Text = resources.GetString("gridControlFreeAP.EmbeddedNavigator.Text");
			this.gridControlFreeAP.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlFreeAP.EmbeddedNavigator.TextLocation")));
			this.gridControlFreeAP.EmbeddedNavigator.TextStringFormat = resources.GetString("gridControlFreeAP.EmbeddedNavigator.TextStringFormat");
			this.gridControlFreeAP.EmbeddedNavigator.ToolTip = resources.GetString("gridControlFreeAP.EmbeddedNavigator.ToolTip");
			this.gridControlFreeAP.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControlFreeAP.EmbeddedNavigator.ToolTipIconType")));
			this.gridControlFreeAP.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlFreeAP.EmbeddedNavigator.ToolTipTitle");
			this.gridControlFreeAP.Enabled = ((bool)(resources.GetObject("gridControlFreeAP.Enabled")));
			this.gridControlFreeAP.Font = ((System.Drawing.Font)(resources.GetObject("gridControlFreeAP.Font")));
			this.gridControlFreeAP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlFreeAP.ImeMode")));
			this.gridControlFreeAP.Location = ((System.Drawing.Point)(resources.GetObject("gridControlFreeAP.Location")));
			this.gridControlFreeAP.MainView = this.gridViewFreeAP;
			this.gridControlFreeAP.Name = "gridControlFreeAP";
			this.gridControlFreeAP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControlFreeAP.RightToLeft")));
			this.gridControlFreeAP.Size = ((System.Drawing.Size)(resources.GetObject("gridControlFreeAP.Size")));
			this.gridControlFreeAP.TabIndex = ((int)(resources.GetObject("gridControlFreeAP.TabIndex")));
			this.gridControlFreeAP.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																											 this.gridViewFreeAP});
			this.gridControlFreeAP.Visible = ((bool)(resources.GetObject("gridControlFreeAP.Visible")));
			// 
			// gridViewFreeAP
			// 
			this.gridViewFreeAP.ChildGridLevelName = resources.GetString("gridViewFreeAP.ChildGridLevelName");
			this.gridViewFreeAP.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							 this.gridColumnName,
																							 this.gridColumnSupportAPB});
			this.gridViewFreeAP.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridViewFreeAP.GridControl = this.gridControlFreeAP;
			this.gridViewFreeAP.GroupFormat = resources.GetString("gridViewFreeAP.GroupFormat");
			this.gridViewFreeAP.GroupPanelText = resources.GetString("gridViewFreeAP.GroupPanelText");
			this.gridViewFreeAP.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																									new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridViewFreeAP.Name = "gridViewFreeAP";
			this.gridViewFreeAP.NewItemRowText = resources.GetString("gridViewFreeAP.NewItemRowText");
			this.gridViewFreeAP.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridViewFreeAP.OptionsBehavior.Editable = false;
			this.gridViewFreeAP.OptionsCustomization.AllowFilter = false;
			this.gridViewFreeAP.OptionsDetail.AllowZoomDetail = false;
			this.gridViewFreeAP.OptionsDetail.EnableMasterViewMode = false;
			this.gridViewFreeAP.OptionsDetail.ShowDetailTabs = false;
			this.gridViewFreeAP.OptionsSelection.MultiSelect = true;
			this.gridViewFreeAP.OptionsView.ShowAutoFilterRow = true;
			this.gridViewFreeAP.OptionsView.ShowDetailButtons = false;
			this.gridViewFreeAP.PreviewFieldName = resources.GetString("gridViewFreeAP.PreviewFieldName");
			this.gridViewFreeAP.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																										   new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnName, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridViewFreeAP.VertScrollTipFieldName = resources.GetString("gridViewFreeAP.VertScrollTipFieldName");
			this.gridViewFreeAP.ViewCaption = resources.GetString("gridViewFreeAP.ViewCaption");
			this.gridViewFreeAP.EndSorting += new System.EventHandler(this.gridViewFreeAP_EndSorting);
			this.gridViewFreeAP.DoubleClick += new System.EventHandler(this.gridViewFreeAP_DoubleClick);
			this.gridViewFreeAP.StartSorting += new System.EventHandler(this.gridViewFreeAP_StartSorting);
			// 
			// gridColumnName
			// 
			this.gridColumnName.Caption = resources.GetString("gridColumnName.Caption");
			this.gridColumnName.CustomizationCaption = resources.GetString("gridColumnName.CustomizationCaption");
			this.gridColumnName.FieldName = "Name";
			this.gridColumnName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnName.Fixed")));
			this.gridColumnName.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnName.ImageAlignment")));
			this.gridColumnName.ImageIndex = ((int)(resources.GetObject("gridColumnName.ImageIndex")));
			this.gridColumnName.Name = "gridColumnName";
			this.gridColumnName.OptionsColumn.AllowEdit = false;
			this.gridColumnName.OptionsColumn.AllowFocus = false;
			this.gridColumnName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
			this.gridColumnName.OptionsColumn.ReadOnly = true;
			this.gridColumnName.ToolTip = resources.GetString("gridColumnName.ToolTip");
			this.gridColumnName.Visible = ((bool)(resources.GetObject("gridColumnName.Visible")));
			this.gridColumnName.VisibleIndex = ((int)(resources.GetObject("gridColumnName.VisibleIndex")));
			this.gridColumnName.Width = ((int)(resources.GetObject("gridColumnName.Width")));
			// 
			// gridColumnSupportAPB
			// 
			this.gridColumnSupportAPB.Caption = resources.GetString("gridColumnSupportAPB.Caption");
			this.gridColumnSupportAPB.CustomizationCaption = resources.GetString("gridColumnSupportAPB.CustomizationCaption");
			this.gridColumnSupportAPB.FieldName = "GridSupportAPB";
			this.gridColumnSupportAPB.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnSupportAPB.Fixed")));
			this.gridColumnSupportAPB.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnSupportAPB.ImageAlignment")));
			this.gridColumnSupportAPB.ImageIndex = ((int)(resources.GetObject("gridColumnSupportAPB.ImageIndex")));
			this.gridColumnSupportAPB.Name = "gridColumnSupportAPB";
			this.gridColumnSupportAPB.OptionsColumn.AllowEdit = false;
			this.gridColumnSupportAPB.OptionsColumn.AllowFocus = false;
			this.gridColumnSupportAPB.OptionsColumn.ReadOnly = true;
			this.gridColumnSupportAPB.ToolTip = resources.GetString("gridColumnSupportAPB.ToolTip");
			this.gridColumnSupportAPB.Visible = ((bool)(resources.GetObject("gridColumnSupportAPB.Visible")));
			this.gridColumnSupportAPB.VisibleIndex = ((int)(resources.GetObject("gridColumnSupportAPB.VisibleIndex")));
			this.gridColumnSupportAPB.Width = ((int)(resources.GetObject("gridColumnSupportAPB.Width")));
			// 
			// panelFreeKey
			// 
			this.panelFreeKey.AccessibleDescription = ((string)(resources.GetObject("panelFreeKey.AccessibleDescription")));
			this.panelFreeKey.AccessibleName = ((string)(resources.GetObject("panelFreeKey.AccessibleName")));
			this.panelFreeKey.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelFreeKey.Anchor")));
			this.panelFreeKey.AutoScroll = ((bool)(resources.GetObject("panelFreeKey.AutoScroll")));
			this.panelFreeKey.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelFreeKey.AutoScrollMargin")));
			this.panelFreeKey.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelFreeKey.AutoScrollMinSize")));
			this.panelFreeKey.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelFreeKey.BackgroundImage")));
			this.panelFreeKey.Controls.Add(this.toolBarFreeKey);
			this.panelFreeKey.Controls.Add(this.labelFreeKey);
			this.panelFreeKey.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelFreeKey.Dock")));
			this.panelFreeKey.Enabled = ((bool)(resources.GetObject("panelFreeKey.Enabled")));
			this.panelFreeKey.Font = ((System.Drawing.Font)(resources.GetObject("panelFreeKey.Font")));
			this.panelFreeKey.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelFreeKey.ImeMode")));
			this.panelFreeKey.Location = ((System.Drawing.Point)(resources.GetObject("panelFreeKey.Location")));
			this.panelFreeKey.Name = "panelFreeKey";
			this.panelFreeKey.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelFreeKey.RightToLeft")));
			this.panelFreeKey.Size = ((System.Drawing.Size)(resources.GetObject("panelFreeKey.Size")));
			this.panelFreeKey.TabIndex = ((int)(resources.GetObject("panelFreeKey.TabIndex")));
			this.panelFreeKey.Text = resources.GetString("panelFreeKey.Text");
			this.panelFreeKey.Visible = ((bool)(resources.GetObject("panelFreeKey.Visible")));
			// 
			// toolBarFreeKey
			// 
			this.toolBarFreeKey.AccessibleDescription = ((string)(resources.GetObject("toolBarFreeKey.AccessibleDescription")));
			this.toolBarFreeKey.AccessibleName = ((string)(resources.GetObject("toolBarFreeKey.AccessibleName")));
			this.toolBarFreeKey.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("toolBarFreeKey.Anchor")));
			this.toolBarFreeKey.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("toolBarFreeKey.Appearance")));
			this.toolBarFreeKey.AutoSize = ((bool)(resources.GetObject("toolBarFreeKey.AutoSize")));
			this.toolBarFreeKey.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolBarFreeKey.BackgroundImage")));
			this.toolBarFreeKey.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							  this.toolBarButtonAdd,
																							  this.toolBarButtonRemove,
																							  this.toolBarButtonChange,
																							  this.toolBarButtonRefresh});
			this.toolBarFreeKey.ButtonSize = ((System.Drawing.Size)(resources.GetObject("toolBarFreeKey.ButtonSize")));
			this.toolBarFreeKey.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("toolBarFreeKey.Dock")));
			this.toolBarFreeKey.DropDownArrows = ((bool)(resources.GetObject("toolBarFreeKey.DropDownArrows")));
			this.toolBarFreeKey.Enabled = ((bool)(resources.GetObject("toolBarFreeKey.Enabled")));
			this.toolBarFreeKey.Font = ((System.Drawing.Font)(resources.GetObject("toolBarFreeKey.Font")));
			this.toolBarFreeKey.ImageList = this.imageListToolBar;
			this.toolBarFreeKey.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("toolBarFreeKey.ImeMode")));
			this.toolBarFreeKey.Location = ((System.Drawing.Point)(resources.GetObject("toolBarFreeKey.Location")));
			this.toolBarFreeKey.Name = "toolBarFreeKey";
			this.toolBarFreeKey.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("toolBarFreeKey.RightToLeft")));
			this.toolBarFreeKey.ShowToolTips = ((bool)(resources.GetObject("toolBarFreeKey.ShowToolTips")));
			this.toolBarFreeKey.Size = ((System.Drawing.Size)(resources.GetObject("toolBarFreeKey.Size")));
			this.toolBarFreeKey.TabIndex = ((int)(resources.GetObject("toolBarFreeKey.TabIndex")));
			this.toolBarFreeKey.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resources.GetObject("toolBarFreeKey.TextAlign")));
			this.toolBarFreeKey.Visible = ((bool)(resources.GetObject("toolBarFreeKey.Visible")));
			this.toolBarFreeKey.Wrappable = ((bool)(resources.GetObject("toolBarFreeKey.Wrappable")));
			// 
			// toolBarButtonAdd
			// 
			this.toolBarButtonAdd.Enabled = ((bool)(resources.GetObject("toolBarButtonAdd.Enabled")));
			this.toolBarButtonAdd.ImageIndex = ((int)(resources.GetObject("toolBarButtonAdd.ImageIndex")));
			this.toolBarButtonAdd.Text = resources.GetString("toolBarButtonAdd.Text");
			this.toolBarButtonAdd.ToolTipText = resources.GetString("toolBarButtonAdd.ToolTipText");
			this.toolBarButtonAdd.Visible = ((bool)(resources.GetObject("toolBarButtonAdd.Visible")));
			// 
			// toolBarButtonRemove
			// 
			this.toolBarButtonRemove.Enabled = ((bool)(resources.GetObject("toolBarButtonRemove.Enabled")));
			this.toolBarButtonRemove.ImageIndex = ((int)(resources.GetObject("toolBarButtonRemove.ImageIndex")));
			this.toolBarButtonRemove.Text = resources.GetString("toolBarButtonRemove.Text");
			this.toolBarButtonRemove.ToolTipText = resources.GetString("toolBarButtonRemove.ToolTipText");
			this.toolBarButtonRemove.Visible = ((bool)(resources.GetObject("toolBarButtonRemove.Visible")));
			// 
			// toolBarButtonChange
			// 
			this.toolBarButtonChange.Enabled = ((bool)(resources.GetObject("toolBarButtonChange.Enabled")));
			this.toolBarButtonChange.ImageIndex = ((int)(resources.GetObject("toolBarButtonChange.ImageIndex")));
			this.toolBarButtonChange.Text = resources.GetString("toolBarButtonChange.Text");
			this.toolBarButtonChange.ToolTipText = resources.GetString("toolBarButtonChange.ToolTipText");
			this.toolBarButtonChange.Visible = ((bool)(resources.GetObject("toolBarButtonChange.Visible")));
			// 
			// toolBarButtonRefresh
			// 
			this.toolBarButtonRefresh.Enabled = ((bool)(resources.GetObject("toolBarButtonRefresh.Enabled")));
			this.toolBarButtonRefresh.ImageIndex = ((int)(resources.GetObject("toolBarButtonRefresh.ImageIndex")));
			this.toolBarButtonRefresh.Text = resources.GetString("toolBarButtonRefresh.Text");
			this.toolBarButtonRefresh.ToolTipText = resources.GetString("toolBarButtonRefresh.ToolTipText");
			this.toolBarButtonRefresh.Visible = ((bool)(resources.GetObject("toolBarButtonRefresh.Visible")));
			// 
			// imageListToolBar
			// 
			this.imageListToolBar.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageListToolBar.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageListToolBar.ImageSize")));
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			this.imageListToolBar.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// labelFreeKey
			// 
			this.labelFreeKey.AccessibleDescription = ((string)(resources.GetObject("labelFreeKey.AccessibleDescription")));
			this.labelFreeKey.AccessibleName = ((string)(resources.GetObject("labelFreeKey.AccessibleName")));
			this.labelFreeKey.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelFreeKey.Anchor")));
			this.labelFreeKey.AutoSize = ((bool)(resources.GetObject("labelFreeKey.AutoSize")));
			this.labelFreeKey.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelFreeKey.Dock")));
			this.labelFreeKey.Enabled = ((bool)(resources.GetObject("labelFreeKey.Enabled")));
			this.labelFreeKey.Font = ((System.Drawing.Font)(resources.GetObject("labelFreeKey.Font")));
			this.labelFreeKey.Image = ((System.Drawing.Image)(resources.GetObject("labelFreeKey.Image")));
			this.labelFreeKey.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelFreeKey.ImageAlign")));
			this.labelFreeKey.ImageIndex = ((int)(resources.GetObject("labelFreeKey.ImageIndex")));
			this.labelFreeKey.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelFreeKey.ImeMode")));
			this.labelFreeKey.Location = ((System.Drawing.Point)(resources.GetObject("labelFreeKey.Location")));
			this.labelFreeKey.Name = "labelFreeKey";
			this.labelFreeKey.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelFreeKey.RightToLeft")));
			this.labelFreeKey.Size = ((System.Drawing.Size)(resources.GetObject("labelFreeKey.Size")));
			this.labelFreeKey.TabIndex = ((int)(resources.GetObject("labelFreeKey.TabIndex")));
			this.labelFreeKey.Text = resources.GetString("labelFreeKey.Text");
			this.labelFreeKey.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelFreeKey.TextAlign")));
			this.labelFreeKey.Visible = ((bool)(resources.GetObject("labelFreeKey.Visible")));
			// 
			// Editor_AccessPointGroup_APB_AddLinks
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.groupBoxFreeKey);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "Editor_AccessPointGroup_APB_AddLinks";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxFreeKey, 0);
			this.groupBoxFreeKey.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlFreeAP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewFreeAP)).EndInit();
			this.panelFreeKey.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
 
		/// <summary>
		/// Loading an object only moves focus to the grid. The rows themselves come from
		/// UpdateFreeAP.
		/// </summary>
		protected override void DataToEditor(DatabaseObject dbObj) {
			gridControlFreeAP.Focus();
		}

		#region Overrides not generated by CodeSmith
		/// <summary>
		/// Выбор вида( GetCurrentView )
		/// </summary>
		protected override View GetCurrentView() {
			// Returns the single view created in the constructor over the shared workstation
			// model.
			return myView;
		}
		#endregion		


		/// <summary>
		/// Метод обновляет список свободных точек доступа
		/// </summary>
		public void UpdateFreeAP() {
			// Обновляем объект по данным БД
			DatabaseObjectList apbList =
				WSContext.wsModel.GetDatabaseObjectList(typeof(AccessPointBase));

			DatabaseObjectList freeApbList = new DatabaseObjectList(typeof(AccessPointBase));
			// A null list from the model leaves freeApbList empty, so the grid shows no rows
			// instead of failing.
			if(apbList != null) {
				// A point qualifies when it has no group, or belongs to the edited group by Id,
				// and the edited group does not already contain it by Id. For example, a point
				// whose group Id matches the edited group but which is already in the group is
				// skipped.
				foreach(AccessPointBase apb in apbList) {
					// Свободные - или не привязанные к группам вообще, или к редактируемой
					// и не входящие в групповой объект
					if(apb.AccessPointGroup_APB == null || apb.AccessPointGroup_APB.Id == apbEditor.editAccessPointGroup_APB.Id)
						if(!apbEditor.editAccessPointGroup_APB.ContainsEntityById(apb.Id)) {
							freeApbList.Add(apb.Clone());
						}
				}
			}

			// запомним позицию строки грида
			int rowHandle = gridViewFreeAP.FocusedRowHandle;
			// запрос для перерисовки
			gridControlFreeAP.DataSource = freeApbList;
			// восстановим позицию строки грида
			gridViewFreeAP.FocusedRowHandle = rowHandle;
		}


		#region DevExpress Grid Event handlers

		private void gridViewFreeAP_StartSorting(object sender, System.EventArgs e) {
			GridView view = sender as GridView;
			// сохраняем выбор и группировку в локальной переменной 
			savedSelectionAndGroup = WSUtils.SaveGridSelectionAndGroup(view);
		}

		/// <summary>
		/// Restoring runs only if StartSorting stored something, so an EndSorting without a prior
		/// save does nothing.
		/// </summary>
		private void gridViewFreeAP_EndSorting(object sender, System.EventArgs e) {
			GridView view = sender as GridView;
			// востанавливаем выбор и группировку из локальной переменной 
			if(savedSelectionAndGroup != null) {
				WSUtils.RestoreGridSelectionAndGroup(view, savedSelectionAndGroup);
			}
		}

		/// <summary>
		/// Setting DialogResult closes a modal form with OK, the same result as pressing the OK
		/// button.
		/// </summary>
		private void gridViewFreeAP_DoubleClick(object sender, System.EventArgs e) {
			DialogResult = DialogResult.OK;
		}

		#endregion		
	}
}

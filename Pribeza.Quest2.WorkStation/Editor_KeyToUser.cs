/*
 * Shows, in a dialog, the keys that can still be given to the user held by the parent Editor_User.
 * UpdateFreeKeys builds that list from the model's Key list and binds it to the grid; it runs on
 * construction and again after the Refresh button reloads the model. Sorting saves the grid's
 * selection and grouping before the sort and restores them after it. Double-clicking a row sets
 * the OK result, and closing the form disposes the view built in the constructor.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

using DevExpress.XtraGrid.Columns;

namespace Pribeza.Quest2.WorkStation
{
	public class Editor_KeyToUser : BaseEditor
	{
		private System.Windows.Forms.GroupBox groupBoxFreeKey;
		public DevExpress.XtraGrid.GridControl gridControlFreeKeys;
		private System.Windows.Forms.Panel panelFreeKey;
		private System.Windows.Forms.ToolBar toolBarFreeKey;
		private System.Windows.Forms.Label labelFreeKey;
		public DevExpress.XtraGrid.Views.Grid.GridView gridViewFreeKeys;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnKeyCode;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnMyKeyTypeName;
		protected System.Windows.Forms.ToolBarButton toolBarButtonAdd;
		protected System.Windows.Forms.ToolBarButton toolBarButtonRemove;
		protected System.Windows.Forms.ToolBarButton toolBarButtonChange;
		private System.Windows.Forms.ToolBarButton toolBarButtonRefresh;
		private System.Windows.Forms.ImageList imageListToolBar;

		private Editor_User userEditor;
		protected View_Editor_KeyToUser myView;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Filled by StartSorting and read by EndSorting; it stays null until the first sort
		/// begins.
		/// </summary>
		private Hashtable savedSelectionAndGroup = null;

		public Editor_KeyToUser(Editor_User userEditor)
		{
			// Must run before UpdateFreeKeys, which reads and rebinds gridViewFreeKeys.
			InitializeComponent();

			myView = new View_Editor_KeyToUser(WSContext.wsModel, this);

			// Has to be set before UpdateFreeKeys, which reads userEditor.editUser.
			this.userEditor = userEditor;
			UpdateFreeKeys();

			this.needDataBaseOblectCheckSelf = false;
		}

		public void ClearDelegates()
		{
			myView.ClearDelegates();
		}

		/// <summary>
		/// обязательно должен быть overrided
		/// </summary>
		protected override View GetCurrentView()
		{ 
			return myView; 
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Editor_KeyToUser));
			this.groupBoxFreeKey = new System.Windows.Forms.GroupBox();
			this.gridControlFreeKeys = new DevExpress.XtraGrid.GridControl();
			this.gridViewFreeKeys = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnKeyCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnMyKeyTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelFreeKey = new System.Windows.Forms.Panel();
			this.toolBarFreeKey = new System.Windows.Forms.ToolBar();
			this.toolBarButtonAdd = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonRemove = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonChange = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonRefresh = new System.Windows.Forms.ToolBarButton();
			this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
			this.labelFreeKey = new System.Windows.Forms.Label();
			this.groupBoxFreeKey.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlFreeKeys)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewFreeKeys)).BeginInit();
			this.panelFreeKey.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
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
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleDescription = resources.GetString("buttonCancel.AccessibleDescription");
			this.buttonCancel.AccessibleName = resources.GetString("buttonCancel.AccessibleName");
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonCancel.Anchor")));
			this.buttonCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCancel.BackgroundImage")));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonCancel.Dock")));
			this.buttonCancel.Enabled = ((bool)(resources.GetObject("buttonCancel.Enabled")));
			this.buttonCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonCancel.FlatStyle")));
			this.buttonCancel.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Font")));
			this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
			this.buttonCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonCancel.ImageAlign")));
			this.buttonCancel.ImageIndex = ((int)(resources.GetObject("buttonCancel.ImageIndex")));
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
			this.buttonOK.AccessibleDescription = resources.GetString("buttonOK.AccessibleDescription");
			this.buttonOK.AccessibleName = resources.GetString("buttonOK.AccessibleName");
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonOK.Anchor")));
			this.buttonOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonOK.BackgroundImage")));
			this.buttonOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonOK.Dock")));
			this.buttonOK.Enabled = ((bool)(resources.GetObject("buttonOK.Enabled")));
			this.buttonOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonOK.FlatStyle")));
			this.buttonOK.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Font")));
			this.buttonOK.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Image")));
			this.buttonOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonOK.ImageAlign")));
			this.buttonOK.ImageIndex = ((int)(resources.GetObject("buttonOK.ImageIndex")));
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
			this.groupBoxFreeKey.AccessibleDescription = resources.GetString("groupBoxFreeKey.AccessibleDescription");
			this.groupBoxFreeKey.AccessibleName = resources.GetString("groupBoxFreeKey.AccessibleName");
			this.groupBoxFreeKey.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxFreeKey.Anchor")));
			this.groupBoxFreeKey.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxFreeKey.BackgroundImage")));
			this.groupBoxFreeKey.Controls.Add(this.gridControlFreeKeys);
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
			// gridControlFreeKeys
			// 
			this.gridControlFreeKeys.AccessibleDescription = resources.GetString("gridControlFreeKeys.AccessibleDescription");
			this.gridControlFreeKeys.AccessibleName = resources.GetString("gridControlFreeKeys.AccessibleName");
			this.gridControlFreeKeys.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlFreeKeys.Anchor")));
			this.gridControlFreeKeys.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlFreeKeys.BackgroundImage")));
			this.gridControlFreeKeys.DataMember = resources.GetString("gridControlFreeKeys.DataMember");
			this.gridControlFreeKeys.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControlFreeKeys.Dock")));
			this.gridControlFreeKeys.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControlFreeKeys.EmbeddedNavigator.AccessibleDescription");
			this.gridControlFreeKeys.EmbeddedNavigator.AccessibleName = resources.GetString("gridControlFreeKeys.EmbeddedNavigator.AccessibleName");
			this.gridControlFreeKeys.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlFreeKeys.EmbeddedNavigator.Anchor")));
			this.gridControlFreeKeys.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlFreeKeys.EmbeddedNavigator.BackgroundImage")));
			this.gridControlFreeKeys.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControlFreeKeys.EmbeddedNavigator.Enabled")));
			this.gridControlFreeKeys.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlFreeKeys.EmbeddedNavigator.ImeMode")));
			this.gridControlFreeKeys.EmbeddedNavigator.Name = "";
			this.gridControlFreeKeys.EmbeddedNavigator.Text = resources.GetString("gridControlFreeKeys.EmbeddedNavigator.Text");
			this.gridControlFreeKeys.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlFreeKeys.EmbeddedNavigator.TextLocation")));
			this.gridControlFreeKeys.EmbeddedNavigator.TextStringFormat = resources.GetString("gridControlFreeKeys.EmbeddedNavigator.TextStringFormat");
			this.gridControlFreeKeys.EmbeddedNavigator.ToolTip = resources.GetString("gridControlFreeKeys.EmbeddedNavigator.ToolTip");
			this.gridControlFreeKeys.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControlFreeKeys.EmbeddedNavigator.ToolTipIconType")));
			this.gridControlFreeKeys.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlFreeKeys.EmbeddedNavigator.ToolTipTitle");
			this.gridControlFreeKeys.Enabled = ((bool)(resources.GetObject("gridControlFreeKeys.Enabled")));
			this.gridControlFreeKeys.Font = ((System.Drawing.Font)(resources.GetObject("gridControlFreeKeys.Font")));
			this.gridControlFreeKeys.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlFreeKeys.ImeMode")));
			this.gridControlFreeKeys.Location = ((System.Drawing.Point)(resources.GetObject("gridControlFreeKeys.Location")));
			this.gridControlFreeKeys.MainView = this.gridViewFreeKeys;
			this.gridControlFreeKeys.Name = "gridControlFreeKeys";
			this.gridControlFreeKeys.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControlFreeKeys.RightToLeft")));
			this.gridControlFreeKeys.Size = ((System.Drawing.Size)(resources.GetObject("gridControlFreeKeys.Size")));
			this.gridControlFreeKeys.TabIndex = ((int)(resources.GetObject("gridControlFreeKeys.TabIndex")));
		
			// 
			// gridControlFreeKeys.ViewCollection
			// 
			this.gridControlFreeKeys.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																													   this.gridViewFreeKeys});
			this.gridControlFreeKeys.Visible = ((bool)(resources.GetObject("gridControlFreeKeys.Visible")));
			// 
			// gridViewFreeKeys
			// 
			this.gridViewFreeKeys.ChildGridLevelName = resources.GetString("gridViewFreeKeys.ChildGridLevelName");
			this.gridViewFreeKeys.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																									this.gridColumnKeyCode,
																									this.gridColumnMyKeyTypeName});
			this.gridViewFreeKeys.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridViewFreeKeys.GridControl = this.gridControlFreeKeys;
			this.gridViewFreeKeys.GroupFormat = resources.GetString("gridViewFreeKeys.GroupFormat");
			this.gridViewFreeKeys.GroupPanelText = resources.GetString("gridViewFreeKeys.GroupPanelText");
		
			// 
			// gridViewFreeKeys.GroupSummary
			// 
			this.gridViewFreeKeys.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																									  new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridViewFreeKeys.Name = "gridViewFreeKeys";
			this.gridViewFreeKeys.NewItemRowText = resources.GetString("gridViewFreeKeys.NewItemRowText");
			this.gridViewFreeKeys.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridViewFreeKeys.OptionsBehavior.Editable = false;
			this.gridViewFreeKeys.OptionsCustomization.AllowFilter = false;
			this.gridViewFreeKeys.OptionsSelection.MultiSelect = true;
			this.gridViewFreeKeys.OptionsView.ShowAutoFilterRow = true;
			this.gridViewFreeKeys.PreviewFieldName = resources.GetString("gridViewFreeKeys.PreviewFieldName");
		
			// 
			// gridViewFreeKeys.SortInfo
			// 
			this.gridViewFreeKeys.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																											 new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnKeyCode, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridViewFreeKeys.VertScrollTipFieldName = resources.GetString("gridViewFreeKeys.VertScrollTipFieldName");
			this.gridViewFreeKeys.ViewCaption = resources.GetString("gridViewFreeKeys.ViewCaption");
			this.gridViewFreeKeys.EndSorting += new System.EventHandler(this.gridViewFreeKeys_EndSorting);
			this.gridViewFreeKeys.DoubleClick += new System.EventHandler(this.gridViewFreeKeys_DoubleClick);
			this.gridViewFreeKeys.StartSorting += new System.EventHandler(this.gridViewFreeKeys_StartSorting);
			// 
			// gridColumnKeyCode
			// 
			this.gridColumnKeyCode.Caption = resources.GetString("gridColumnKeyCode.Caption");
			this.gridColumnKeyCode.CustomizationCaption = resources.GetString("gridColumnKeyCode.CustomizationCaption");
			this.gridColumnKeyCode.FieldName = "KeyCode";
			this.gridColumnKeyCode.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnKeyCode.Fixed")));
			this.gridColumnKeyCode.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnKeyCode.ImageAlignment")));
			this.gridColumnKeyCode.ImageIndex = ((int)(resources.GetObject("gridColumnKeyCode.ImageIndex")));
			this.gridColumnKeyCode.Name = "gridColumnKeyCode";
			this.gridColumnKeyCode.OptionsColumn.AllowEdit = false;
			this.gridColumnKeyCode.OptionsColumn.AllowFocus = false;
			this.gridColumnKeyCode.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
			this.gridColumnKeyCode.OptionsColumn.ReadOnly = true;
			this.gridColumnKeyCode.ToolTip = resources.GetString("gridColumnKeyCode.ToolTip");
			this.gridColumnKeyCode.Visible = ((bool)(resources.GetObject("gridColumnKeyCode.Visible")));
			this.gridColumnKeyCode.VisibleIndex = ((int)(resources.GetObject("gridColumnKeyCode.VisibleIndex")));
			this.gridColumnKeyCode.Width = ((int)(resources.GetObject("gridColumnKeyCode.Width")));
			// 
			// gridColumnMyKeyTypeName
			// 
			this.gridColumnMyKeyTypeName.Caption = resources.GetString("gridColumnMyKeyTypeName.Caption");
			this.gridColumnMyKeyTypeName.CustomizationCaption = resources.GetString("gridColumnMyKeyTypeName.CustomizationCaption");
			this.gridColumnMyKeyTypeName.FieldName = "MyKeyTypeName";
			this.gridColumnMyKeyTypeName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnMyKeyTypeName.Fixed")));
			this.gridColumnMyKeyTypeName.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnMyKeyTypeName.ImageAlignment")));
			this.gridColumnMyKeyTypeName.ImageIndex = ((int)(resources.GetObject("gridColumnMyKeyTypeName.ImageIndex")));
			this.gridColumnMyKeyTypeName.Name = "gridColumnMyKeyTypeName";
			this.gridColumnMyKeyTypeName.OptionsColumn.AllowEdit = false;
			this.gridColumnMyKeyTypeName.OptionsColumn.AllowFocus = false;
			this.gridColumnMyKeyTypeName.OptionsColumn.ReadOnly = true;
			this.gridColumnMyKeyTypeName.ToolTip = resources.GetString("gridColumnMyKeyTypeName.ToolTip");
			this.gridColumnMyKeyTypeName.Visible = ((bool)(resources.GetObject("gridColumnMyKeyTypeName.Visible")));
			this.gridColumnMyKeyTypeName.VisibleIndex = ((int)(resources.GetObject("gridColumnMyKeyTypeName.VisibleIndex")));
			this.gridColumnMyKeyTypeName.Width = ((int)(resources.GetObject("gridColumnMyKeyTypeName.Width")));
			// 
			// panelFreeKey
			// 
			this.panelFreeKey.AccessibleDescription = resources.GetString("panelFreeKey.AccessibleDescription");
			this.panelFreeKey.AccessibleName = resources.GetString("panelFreeKey.AccessibleName");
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
			this.toolBarFreeKey.AccessibleDescription = resources.GetString("toolBarFreeKey.AccessibleDescription");
			this.toolBarFreeKey.AccessibleName = resources.GetString("toolBarFreeKey.AccessibleName");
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
			this.toolBarFreeKey.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarFreeKey_ButtonClick);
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
			this.labelFreeKey.AccessibleDescription = resources.GetString("labelFreeKey.AccessibleDescription");
			this.labelFreeKey.AccessibleName = resources.GetString("labelFreeKey.AccessibleName");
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
			// Editor_KeyToUser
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
			this.Name = "Editor_KeyToUser";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Editor_KeyToUser_Closing);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxFreeKey, 0);
			this.groupBoxFreeKey.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlFreeKeys)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewFreeKeys)).EndInit();
			this.panelFreeKey.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void DataToEditor(DatabaseObject dbObj)
		{
			this.gridControlFreeKeys.Focus();

		}

		/// <summary>
		/// Обновляет Grid свободными ключами
		/// </summary>
		public void UpdateFreeKeys()
		{
			DatabaseObjectList listOfFreeKeys = WSContext.wsModel.GetDatabaseObjectList(typeof(Key));
			DatabaseObjectList showListOfFreeKeys = new DatabaseObjectList(typeof(Key));

			// убрать ключи уже находящиеся в списке ключей пользователя
			if (listOfFreeKeys != null)
			{
				foreach (Key key in listOfFreeKeys)
				{
					// A key qualifies if it has no owner (UserID -1) or already belongs to this
					// user. For a user with Id 7, keys with UserID -1 or 7 pass, and a key with
					// UserID 3 is skipped.
					if (key.UserID == -1 || key.UserID == userEditor.editUser.Id)
					{
						// Keys already in the user's KeyGroup are left out, so the grid never
						// repeats them.
						if (!userEditor.editUser.KeyGroup.ContainsEntityById(key.Id))
						{
							showListOfFreeKeys.Add(key.Clone());
						}
					}
				}
			}

			// The focused row handle is kept across the rebind so focus stays at the same row
			// position when the list is rebuilt.
			int focusedRowHandle = gridViewFreeKeys.FocusedRowHandle;
			this.gridControlFreeKeys.DataSource = showListOfFreeKeys;
			gridViewFreeKeys.FocusedRowHandle = focusedRowHandle;
		}

		private void toolBarFreeKey_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Only the Refresh button is handled here; the model is asked to load the Key list
			// again before the filter reruns.
			if (e.Button == this.toolBarButtonRefresh)
			{
				WSContext.wsModel.LoadList(typeof(Key));
				UpdateFreeKeys();
			}
		}

		private void gridViewFreeKeys_StartSorting(object sender, System.EventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView grid = sender as DevExpress.XtraGrid.Views.Grid.GridView; 
			savedSelectionAndGroup = WSUtils.SaveGridSelectionAndGroup(grid);
		}

		private void gridViewFreeKeys_EndSorting(object sender, System.EventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView grid = sender as DevExpress.XtraGrid.Views.Grid.GridView; 
			// Guards against an EndSorting with no saved state.
			if (savedSelectionAndGroup != null)
			{
				WSUtils.RestoreGridSelectionAndGroup(grid, savedSelectionAndGroup);
			}		
		}

		private void gridViewFreeKeys_DoubleClick(object sender, System.EventArgs e)
		{
			// If the form was opened with ShowDialog, this closes it with OK.
			this.DialogResult = DialogResult.OK;
		}

		private void Editor_KeyToUser_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.myView.Dispose();
		}
	}
}

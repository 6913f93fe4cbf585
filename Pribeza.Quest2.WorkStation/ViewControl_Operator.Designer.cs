// Description: ViewControl_Operator

namespace Pribeza.Quest2.WorkStation
{
	partial class ViewControl_Operator : BaseControl_ItemsList
	{
		private DevExpress.XtraGrid.GridControl gridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnLogin;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnRoleName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnMyUserName;
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ViewControl_Operator));
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnLogin = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnRoleName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnMyUserName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tabPageGrid.SuspendLayout();
			this.tabPagePreview.SuspendLayout();
			this.tabControlItemList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTaslConfigCaption
			// 
			this.labelTaslConfigCaption.Name = "labelTaslConfigCaption";
			// 
			// tabPageGrid
			// 
			this.tabPageGrid.Controls.Add(this.gridControl);
			this.tabPageGrid.Name = "tabPageGrid";
			this.tabPageGrid.Controls.SetChildIndex(this.gridControl, 0);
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
			this.toolBar.Name = "toolBar";
			// 
			// questPrintPreviewControl
			// 
			this.questPrintPreviewControl.Name = "questPrintPreviewControl";
			// 
			// gridControl
			// 
			this.gridControl.AccessibleDescription = resources.GetString("gridControl.AccessibleDescription");
			this.gridControl.AccessibleName = resources.GetString("gridControl.AccessibleName");
			this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl.Anchor")));
			this.gridControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl.BackgroundImage")));
			this.gridControl.DataMember = resources.GetString("gridControl.DataMember");
			this.gridControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControl.Dock")));
			// 
			// gridControl.EmbeddedNavigator
			// 
			this.gridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl.EmbeddedNavigator.AccessibleDescription");
			this.gridControl.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl.EmbeddedNavigator.AccessibleName");
			this.gridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl.EmbeddedNavigator.Anchor")));
			this.gridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl.EmbeddedNavigator.BackgroundImage")));
			this.gridControl.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControl.EmbeddedNavigator.Enabled")));
			this.gridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl.EmbeddedNavigator.ImeMode")));
			this.gridControl.EmbeddedNavigator.Name = "";
			this.gridControl.EmbeddedNavigator.Text = resources.GetString("gridControl.EmbeddedNavigator.Text");
			this.gridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl.EmbeddedNavigator.TextLocation")));
			this.gridControl.EmbeddedNavigator.TextStringFormat = resources.GetString("gridControl.EmbeddedNavigator.TextStringFormat");
			this.gridControl.EmbeddedNavigator.ToolTip = resources.GetString("gridControl.EmbeddedNavigator.ToolTip");
			this.gridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl.EmbeddedNavigator.ToolTipIconType")));
			this.gridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl.EmbeddedNavigator.ToolTipTitle");
			this.gridControl.Enabled = ((bool)(resources.GetObject("gridControl.Enabled")));
			this.gridControl.Font = ((System.Drawing.Font)(resources.GetObject("gridControl.Font")));
			this.gridControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl.ImeMode")));
			this.gridControl.Location = ((System.Drawing.Point)(resources.GetObject("gridControl.Location")));
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = "gridControl";
			this.gridControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControl.RightToLeft")));
			this.gridControl.Size = ((System.Drawing.Size)(resources.GetObject("gridControl.Size")));
			this.gridControl.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl.TabIndex = ((int)(resources.GetObject("gridControl.TabIndex")));
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gridView});
			this.gridControl.Visible = ((bool)(resources.GetObject("gridControl.Visible")));
			// 
			// gridView
			// 
			this.gridView.ChildGridLevelName = resources.GetString("gridView.ChildGridLevelName");
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.gridColumnLogin,
				this.gridColumnRoleName,
				this.gridColumnMyUserName});
			this.gridView.GridControl = this.gridControl;
			this.gridView.GroupFormat = resources.GetString("gridView.GroupFormat");
			this.gridView.GroupPanelText = resources.GetString("gridView.GroupPanelText");
			this.gridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", ((DevExpress.XtraGrid.Columns.GridColumn)(null)), "(Кол-во: {0})")});
			this.gridView.Name = "gridView";
			this.gridView.NewItemRowText = resources.GetString("gridView.NewItemRowText");
			this.gridView.OptionsView.ShowAutoFilterRow = true;
			this.gridView.PreviewFieldName = resources.GetString("gridView.PreviewFieldName");
			this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
				new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnLogin, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridView.VertScrollTipFieldName = resources.GetString("gridView.VertScrollTipFieldName");
			this.gridView.ViewCaption = resources.GetString("gridView.ViewCaption");
			// 
			// gridColumnLogin
			// 
			this.gridColumnLogin.Caption = resources.GetString("gridColumnLogin.Caption");
			this.gridColumnLogin.CustomizationCaption = resources.GetString("gridColumnLogin.CustomizationCaption");
			this.gridColumnLogin.FieldName = "Login";
			this.gridColumnLogin.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnLogin.Fixed")));
			this.gridColumnLogin.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnLogin.ImageAlignment")));
			this.gridColumnLogin.ImageIndex = ((int)(resources.GetObject("gridColumnLogin.ImageIndex")));
			this.gridColumnLogin.Name = "gridColumnLogin";
			this.gridColumnLogin.OptionsColumn.AllowEdit = false;
			this.gridColumnLogin.OptionsColumn.AllowFocus = false;
			this.gridColumnLogin.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnLogin.OptionsColumn.ReadOnly = true;
			this.gridColumnLogin.ToolTip = resources.GetString("gridColumnLogin.ToolTip");
			this.gridColumnLogin.Visible = ((bool)(resources.GetObject("gridColumnLogin.Visible")));
			this.gridColumnLogin.VisibleIndex = ((int)(resources.GetObject("gridColumnLogin.VisibleIndex")));
			this.gridColumnLogin.Width = ((int)(resources.GetObject("gridColumnLogin.Width")));
			// 
			// gridColumnRoleName
			// 
			this.gridColumnRoleName.Caption = resources.GetString("gridColumnRoleName.Caption");
			this.gridColumnRoleName.CustomizationCaption = resources.GetString("gridColumnRoleName.CustomizationCaption");
			this.gridColumnRoleName.FieldName = "RoleName";
			this.gridColumnRoleName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnRoleName.Fixed")));
			this.gridColumnRoleName.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnRoleName.ImageAlignment")));
			this.gridColumnRoleName.ImageIndex = ((int)(resources.GetObject("gridColumnRoleName.ImageIndex")));
			this.gridColumnRoleName.Name = "gridColumnRoleName";
			this.gridColumnRoleName.OptionsColumn.AllowEdit = false;
			this.gridColumnRoleName.OptionsColumn.AllowFocus = false;
			this.gridColumnRoleName.OptionsColumn.ReadOnly = true;
			this.gridColumnRoleName.ToolTip = resources.GetString("gridColumnRoleName.ToolTip");
			this.gridColumnRoleName.Visible = ((bool)(resources.GetObject("gridColumnRoleName.Visible")));
			this.gridColumnRoleName.VisibleIndex = ((int)(resources.GetObject("gridColumnRoleName.VisibleIndex")));
			this.gridColumnRoleName.Width = ((int)(resources.GetObject("gridColumnRoleName.Width")));
			// 
			// gridColumnMyUserName
			// 
			this.gridColumnMyUserName.Caption = resources.GetString("gridColumnMyUserName.Caption");
			this.gridColumnMyUserName.CustomizationCaption = resources.GetString("gridColumnMyUserName.CustomizationCaption");
			this.gridColumnMyUserName.FieldName = "MyUserName";
			this.gridColumnMyUserName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnMyUserName.Fixed")));
			this.gridColumnMyUserName.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnMyUserName.ImageAlignment")));
			this.gridColumnMyUserName.ImageIndex = ((int)(resources.GetObject("gridColumnMyUserName.ImageIndex")));
			this.gridColumnMyUserName.Name = "gridColumnMyUserName";
			this.gridColumnMyUserName.OptionsColumn.AllowEdit = false;
			this.gridColumnMyUserName.OptionsColumn.AllowFocus = false;
			this.gridColumnMyUserName.OptionsColumn.ReadOnly = true;
			this.gridColumnMyUserName.SummaryItem.DisplayFormat = resources.GetString("gridColumnMyUserName.SummaryItem.DisplayFormat");
			this.gridColumnMyUserName.SummaryItem.FieldName = resources.GetString("gridColumnMyUserName.SummaryItem.FieldName");
			this.gridColumnMyUserName.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			this.gridColumnMyUserName.ToolTip = resources.GetString("gridColumnMyUserName.ToolTip");
			this.gridColumnMyUserName.Visible = ((bool)(resources.GetObject("gridColumnMyUserName.Visible")));
			this.gridColumnMyUserName.VisibleIndex = ((int)(resources.GetObject("gridColumnMyUserName.VisibleIndex")));
			this.gridColumnMyUserName.Width = ((int)(resources.GetObject("gridColumnMyUserName.Width")));
			// 
			// ViewControl_Operator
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
			this.Name = "ViewControl_Operator";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.tabPageGrid.ResumeLayout(false);
			this.tabPagePreview.ResumeLayout(false);
			this.tabControlItemList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			this.ResumeLayout(false);
		}
	}
}

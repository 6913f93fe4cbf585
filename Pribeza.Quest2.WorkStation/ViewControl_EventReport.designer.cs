namespace Pribeza.Quest2.WorkStation
{
    partial class ViewControl_EventReport
    {
        public DevExpress.XtraGrid.GridControl gridControlEventReport;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEventReportName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEventReportDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEventReportDateCreation;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEventReportOperator;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEventReportPeriodName;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEventReport;
        private System.Windows.Forms.ToolBarButton toolBarButtonReportTemplate;

        #region Component Designer generated code
        /// <summary>
        /// Требуемый метод для поддержки конструктора. Содержимое этого метода с помощью
        /// редактора кода не следует изменять.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ViewControl_EventReport));
            this.gridControlEventReport = new DevExpress.XtraGrid.GridControl();
            this.gridViewEventReport = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnEventReportName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEventReportDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEventReportDateCreation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEventReportOperator = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEventReportPeriodName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolBarButtonReportTemplate = new System.Windows.Forms.ToolBarButton();
            this.tabPageGrid.SuspendLayout();
            this.tabPagePreview.SuspendLayout();
            this.tabControlItemList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEventReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEventReport)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTaslConfigCaption
            // 
            ((System.Windows.Forms.Control)(this.labelTaslConfigCaption)).Name = "labelTaslConfigCaption";
            // 
            // tabPageGrid
            // 
            ((System.Windows.Forms.Control)(this.tabPageGrid)).Controls.Add(this.gridControlEventReport);
            ((System.Windows.Forms.Control)(this.tabPageGrid)).Name = "tabPageGrid";
            ((System.Windows.Forms.Control)(this.tabPageGrid)).Size = ((System.Drawing.Size)(resources.GetObject("tabPageGrid.Size")));
            ((System.Windows.Forms.Control)(this.tabPageGrid)).Controls.SetChildIndex(this.gridControlEventReport, 0);
            // 
            // tabPagePreview
            // 
            ((System.Windows.Forms.Control)(this.tabPagePreview)).Name = "tabPagePreview";
            // 
            // tabControlItemList
            // 
            ((System.Windows.Forms.Control)(this.tabControlItemList)).Name = "tabControlItemList";
            ((System.Windows.Forms.Control)(this.tabControlItemList)).Size = ((System.Drawing.Size)(resources.GetObject("tabControlItemList.Size")));
            // 
            // toolBar
            // 
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButtonReportTemplate});
            ((System.Windows.Forms.Control)(this.toolBar)).Name = "toolBar";
            ((System.Windows.Forms.Control)(this.toolBar)).Size = ((System.Drawing.Size)(resources.GetObject("toolBar.Size")));
            this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
            // 
            // gridControlEventReport
            // 
            ((System.Windows.Forms.Control)(this.gridControlEventReport)).AccessibleDescription = resources.GetString("gridControlEventReport.AccessibleDescription");
            ((System.Windows.Forms.Control)(this.gridControlEventReport)).AccessibleName = resources.GetString("gridControlEventReport.AccessibleName");
            ((System.Windows.Forms.Control)(this.gridControlEventReport)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlEventReport.Anchor")));
            ((System.Windows.Forms.Control)(this.gridControlEventReport)).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlEventReport.BackgroundImage")));
            this.gridControlEventReport.DataMember = resources.GetString("gridControlEventReport.DataMember");
            ((System.Windows.Forms.Control)(this.gridControlEventReport)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControlEventReport.Dock")));
            ((System.Windows.Forms.Control)(this.gridControlEventReport.EmbeddedNavigator)).AccessibleDescription = resources.GetString("gridControlEventReport.EmbeddedNavigator.AccessibleDescription");
            ((System.Windows.Forms.Control)(this.gridControlEventReport.EmbeddedNavigator)).AccessibleName = resources.GetString("gridControlEventReport.EmbeddedNavigator.AccessibleName");
            ((System.Windows.Forms.Control)(this.gridControlEventReport.EmbeddedNavigator)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlEventReport.EmbeddedNavigator.Anchor")));
            ((System.Windows.Forms.Control)(this.gridControlEventReport.EmbeddedNavigator)).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlEventReport.EmbeddedNavigator.BackgroundImage")));
            ((System.Windows.Forms.Control)(this.gridControlEventReport.EmbeddedNavigator)).Enabled = ((bool)(resources.GetObject("gridControlEventReport.EmbeddedNavigator.Enabled")));
            ((System.Windows.Forms.Control)(this.gridControlEventReport.EmbeddedNavigator)).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlEventReport.EmbeddedNavigator.ImeMode")));
            ((System.Windows.Forms.Control)(this.gridControlEventReport.EmbeddedNavigator)).Name = "";
            ((System.Windows.Forms.Control)(this.gridControlEventReport.EmbeddedNavigator)).Text = resources.GetString("gridControlEventReport.EmbeddedNavigator.Text");
            ((DevExpress.XtraEditors.NavigatorBase)(this.gridControlEventReport.EmbeddedNavigator)).TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlEventReport.EmbeddedNavigator.TextLocation")));
            ((DevExpress.XtraEditors.NavigatorBase)(this.gridControlEventReport.EmbeddedNavigator)).TextStringFormat = resources.GetString("gridControlEventReport.EmbeddedNavigator.TextStringFormat");
            ((DevExpress.XtraEditors.BaseControl)(this.gridControlEventReport.EmbeddedNavigator)).ToolTip = resources.GetString("gridControlEventReport.EmbeddedNavigator.ToolTip");
            ((DevExpress.XtraEditors.BaseControl)(this.gridControlEventReport.EmbeddedNavigator)).ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControlEventReport.EmbeddedNavigator.ToolTipIconType")));
            ((DevExpress.XtraEditors.BaseControl)(this.gridControlEventReport.EmbeddedNavigator)).ToolTipTitle = resources.GetString("gridControlEventReport.EmbeddedNavigator.ToolTipTitle");
            ((System.Windows.Forms.Control)(this.gridControlEventReport)).Enabled = ((bool)(resources.GetObject("gridControlEventReport.Enabled")));
            ((System.Windows.Forms.Control)(this.gridControlEventReport)).Font = ((System.Drawing.Font)(resources.GetObject("gridControlEventReport.Font")));
            ((System.Windows.Forms.Control)(this.gridControlEventReport)).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlEventReport.ImeMode")));
            ((System.Windows.Forms.Control)(this.gridControlEventReport)).Location = ((System.Drawing.Point)(resources.GetObject("gridControlEventReport.Location")));
            this.gridControlEventReport.MainView = this.gridViewEventReport;
            ((System.Windows.Forms.Control)(this.gridControlEventReport)).Name = "gridControlEventReport";
            ((System.Windows.Forms.Control)(this.gridControlEventReport)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControlEventReport.RightToLeft")));
            ((System.Windows.Forms.Control)(this.gridControlEventReport)).Size = ((System.Drawing.Size)(resources.GetObject("gridControlEventReport.Size")));
            ((System.Windows.Forms.Control)(this.gridControlEventReport)).TabIndex = ((int)(resources.GetObject("gridControlEventReport.TabIndex")));
            this.gridControlEventReport.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEventReport});
            ((System.Windows.Forms.Control)(this.gridControlEventReport)).Visible = ((bool)(resources.GetObject("gridControlEventReport.Visible")));
            // 
            // gridViewEventReport
            // 
            this.gridViewEventReport.ChildGridLevelName = resources.GetString("gridViewEventReport.ChildGridLevelName");
            this.gridViewEventReport.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnEventReportName,
            this.gridColumnEventReportDescription,
            this.gridColumnEventReportDateCreation,
            this.gridColumnEventReportOperator,
            this.gridColumnEventReportPeriodName});
            this.gridViewEventReport.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewEventReport.GridControl = this.gridControlEventReport;
            this.gridViewEventReport.GroupFormat = resources.GetString("gridViewEventReport.GroupFormat");
            this.gridViewEventReport.GroupPanelText = resources.GetString("gridViewEventReport.GroupPanelText");
            this.gridViewEventReport.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
            this.gridViewEventReport.Name = "gridViewEventReport";
            this.gridViewEventReport.NewItemRowText = resources.GetString("gridViewEventReport.NewItemRowText");
            this.gridViewEventReport.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewEventReport.OptionsView.ShowAutoFilterRow = true;
            this.gridViewEventReport.PreviewFieldName = resources.GetString("gridViewEventReport.PreviewFieldName");
            this.gridViewEventReport.VertScrollTipFieldName = resources.GetString("gridViewEventReport.VertScrollTipFieldName");
            this.gridViewEventReport.ViewCaption = resources.GetString("gridViewEventReport.ViewCaption");
            // 
            // gridColumnEventReportName
            // 
            this.gridColumnEventReportName.Caption = resources.GetString("gridColumnEventReportName.Caption");
            this.gridColumnEventReportName.CustomizationCaption = resources.GetString("gridColumnEventReportName.CustomizationCaption");
            this.gridColumnEventReportName.DisplayFormat.FormatString = "d";
            this.gridColumnEventReportName.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumnEventReportName.FieldName = "EventTypeName";
            this.gridColumnEventReportName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnEventReportName.Fixed")));
            this.gridColumnEventReportName.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnEventReportName.ImageAlignment"))));
            this.gridColumnEventReportName.ImageIndex = ((int)(resources.GetObject("gridColumnEventReportName.ImageIndex")));
            this.gridColumnEventReportName.Name = "gridColumnEventReportName";
            this.gridColumnEventReportName.OptionsColumn.AllowEdit = false;
            this.gridColumnEventReportName.OptionsColumn.AllowFocus = false;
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
            this.gridColumnEventReportDescription.FieldName = "Description";
            this.gridColumnEventReportDescription.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnEventReportDescription.Fixed")));
            this.gridColumnEventReportDescription.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnEventReportDescription.ImageAlignment"))));
            this.gridColumnEventReportDescription.ImageIndex = ((int)(resources.GetObject("gridColumnEventReportDescription.ImageIndex")));
            this.gridColumnEventReportDescription.Name = "gridColumnEventReportDescription";
            this.gridColumnEventReportDescription.OptionsColumn.AllowEdit = false;
            this.gridColumnEventReportDescription.OptionsColumn.AllowFocus = false;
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
            this.gridColumnEventReportDateCreation.FieldName = "Time";
            this.gridColumnEventReportDateCreation.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnEventReportDateCreation.Fixed")));
            this.gridColumnEventReportDateCreation.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnEventReportDateCreation.ImageAlignment"))));
            this.gridColumnEventReportDateCreation.ImageIndex = ((int)(resources.GetObject("gridColumnEventReportDateCreation.ImageIndex")));
            this.gridColumnEventReportDateCreation.Name = "gridColumnEventReportDateCreation";
            this.gridColumnEventReportDateCreation.OptionsColumn.AllowEdit = false;
            this.gridColumnEventReportDateCreation.OptionsColumn.AllowFocus = false;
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
            this.gridColumnEventReportOperator.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnEventReportOperator.ImageAlignment"))));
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
            this.gridColumnEventReportPeriodName.FieldName = "EventReportTemplateName";
            this.gridColumnEventReportPeriodName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnEventReportPeriodName.Fixed")));
            this.gridColumnEventReportPeriodName.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnEventReportPeriodName.ImageAlignment"))));
            this.gridColumnEventReportPeriodName.ImageIndex = ((int)(resources.GetObject("gridColumnEventReportPeriodName.ImageIndex")));
            this.gridColumnEventReportPeriodName.Name = "gridColumnEventReportPeriodName";
            this.gridColumnEventReportPeriodName.OptionsColumn.AllowEdit = false;
            this.gridColumnEventReportPeriodName.OptionsColumn.AllowFocus = false;
            this.gridColumnEventReportPeriodName.OptionsColumn.ReadOnly = true;
            this.gridColumnEventReportPeriodName.SummaryItem.DisplayFormat = resources.GetString("gridColumnEventReportPeriodName.SummaryItem.DisplayFormat");
            this.gridColumnEventReportPeriodName.SummaryItem.FieldName = resources.GetString("gridColumnEventReportPeriodName.SummaryItem.FieldName");
            this.gridColumnEventReportPeriodName.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridColumnEventReportPeriodName.ToolTip = resources.GetString("gridColumnEventReportPeriodName.ToolTip");
            this.gridColumnEventReportPeriodName.Visible = ((bool)(resources.GetObject("gridColumnEventReportPeriodName.Visible")));
            this.gridColumnEventReportPeriodName.VisibleIndex = ((int)(resources.GetObject("gridColumnEventReportPeriodName.VisibleIndex")));
            this.gridColumnEventReportPeriodName.Width = ((int)(resources.GetObject("gridColumnEventReportPeriodName.Width")));
            // 
            // toolBarButtonReportTemplate
            // 
            this.toolBarButtonReportTemplate.Enabled = ((bool)(resources.GetObject("toolBarButtonReportTemplate.Enabled")));
            this.toolBarButtonReportTemplate.ImageIndex = ((int)(resources.GetObject("toolBarButtonReportTemplate.ImageIndex")));
            this.toolBarButtonReportTemplate.Text = resources.GetString("toolBarButtonReportTemplate.Text");
            this.toolBarButtonReportTemplate.ToolTipText = resources.GetString("toolBarButtonReportTemplate.ToolTipText");
            this.toolBarButtonReportTemplate.Visible = ((bool)(resources.GetObject("toolBarButtonReportTemplate.Visible")));
            // 
            // ViewControl_EventReport
            // 
            ((System.Windows.Forms.Control)(this)).AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            ((System.Windows.Forms.Control)(this)).AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            ((System.Windows.Forms.Control)(this)).Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            ((System.Windows.Forms.Control)(this)).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            ((System.Windows.Forms.Control)(this)).Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            ((System.Windows.Forms.Control)(this)).Name = "ViewControl_EventReport";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            ((System.Windows.Forms.Control)(this)).Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.tabPageGrid.ResumeLayout(false);
            this.tabPagePreview.ResumeLayout(false);
            this.tabControlItemList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEventReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEventReport)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void buttonReport_Click(object sender, System.EventArgs e)
        {
            formMain frm = this.FindForm() as formMain;
            if (frm != null)
            {
                frm.ActivateViewControlByExecuterName("ViewControl_EventReportTemplate");
            }
        }

        private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            if (e.Button == this.toolBarButtonReportTemplate)
            {
                this.buttonReport_Click(sender, e);
            }
        }
    }
}

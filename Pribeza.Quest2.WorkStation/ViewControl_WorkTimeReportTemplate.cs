/*
 * Lists work-time report templates from the shared workstation model in a read-only grid and
 * builds a report from the selected template. The constructor binds the model's template list to
 * the grid and hands the grid, editor type and item type to the base list control. The extra
 * toolbar button is enabled only for a single selected row. Clicking it runs the template's report
 * and then shows either an error box or the report form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Pribeza.Quest2.WorkStation;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
    public class ViewControl_WorkTimeReportTemplate : Pribeza.Quest2.WorkStation.BaseControl_ItemsList
    {
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEventReportName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEventReportDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEventReportDateCreation;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEventReportOperator;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEventReportPeriodName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDateFrom;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDateTo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEntityTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnReportTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEntityName;
        public DevExpress.XtraGrid.GridControl gridControl_WorkTimeReportTemplate;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_WorkTimeReportTemplate;
        private ToolBarButton toolBarButtonMakeReport;

        private System.ComponentModel.IContainer components = null;

        public ViewControl_WorkTimeReportTemplate()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Runs after InitializeComponent so the grid control it binds to already exists.
            myView = new View_BaseControl_ItemsList(WSContext.wsModel, WSContext.wsModel.GetDatabaseObjectList(typeof(WorkTimeReportTemplate)), gridControl_WorkTimeReportTemplate);

            // These base-class fields are all assigned before SetViewParam is called.
            this.gridItemView = this.gridView_WorkTimeReportTemplate;
            this.gridItems = this.gridControl_WorkTimeReportTemplate;
            this.myEditorType = typeof(Editor_WorkTimeReportTemplate);
            this.itemsType = typeof(WorkTimeReportTemplate);
            this.SetViewParam();
        }
        
        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ViewControl_WorkTimeReportTemplate));
            this.gridControl_WorkTimeReportTemplate = new DevExpress.XtraGrid.GridControl();
            this.gridView_WorkTimeReportTemplate = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnEventReportName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEventReportPeriodName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDateFrom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDateTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnReportTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEntityTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEntityName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEventReportOperator = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEventReportDateCreation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEventReportDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolBarButtonMakeReport = new System.Windows.Forms.ToolBarButton();
            this.tabPageGrid.SuspendLayout();
            this.tabPagePreview.SuspendLayout();
            this.tabControlItemList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_WorkTimeReportTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_WorkTimeReportTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTaslConfigCaption
            // 
            this.labelTaslConfigCaption.Name = "labelTaslConfigCaption";
            // 
            // tabPageGrid
            // 
            this.tabPageGrid.Controls.Add(this.gridControl_WorkTimeReportTemplate);
            this.tabPageGrid.Name = "tabPageGrid";
            this.tabPageGrid.Size = ((System.Drawing.Size)(resources.GetObject("tabPageGrid.Size")));
            this.tabPageGrid.Controls.SetChildIndex(this.gridControl_WorkTimeReportTemplate, 0);
            // 
            // tabPagePreview
            // 
            this.tabPagePreview.Name = "tabPagePreview";
            // 
            // tabControlItemList
            // 
            this.tabControlItemList.Name = "tabControlItemList";
            this.tabControlItemList.Size = ((System.Drawing.Size)(resources.GetObject("tabControlItemList.Size")));
            // 
            // toolBar
            // 
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButtonMakeReport});
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = ((System.Drawing.Size)(resources.GetObject("toolBar.Size")));
            this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
            // 
            // gridControl_WorkTimeReportTemplate
            // 
            this.gridControl_WorkTimeReportTemplate.AccessibleDescription = resources.GetString("gridControl_WorkTimeReportTemplate.AccessibleDescription");
            this.gridControl_WorkTimeReportTemplate.AccessibleName = resources.GetString("gridControl_WorkTimeReportTemplate.AccessibleName");
            this.gridControl_WorkTimeReportTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl_WorkTimeReportTemplate.Anchor")));
            this.gridControl_WorkTimeReportTemplate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl_WorkTimeReportTemplate.BackgroundImage")));
            this.gridControl_WorkTimeReportTemplate.DataMember = resources.GetString("gridControl_WorkTimeReportTemplate.DataMember");
            this.gridControl_WorkTimeReportTemplate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControl_WorkTimeReportTemplate.Dock")));
            // 
            // gridControl_WorkTimeReportTemplate.EmbeddedNavigator
            // 
            this.gridControl_WorkTimeReportTemplate.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl_WorkTimeReportTemplate.EmbeddedNavigator.AccessibleDescription");
            this.gridControl_WorkTimeReportTemplate.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl_WorkTimeReportTemplate.EmbeddedNavigator.AccessibleName");
            this.gridControl_WorkTimeReportTemplate.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl_WorkTimeReportTemplate.EmbeddedNavigator.Anchor")));
            this.gridControl_WorkTimeReportTemplate.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl_WorkTimeReportTemplate.EmbeddedNavigator.BackgroundImage")));
            this.gridControl_WorkTimeReportTemplate.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControl_WorkTimeReportTemplate.EmbeddedNavigator.Enabled")));
            this.gridControl_WorkTimeReportTemplate.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl_WorkTimeReportTemplate.EmbeddedNavigator.ImeMode")));
            this.gridControl_WorkTimeReportTemplate.EmbeddedNavigator.Name = "";
            this.gridControl_WorkTimeReportTemplate.EmbeddedNavigator.Text = resources.GetString("gridControl_WorkTimeReportTemplate.EmbeddedNavigator.Text");
            this.gridControl_WorkTimeReportTemplate.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl_WorkTimeReportTemplate.EmbeddedNavigator.TextLocation")));
            this.gridControl_WorkTimeReportTemplate.EmbeddedNavigator.TextStringFormat = resources.GetString("gridControl_WorkTimeReportTemplate.EmbeddedNavigator.TextStringFormat");
            this.gridControl_WorkTimeReportTemplate.EmbeddedNavigator.ToolTip = resources.GetString("gridControl_WorkTimeReportTemplate.EmbeddedNavigator.ToolTip");
            this.gridControl_WorkTimeReportTemplate.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl_WorkTimeReportTemplate.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl_WorkTimeReportTemplate.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl_WorkTimeReportTemplate.EmbeddedNavigator.ToolTipTitle");
            this.gridControl_WorkTimeReportTemplate.Enabled = ((bool)(resources.GetObject("gridControl_WorkTimeReportTemplate.Enabled")));
            this.gridControl_WorkTimeReportTemplate.Font = ((System.Drawing.Font)(resources.GetObject("gridControl_WorkTimeReportTemplate.Font")));
            this.gridControl_WorkTimeReportTemplate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl_WorkTimeReportTemplate.ImeMode")));
            this.gridControl_WorkTimeReportTemplate.Location = ((System.Drawing.Point)(resources.GetObject("gridControl_WorkTimeReportTemplate.Location")));
            this.gridControl_WorkTimeReportTemplate.MainView = this.gridView_WorkTimeReportTemplate;
            this.gridControl_WorkTimeReportTemplate.Name = "gridControl_WorkTimeReportTemplate";
            this.gridControl_WorkTimeReportTemplate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControl_WorkTimeReportTemplate.RightToLeft")));
            this.gridControl_WorkTimeReportTemplate.Size = ((System.Drawing.Size)(resources.GetObject("gridControl_WorkTimeReportTemplate.Size")));
            this.gridControl_WorkTimeReportTemplate.TabIndex = ((int)(resources.GetObject("gridControl_WorkTimeReportTemplate.TabIndex")));
            this.gridControl_WorkTimeReportTemplate.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_WorkTimeReportTemplate});
            this.gridControl_WorkTimeReportTemplate.Visible = ((bool)(resources.GetObject("gridControl_WorkTimeReportTemplate.Visible")));
            // 
            // gridView_WorkTimeReportTemplate
            // 
            this.gridView_WorkTimeReportTemplate.ChildGridLevelName = resources.GetString("gridView_WorkTimeReportTemplate.ChildGridLevelName");
            this.gridView_WorkTimeReportTemplate.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnEventReportName,
            this.gridColumnEventReportPeriodName,
            this.gridColumnDateFrom,
            this.gridColumnDateTo,
            this.gridColumnReportTypeName,
            this.gridColumnEntityTypeName,
            this.gridColumnEntityName,
            this.gridColumnEventReportOperator,
            this.gridColumnEventReportDateCreation,
            this.gridColumnEventReportDescription});
            this.gridView_WorkTimeReportTemplate.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView_WorkTimeReportTemplate.GridControl = this.gridControl_WorkTimeReportTemplate;
            this.gridView_WorkTimeReportTemplate.GroupFormat = resources.GetString("gridView_WorkTimeReportTemplate.GroupFormat");
            this.gridView_WorkTimeReportTemplate.GroupPanelText = resources.GetString("gridView_WorkTimeReportTemplate.GroupPanelText");
            this.gridView_WorkTimeReportTemplate.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
            this.gridView_WorkTimeReportTemplate.Name = "gridView_WorkTimeReportTemplate";
            this.gridView_WorkTimeReportTemplate.NewItemRowText = resources.GetString("gridView_WorkTimeReportTemplate.NewItemRowText");
            this.gridView_WorkTimeReportTemplate.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView_WorkTimeReportTemplate.OptionsView.ShowAutoFilterRow = true;
            this.gridView_WorkTimeReportTemplate.PreviewFieldName = resources.GetString("gridView_WorkTimeReportTemplate.PreviewFieldName");
            this.gridView_WorkTimeReportTemplate.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnEventReportName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView_WorkTimeReportTemplate.VertScrollTipFieldName = resources.GetString("gridView_WorkTimeReportTemplate.VertScrollTipFieldName");
            this.gridView_WorkTimeReportTemplate.ViewCaption = resources.GetString("gridView_WorkTimeReportTemplate.ViewCaption");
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
            this.gridColumnEventReportName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnEventReportName.OptionsColumn.ReadOnly = true;
            this.gridColumnEventReportName.ToolTip = resources.GetString("gridColumnEventReportName.ToolTip");
            this.gridColumnEventReportName.Visible = ((bool)(resources.GetObject("gridColumnEventReportName.Visible")));
            this.gridColumnEventReportName.VisibleIndex = ((int)(resources.GetObject("gridColumnEventReportName.VisibleIndex")));
            this.gridColumnEventReportName.Width = ((int)(resources.GetObject("gridColumnEventReportName.Width")));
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
            this.gridColumnDateFrom.DisplayFormat.FormatString = "d";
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
            this.gridColumnDateTo.DisplayFormat.FormatString = "d";
            this.gridColumnDateTo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumnDateTo.FieldName = "DateTo";
            this.gridColumnDateTo.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnDateTo.Fixed")));
            this.gridColumnDateTo.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnDateTo.ImageAlignment")));
            this.gridColumnDateTo.ImageIndex = ((int)(resources.GetObject("gridColumnDateTo.ImageIndex")));
            this.gridColumnDateTo.Name = "gridColumnDateTo";
            this.gridColumnDateTo.OptionsColumn.AllowEdit = false;
            this.gridColumnDateTo.OptionsColumn.AllowFocus = false;
            this.gridColumnDateTo.OptionsColumn.ReadOnly = true;
            this.gridColumnDateTo.ToolTip = resources.GetString("gridColumnDateTo.ToolTip");
            this.gridColumnDateTo.Visible = ((bool)(resources.GetObject("gridColumnDateTo.Visible")));
            this.gridColumnDateTo.VisibleIndex = ((int)(resources.GetObject("gridColumnDateTo.VisibleIndex")));
            this.gridColumnDateTo.Width = ((int)(resources.GetObject("gridColumnDateTo.Width")));
            // 
            // gridColumnReportTypeName
            // 
            this.gridColumnReportTypeName.Caption = resources.GetString("gridColumnReportTypeName.Caption");
            this.gridColumnReportTypeName.CustomizationCaption = resources.GetString("gridColumnReportTypeName.CustomizationCaption");
            this.gridColumnReportTypeName.FieldName = "ReportTypeName";
            this.gridColumnReportTypeName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnReportTypeName.Fixed")));
            this.gridColumnReportTypeName.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnReportTypeName.ImageAlignment")));
            this.gridColumnReportTypeName.ImageIndex = ((int)(resources.GetObject("gridColumnReportTypeName.ImageIndex")));
            this.gridColumnReportTypeName.Name = "gridColumnReportTypeName";
            this.gridColumnReportTypeName.OptionsColumn.AllowEdit = false;
            this.gridColumnReportTypeName.OptionsColumn.AllowFocus = false;
            this.gridColumnReportTypeName.OptionsColumn.ReadOnly = true;
            this.gridColumnReportTypeName.ToolTip = resources.GetString("gridColumnReportTypeName.ToolTip");
            this.gridColumnReportTypeName.Visible = ((bool)(resources.GetObject("gridColumnReportTypeName.Visible")));
            this.gridColumnReportTypeName.VisibleIndex = ((int)(resources.GetObject("gridColumnReportTypeName.VisibleIndex")));
            this.gridColumnReportTypeName.Width = ((int)(resources.GetObject("gridColumnReportTypeName.Width")));
            // 
            // gridColumnEntityTypeName
            // 
            this.gridColumnEntityTypeName.Caption = resources.GetString("gridColumnEntityTypeName.Caption");
            this.gridColumnEntityTypeName.CustomizationCaption = resources.GetString("gridColumnEntityTypeName.CustomizationCaption");
            this.gridColumnEntityTypeName.FieldName = "EntityTypeName";
            this.gridColumnEntityTypeName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnEntityTypeName.Fixed")));
            this.gridColumnEntityTypeName.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnEntityTypeName.ImageAlignment")));
            this.gridColumnEntityTypeName.ImageIndex = ((int)(resources.GetObject("gridColumnEntityTypeName.ImageIndex")));
            this.gridColumnEntityTypeName.Name = "gridColumnEntityTypeName";
            this.gridColumnEntityTypeName.OptionsColumn.AllowEdit = false;
            this.gridColumnEntityTypeName.OptionsColumn.AllowFocus = false;
            this.gridColumnEntityTypeName.OptionsColumn.ReadOnly = true;
            this.gridColumnEntityTypeName.ToolTip = resources.GetString("gridColumnEntityTypeName.ToolTip");
            this.gridColumnEntityTypeName.Visible = ((bool)(resources.GetObject("gridColumnEntityTypeName.Visible")));
            this.gridColumnEntityTypeName.VisibleIndex = ((int)(resources.GetObject("gridColumnEntityTypeName.VisibleIndex")));
            this.gridColumnEntityTypeName.Width = ((int)(resources.GetObject("gridColumnEntityTypeName.Width")));
            // 
            // gridColumnEntityName
            // 
            this.gridColumnEntityName.Caption = resources.GetString("gridColumnEntityName.Caption");
            this.gridColumnEntityName.CustomizationCaption = resources.GetString("gridColumnEntityName.CustomizationCaption");
            this.gridColumnEntityName.FieldName = "EntityName";
            this.gridColumnEntityName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnEntityName.Fixed")));
            this.gridColumnEntityName.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnEntityName.ImageAlignment")));
            this.gridColumnEntityName.ImageIndex = ((int)(resources.GetObject("gridColumnEntityName.ImageIndex")));
            this.gridColumnEntityName.Name = "gridColumnEntityName";
            this.gridColumnEntityName.OptionsColumn.AllowEdit = false;
            this.gridColumnEntityName.OptionsColumn.AllowFocus = false;
            this.gridColumnEntityName.OptionsColumn.ReadOnly = true;
            this.gridColumnEntityName.ToolTip = resources.GetString("gridColumnEntityName.ToolTip");
            this.gridColumnEntityName.Visible = ((bool)(resources.GetObject("gridColumnEntityName.Visible")));
            this.gridColumnEntityName.VisibleIndex = ((int)(resources.GetObject("gridColumnEntityName.VisibleIndex")));
            this.gridColumnEntityName.Width = ((int)(resources.GetObject("gridColumnEntityName.Width")));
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
            this.gridColumnEventReportDateCreation.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnEventReportDateCreation.OptionsColumn.ReadOnly = true;
            this.gridColumnEventReportDateCreation.ToolTip = resources.GetString("gridColumnEventReportDateCreation.ToolTip");
            this.gridColumnEventReportDateCreation.Visible = ((bool)(resources.GetObject("gridColumnEventReportDateCreation.Visible")));
            this.gridColumnEventReportDateCreation.VisibleIndex = ((int)(resources.GetObject("gridColumnEventReportDateCreation.VisibleIndex")));
            this.gridColumnEventReportDateCreation.Width = ((int)(resources.GetObject("gridColumnEventReportDateCreation.Width")));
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
            this.gridColumnEventReportDescription.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnEventReportDescription.OptionsColumn.ReadOnly = true;
            this.gridColumnEventReportDescription.SummaryItem.DisplayFormat = resources.GetString("gridColumnEventReportDescription.SummaryItem.DisplayFormat");
            this.gridColumnEventReportDescription.SummaryItem.FieldName = resources.GetString("gridColumnEventReportDescription.SummaryItem.FieldName");
            this.gridColumnEventReportDescription.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridColumnEventReportDescription.ToolTip = resources.GetString("gridColumnEventReportDescription.ToolTip");
            this.gridColumnEventReportDescription.Visible = ((bool)(resources.GetObject("gridColumnEventReportDescription.Visible")));
            this.gridColumnEventReportDescription.VisibleIndex = ((int)(resources.GetObject("gridColumnEventReportDescription.VisibleIndex")));
            this.gridColumnEventReportDescription.Width = ((int)(resources.GetObject("gridColumnEventReportDescription.Width")));
            // 
            // toolBarButtonMakeReport
            // 
            this.toolBarButtonMakeReport.Enabled = ((bool)(resources.GetObject("toolBarButtonMakeReport.Enabled")));
            this.toolBarButtonMakeReport.ImageIndex = ((int)(resources.GetObject("toolBarButtonMakeReport.ImageIndex")));
            this.toolBarButtonMakeReport.Text = resources.GetString("toolBarButtonMakeReport.Text");
            this.toolBarButtonMakeReport.ToolTipText = resources.GetString("toolBarButtonMakeReport.ToolTipText");
            this.toolBarButtonMakeReport.Visible = ((bool)(resources.GetObject("toolBarButtonMakeReport.Visible")));
            // 
            // ViewControl_WorkTimeReportTemplate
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
            this.Name = "ViewControl_WorkTimeReportTemplate";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.tabPageGrid.ResumeLayout(false);
            this.tabPagePreview.ResumeLayout(false);
            this.tabControlItemList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_WorkTimeReportTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_WorkTimeReportTemplate)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Обработчики
        protected override void buttonRefresh_Click(object sender, System.EventArgs e)
        {
            // Reloads the Operator list in the model before the base refresh reloads the rows.
            WSContext.wsModel.LoadList(typeof(Operator));

            base.buttonRefresh_Click(sender, e);
        }

        protected void buttonMakeReport_Click(object sender, System.EventArgs e)
        {
            DatabaseObject curObject = null;

            // The grid view is checked first and the tree list only if there is no grid view; with
            // neither, curObject stays null and the method returns below.
            if (this.gridItemView != null)
                curObject = WSUtils.GetCurGridObject(this.gridItemView);
            else if (this.treeListItems != null)
                curObject = WSUtils.GetCurTreeObject(this.treeListItems);

            // The as-cast gives null for a missing selection or for an object of another type, so
            // nothing happens and no message is shown.
            WorkTimeReportTemplate curTemplate = curObject as WorkTimeReportTemplate;

            if (curTemplate == null)
                return;

            // MakeReport runs synchronously on the UI thread, so the wait cursor is set before the
            // call and restored after it.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            OperationResult results = curTemplate.MakeReport();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            // The OperationResult is tested as a bool. On failure its text is shown in an error
            // box captioned with the label text. On success the report form is opened for the same
            // template.
            if (!results)
                System.Windows.Forms.MessageBox.Show(results.ToString(), this.labelTaslConfigCaption.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            else
                Form_WorkTimeReport.ShowReport(curTemplate);
        }
        #endregion

        private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Only the make-report button is handled here; clicks on other toolbar buttons do
            // nothing in this handler.
            if (e.Button == this.toolBarButtonMakeReport)
                buttonMakeReport_Click(sender, e);
        }

        protected override void SetButtonStateBySelList(DatabaseObjectList objList)
        {
            // Enabled only for exactly one selected object: a null list or a selection of 0 or 2
            // objects disables it.
            this.toolBarButtonMakeReport.Enabled = objList != null && objList.Count == 1;

            base.SetButtonStateBySelList(objList);
        }
    }
}

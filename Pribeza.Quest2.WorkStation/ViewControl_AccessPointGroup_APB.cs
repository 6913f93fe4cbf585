/*
 * Shows the stored AccessPointGroup_APB objects in a DevExpress grid placed on the inherited list
 * control's grid tab. The constructor first builds the designer layout. It then gives the
 * inherited fields the model's object list, the grid and its view, the editor type and the item
 * type, and calls SetViewParam once all of them are assigned. Every column is read-only, bound by
 * field name, and the view sorts by Name ascending.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using DevExpress.XtraGrid.Columns;


namespace Pribeza.Quest2.WorkStation
{
    public class ViewControl_AccessPointGroup_APB : BaseControl_ItemsList
    {
        private DevExpress.XtraGrid.GridControl gridControl_AccessPointGroup_APB;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_AccessPointGroup_APB;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDescription;
        /// <summary>
        /// Despite its name, this column binds the "EntityCount" field and shows a Count summary.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDoorCount;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAmnesty;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTimeOfAmnesty;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ViewControl_AccessPointGroup_APB()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Needs the grid control that InitializeComponent creates, so it must stay after that
            // call; the list is fetched from the model by item type.
            myView = new View_BaseControl_ItemsList(WSContext.wsModel, WSContext.wsModel.GetDatabaseObjectList(typeof(AccessPointGroup_APB)), gridControl_AccessPointGroup_APB);
            gridItemView = gridView_AccessPointGroup_APB;
            gridItems = gridControl_AccessPointGroup_APB;
            myEditorType = typeof(Editor_AccessPointGroup_APB);
            itemsType = typeof(AccessPointGroup_APB);
            // Runs last, after every inherited field above has been set.
            SetViewParam();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true; base.Dispose runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ViewControl_AccessPointGroup_APB));
            this.gridControl_AccessPointGroup_APB = new DevExpress.XtraGrid.GridControl();
            this.gridView_AccessPointGroup_APB = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAmnesty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTimeOfAmnesty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumnDoorCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tabPageGrid.SuspendLayout();
            this.tabPagePreview.SuspendLayout();
            this.tabControlItemList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_AccessPointGroup_APB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_AccessPointGroup_APB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTaslConfigCaption
            // 
            ((System.Windows.Forms.Control)(this.labelTaslConfigCaption)).Name = "labelTaslConfigCaption";
            // 
            // tabPageGrid
            // 
            this.tabPageGrid.Controls.Add(this.gridControl_AccessPointGroup_APB);
            this.tabPageGrid.Name = "tabPageGrid";
            this.tabPageGrid.Controls.SetChildIndex(this.gridControl_AccessPointGroup_APB, 0);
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
            // gridControl_AccessPointGroup_APB
            // 
            this.gridControl_AccessPointGroup_APB.AccessibleDescription = resources.GetString("gridControl_AccessPointGroup_APB.AccessibleDescription");
            this.gridControl_AccessPointGroup_APB.AccessibleName = resources.GetString("gridControl_AccessPointGroup_APB.AccessibleName");
            this.gridControl_AccessPointGroup_APB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl_AccessPointGroup_APB.Anchor")));
            this.gridControl_AccessPointGroup_APB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl_AccessPointGroup_APB.BackgroundImage")));
            this.gridControl_AccessPointGroup_APB.DataMember = resources.GetString("gridControl_AccessPointGroup_APB.DataMember");
            this.gridControl_AccessPointGroup_APB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControl_AccessPointGroup_APB.Dock")));
            // 
            // gridControl_AccessPointGroup_APB.EmbeddedNavigator
            // 
            this.gridControl_AccessPointGroup_APB.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl_AccessPointGroup_APB.EmbeddedNavigator.AccessibleDescription");
            this.gridControl_AccessPointGroup_APB.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl_AccessPointGroup_APB.EmbeddedNavigator.AccessibleName");
            this.gridControl_AccessPointGroup_APB.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl_AccessPointGroup_APB.EmbeddedNavigator.Anchor")));
            this.gridControl_AccessPointGroup_APB.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl_AccessPointGroup_APB.EmbeddedNavigator.BackgroundImage")));
            this.gridControl_AccessPointGroup_APB.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControl_AccessPointGroup_APB.EmbeddedNavigator.Enabled")));
            this.gridControl_AccessPointGroup_APB.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl_AccessPointGroup_APB.EmbeddedNavigator.ImeMode")));
            this.gridControl_AccessPointGroup_APB.EmbeddedNavigator.Name = "";
            this.gridControl_AccessPointGroup_APB.EmbeddedNavigator.Text = resources.GetString("gridControl_AccessPointGroup_APB.EmbeddedNavigator.Text");
            this.gridControl_AccessPointGroup_APB.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl_AccessPointGroup_APB.EmbeddedNavigator.TextLocation")));
            this.gridControl_AccessPointGroup_APB.EmbeddedNavigator.TextStringFormat = resources.GetString("gridControl_AccessPointGroup_APB.EmbeddedNavigator.TextStringFormat");
            this.gridControl_AccessPointGroup_APB.EmbeddedNavigator.ToolTip = resources.GetString("gridControl_AccessPointGroup_APB.EmbeddedNavigator.ToolTip");
            this.gridControl_AccessPointGroup_APB.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl_AccessPointGroup_APB.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl_AccessPointGroup_APB.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl_AccessPointGroup_APB.EmbeddedNavigator.ToolTipTitle");
            this.gridControl_AccessPointGroup_APB.Enabled = ((bool)(resources.GetObject("gridControl_AccessPointGroup_APB.Enabled")));
            this.gridControl_AccessPointGroup_APB.Font = ((System.Drawing.Font)(resources.GetObject("gridControl_AccessPointGroup_APB.Font")));
            this.gridControl_AccessPointGroup_APB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl_AccessPointGroup_APB.ImeMode")));
            this.gridControl_AccessPointGroup_APB.Location = ((System.Drawing.Point)(resources.GetObject("gridControl_AccessPointGroup_APB.Location")));
            this.gridControl_AccessPointGroup_APB.MainView = this.gridView_AccessPointGroup_APB;
            this.gridControl_AccessPointGroup_APB.Name = "gridControl_AccessPointGroup_APB";
            this.gridControl_AccessPointGroup_APB.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2});
            this.gridControl_AccessPointGroup_APB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControl_AccessPointGroup_APB.RightToLeft")));
            this.gridControl_AccessPointGroup_APB.Size = ((System.Drawing.Size)(resources.GetObject("gridControl_AccessPointGroup_APB.Size")));
            this.gridControl_AccessPointGroup_APB.TabIndex = ((int)(resources.GetObject("gridControl_AccessPointGroup_APB.TabIndex")));
            this.gridControl_AccessPointGroup_APB.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_AccessPointGroup_APB});
            this.gridControl_AccessPointGroup_APB.Visible = ((bool)(resources.GetObject("gridControl_AccessPointGroup_APB.Visible")));
            // 
            // gridView_AccessPointGroup_APB
            // 
            this.gridView_AccessPointGroup_APB.ChildGridLevelName = resources.GetString("gridView_AccessPointGroup_APB.ChildGridLevelName");
            this.gridView_AccessPointGroup_APB.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnName,
            this.gridColumnDescription,
            this.gridColumnAmnesty,
            this.gridColumnTimeOfAmnesty,
            this.gridColumnDoorCount});
            this.gridView_AccessPointGroup_APB.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.gridView_AccessPointGroup_APB.GridControl = this.gridControl_AccessPointGroup_APB;
            this.gridView_AccessPointGroup_APB.GroupFormat = resources.GetString("gridView_AccessPointGroup_APB.GroupFormat");
            this.gridView_AccessPointGroup_APB.GroupPanelText = resources.GetString("gridView_AccessPointGroup_APB.GroupPanelText");
            this.gridView_AccessPointGroup_APB.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
            this.gridView_AccessPointGroup_APB.Name = "gridView_AccessPointGroup_APB";
            this.gridView_AccessPointGroup_APB.NewItemRowText = resources.GetString("gridView_AccessPointGroup_APB.NewItemRowText");
            this.gridView_AccessPointGroup_APB.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView_AccessPointGroup_APB.OptionsDetail.AllowZoomDetail = false;
            this.gridView_AccessPointGroup_APB.OptionsDetail.EnableMasterViewMode = false;
            this.gridView_AccessPointGroup_APB.OptionsDetail.ShowDetailTabs = false;
            this.gridView_AccessPointGroup_APB.OptionsDetail.SmartDetailExpand = false;
            this.gridView_AccessPointGroup_APB.OptionsView.ShowAutoFilterRow = true;
            this.gridView_AccessPointGroup_APB.OptionsView.ShowDetailButtons = false;
            this.gridView_AccessPointGroup_APB.PreviewFieldName = resources.GetString("gridView_AccessPointGroup_APB.PreviewFieldName");
            this.gridView_AccessPointGroup_APB.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView_AccessPointGroup_APB.SynchronizeClones = false;
            this.gridView_AccessPointGroup_APB.VertScrollTipFieldName = resources.GetString("gridView_AccessPointGroup_APB.VertScrollTipFieldName");
            this.gridView_AccessPointGroup_APB.ViewCaption = resources.GetString("gridView_AccessPointGroup_APB.ViewCaption");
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
            this.gridColumnName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnName.OptionsColumn.FixedWidth = true;
            this.gridColumnName.OptionsColumn.ReadOnly = true;
            this.gridColumnName.ToolTip = resources.GetString("gridColumnName.ToolTip");
            this.gridColumnName.Visible = ((bool)(resources.GetObject("gridColumnName.Visible")));
            this.gridColumnName.VisibleIndex = ((int)(resources.GetObject("gridColumnName.VisibleIndex")));
            this.gridColumnName.Width = ((int)(resources.GetObject("gridColumnName.Width")));
            // 
            // gridColumnDescription
            // 
            this.gridColumnDescription.Caption = resources.GetString("gridColumnDescription.Caption");
            this.gridColumnDescription.CustomizationCaption = resources.GetString("gridColumnDescription.CustomizationCaption");
            this.gridColumnDescription.FieldName = "GridDescription";
            this.gridColumnDescription.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnDescription.Fixed")));
            this.gridColumnDescription.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnDescription.ImageAlignment")));
            this.gridColumnDescription.ImageIndex = ((int)(resources.GetObject("gridColumnDescription.ImageIndex")));
            this.gridColumnDescription.Name = "gridColumnDescription";
            this.gridColumnDescription.OptionsColumn.AllowEdit = false;
            this.gridColumnDescription.OptionsColumn.AllowFocus = false;
            this.gridColumnDescription.OptionsColumn.FixedWidth = true;
            this.gridColumnDescription.OptionsColumn.ReadOnly = true;
            this.gridColumnDescription.ToolTip = resources.GetString("gridColumnDescription.ToolTip");
            this.gridColumnDescription.Visible = ((bool)(resources.GetObject("gridColumnDescription.Visible")));
            this.gridColumnDescription.VisibleIndex = ((int)(resources.GetObject("gridColumnDescription.VisibleIndex")));
            this.gridColumnDescription.Width = ((int)(resources.GetObject("gridColumnDescription.Width")));
            // 
            // gridColumnAmnesty
            // 
            this.gridColumnAmnesty.Caption = resources.GetString("gridColumnAmnesty.Caption");
            this.gridColumnAmnesty.CustomizationCaption = resources.GetString("gridColumnAmnesty.CustomizationCaption");
            this.gridColumnAmnesty.FieldName = "Amnesty";
            this.gridColumnAmnesty.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnAmnesty.Fixed")));
            this.gridColumnAmnesty.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnAmnesty.ImageAlignment")));
            this.gridColumnAmnesty.ImageIndex = ((int)(resources.GetObject("gridColumnAmnesty.ImageIndex")));
            this.gridColumnAmnesty.Name = "gridColumnAmnesty";
            this.gridColumnAmnesty.OptionsColumn.AllowEdit = false;
            this.gridColumnAmnesty.OptionsColumn.AllowFocus = false;
            this.gridColumnAmnesty.OptionsColumn.FixedWidth = true;
            this.gridColumnAmnesty.OptionsColumn.ReadOnly = true;
            this.gridColumnAmnesty.ToolTip = resources.GetString("gridColumnAmnesty.ToolTip");
            this.gridColumnAmnesty.Visible = ((bool)(resources.GetObject("gridColumnAmnesty.Visible")));
            this.gridColumnAmnesty.VisibleIndex = ((int)(resources.GetObject("gridColumnAmnesty.VisibleIndex")));
            this.gridColumnAmnesty.Width = ((int)(resources.GetObject("gridColumnAmnesty.Width")));
            // 
            // gridColumnTimeOfAmnesty
            // 
            this.gridColumnTimeOfAmnesty.Caption = resources.GetString("gridColumnTimeOfAmnesty.Caption");
            this.gridColumnTimeOfAmnesty.ColumnEdit = this.repositoryItemTextEdit2;
            this.gridColumnTimeOfAmnesty.CustomizationCaption = resources.GetString("gridColumnTimeOfAmnesty.CustomizationCaption");
            this.gridColumnTimeOfAmnesty.FieldName = "GridTimeOfAmnesty";
            this.gridColumnTimeOfAmnesty.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnTimeOfAmnesty.Fixed")));
            this.gridColumnTimeOfAmnesty.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnTimeOfAmnesty.ImageAlignment")));
            this.gridColumnTimeOfAmnesty.ImageIndex = ((int)(resources.GetObject("gridColumnTimeOfAmnesty.ImageIndex")));
            this.gridColumnTimeOfAmnesty.Name = "gridColumnTimeOfAmnesty";
            this.gridColumnTimeOfAmnesty.OptionsColumn.AllowEdit = false;
            this.gridColumnTimeOfAmnesty.OptionsColumn.AllowFocus = false;
            this.gridColumnTimeOfAmnesty.OptionsColumn.FixedWidth = true;
            this.gridColumnTimeOfAmnesty.OptionsColumn.ReadOnly = true;
            this.gridColumnTimeOfAmnesty.ToolTip = resources.GetString("gridColumnTimeOfAmnesty.ToolTip");
            this.gridColumnTimeOfAmnesty.Visible = ((bool)(resources.GetObject("gridColumnTimeOfAmnesty.Visible")));
            this.gridColumnTimeOfAmnesty.VisibleIndex = ((int)(resources.GetObject("gridColumnTimeOfAmnesty.VisibleIndex")));
            this.gridColumnTimeOfAmnesty.Width = ((int)(resources.GetObject("gridColumnTimeOfAmnesty.Width")));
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
            // gridColumnDoorCount
            // 
            this.gridColumnDoorCount.Caption = resources.GetString("gridColumnDoorCount.Caption");
            this.gridColumnDoorCount.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumnDoorCount.CustomizationCaption = resources.GetString("gridColumnDoorCount.CustomizationCaption");
            this.gridColumnDoorCount.FieldName = "EntityCount";
            this.gridColumnDoorCount.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnDoorCount.Fixed")));
            this.gridColumnDoorCount.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnDoorCount.ImageAlignment")));
            this.gridColumnDoorCount.ImageIndex = ((int)(resources.GetObject("gridColumnDoorCount.ImageIndex")));
            this.gridColumnDoorCount.Name = "gridColumnDoorCount";
            this.gridColumnDoorCount.OptionsColumn.AllowEdit = false;
            this.gridColumnDoorCount.OptionsColumn.AllowFocus = false;
            this.gridColumnDoorCount.OptionsColumn.FixedWidth = true;
            this.gridColumnDoorCount.OptionsColumn.ReadOnly = true;
            this.gridColumnDoorCount.SummaryItem.DisplayFormat = resources.GetString("gridColumnDoorCount.SummaryItem.DisplayFormat");
            this.gridColumnDoorCount.SummaryItem.FieldName = resources.GetString("gridColumnDoorCount.SummaryItem.FieldName");
            this.gridColumnDoorCount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridColumnDoorCount.ToolTip = resources.GetString("gridColumnDoorCount.ToolTip");
            this.gridColumnDoorCount.Visible = ((bool)(resources.GetObject("gridColumnDoorCount.Visible")));
            this.gridColumnDoorCount.VisibleIndex = ((int)(resources.GetObject("gridColumnDoorCount.VisibleIndex")));
            this.gridColumnDoorCount.Width = ((int)(resources.GetObject("gridColumnDoorCount.Width")));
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
            // ViewControl_AccessPointGroup_APB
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
            this.Name = "ViewControl_AccessPointGroup_APB";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.tabPageGrid.ResumeLayout(false);
            this.tabPagePreview.ResumeLayout(false);
            this.tabControlItemList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_AccessPointGroup_APB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_AccessPointGroup_APB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

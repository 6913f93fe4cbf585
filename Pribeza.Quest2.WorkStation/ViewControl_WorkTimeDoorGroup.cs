/*
 * Shows WorkTimeDoorGroup database objects from the workstation model as a list in a read-only
 * DevExpress grid, with name, description, door count and user count columns sorted by name. The
 * constructor builds the layout first. It then hands the grid, its view, the editor type and the
 * item type to the base list class, and calls SetViewParam.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;
using DevExpress.XtraEditors;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;


using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
    public class ViewControl_WorkTimeDoorGroup : BaseControl_ItemsList
    {
        private DevExpress.XtraGrid.GridControl gridControl_WorkTimeDoorGroup;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_WorkTimeDoorGroup;
        private GridColumn gridColumnName;
        private GridColumn gridColumnDescription;
        private GridColumn gridColumnDoorCount;
        private GridColumn gridColumnUserCount;
        /// <summary>
        /// Shared by the door count and user count columns; its mask and null text come from
        /// resources.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Конструктор класса ViewControl_WorkTimeDoorGroup
        /// </summary>
        public ViewControl_WorkTimeDoorGroup()
        {
            // Must run first, because the grid control and view it creates are passed to the base
            // class below and are null before this call.
            InitializeComponent();
            // Список всех объектов для просмотра
            myView = new View_BaseControl_ItemsList(WSContext.wsModel, WSContext.wsModel.GetDatabaseObjectList(typeof(WorkTimeDoorGroup)), gridControl_WorkTimeDoorGroup);
            gridItemView = gridView_WorkTimeDoorGroup;
            gridItems = gridControl_WorkTimeDoorGroup;
            //используемый EDITOR
            myEditorType = typeof(Editor_WorkTimeDoorGroup);
            itemsType = typeof(WorkTimeDoorGroup);
            // Установить столбцы, правильные сортировки и начальные заголовки столбцов
            SetViewParam();
        }

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            // Releases the managed components only when disposing is true, then lets the base
            // class dispose the rest.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Most property values are read from this class's resource file, so captions, sizes and
        /// visibility are changed there.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ViewControl_WorkTimeDoorGroup));
            this.gridControl_WorkTimeDoorGroup = new DevExpress.XtraGrid.GridControl();
            this.gridView_WorkTimeDoorGroup = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDoorCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUserCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tabPageGrid.SuspendLayout();
            this.tabPagePreview.SuspendLayout();
            this.tabControlItemList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_WorkTimeDoorGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_WorkTimeDoorGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTaslConfigCaption
            // 
            this.labelTaslConfigCaption.Name = "labelTaslConfigCaption";
            // 
            // tabPageGrid
            // 
            this.tabPageGrid.Controls.Add(this.gridControl_WorkTimeDoorGroup);
            this.tabPageGrid.Name = "tabPageGrid";
            this.tabPageGrid.Controls.SetChildIndex(this.gridControl_WorkTimeDoorGroup, 0);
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
            // gridControl_WorkTimeDoorGroup
            // 
            this.gridControl_WorkTimeDoorGroup.AccessibleDescription = resources.GetString("gridControl_WorkTimeDoorGroup.AccessibleDescription");
            this.gridControl_WorkTimeDoorGroup.AccessibleName = resources.GetString("gridControl_WorkTimeDoorGroup.AccessibleName");
            this.gridControl_WorkTimeDoorGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl_WorkTimeDoorGroup.Anchor")));
            this.gridControl_WorkTimeDoorGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl_WorkTimeDoorGroup.BackgroundImage")));
            this.gridControl_WorkTimeDoorGroup.DataMember = resources.GetString("gridControl_WorkTimeDoorGroup.DataMember");
            this.gridControl_WorkTimeDoorGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControl_WorkTimeDoorGroup.Dock")));
            // 
            // gridControl_WorkTimeDoorGroup.EmbeddedNavigator
            // 
            this.gridControl_WorkTimeDoorGroup.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl_WorkTimeDoorGroup.EmbeddedNavigator.AccessibleDescription");
            this.gridControl_WorkTimeDoorGroup.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl_WorkTimeDoorGroup.EmbeddedNavigator.AccessibleName");
            this.gridControl_WorkTimeDoorGroup.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl_WorkTimeDoorGroup.EmbeddedNavigator.Anchor")));
            this.gridControl_WorkTimeDoorGroup.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl_WorkTimeDoorGroup.EmbeddedNavigator.BackgroundImage")));
            this.gridControl_WorkTimeDoorGroup.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControl_WorkTimeDoorGroup.EmbeddedNavigator.Enabled")));
            this.gridControl_WorkTimeDoorGroup.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl_WorkTimeDoorGroup.EmbeddedNavigator.ImeMode")));
            this.gridControl_WorkTimeDoorGroup.EmbeddedNavigator.Name = "";
            this.gridControl_WorkTimeDoorGroup.EmbeddedNavigator.Text = resources.GetString("gridControl_WorkTimeDoorGroup.EmbeddedNavigator.Text");
            this.gridControl_WorkTimeDoorGroup.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl_WorkTimeDoorGroup.EmbeddedNavigator.TextLocation")));
            this.gridControl_WorkTimeDoorGroup.EmbeddedNavigator.TextStringFormat = resources.GetString("gridControl_WorkTimeDoorGroup.EmbeddedNavigator.TextStringFormat");
            this.gridControl_WorkTimeDoorGroup.EmbeddedNavigator.ToolTip = resources.GetString("gridControl_WorkTimeDoorGroup.EmbeddedNavigator.ToolTip");
            this.gridControl_WorkTimeDoorGroup.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl_WorkTimeDoorGroup.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl_WorkTimeDoorGroup.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl_WorkTimeDoorGroup.EmbeddedNavigator.ToolTipTitle");
            this.gridControl_WorkTimeDoorGroup.Enabled = ((bool)(resources.GetObject("gridControl_WorkTimeDoorGroup.Enabled")));
            this.gridControl_WorkTimeDoorGroup.Font = ((System.Drawing.Font)(resources.GetObject("gridControl_WorkTimeDoorGroup.Font")));
            this.gridControl_WorkTimeDoorGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl_WorkTimeDoorGroup.ImeMode")));
            this.gridControl_WorkTimeDoorGroup.Location = ((System.Drawing.Point)(resources.GetObject("gridControl_WorkTimeDoorGroup.Location")));
            this.gridControl_WorkTimeDoorGroup.MainView = this.gridView_WorkTimeDoorGroup;
            this.gridControl_WorkTimeDoorGroup.Name = "gridControl_WorkTimeDoorGroup";
            this.gridControl_WorkTimeDoorGroup.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.gridControl_WorkTimeDoorGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControl_WorkTimeDoorGroup.RightToLeft")));
            this.gridControl_WorkTimeDoorGroup.Size = ((System.Drawing.Size)(resources.GetObject("gridControl_WorkTimeDoorGroup.Size")));
            this.gridControl_WorkTimeDoorGroup.TabIndex = ((int)(resources.GetObject("gridControl_WorkTimeDoorGroup.TabIndex")));
            this.gridControl_WorkTimeDoorGroup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_WorkTimeDoorGroup});
            this.gridControl_WorkTimeDoorGroup.Visible = ((bool)(resources.GetObject("gridControl_WorkTimeDoorGroup.Visible")));
            // 
            // gridView_WorkTimeDoorGroup
            // 
            this.gridView_WorkTimeDoorGroup.ChildGridLevelName = resources.GetString("gridView_WorkTimeDoorGroup.ChildGridLevelName");
            this.gridView_WorkTimeDoorGroup.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnName,
            this.gridColumnDescription,
            this.gridColumnDoorCount,
            this.gridColumnUserCount});
            this.gridView_WorkTimeDoorGroup.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView_WorkTimeDoorGroup.GridControl = this.gridControl_WorkTimeDoorGroup;
            this.gridView_WorkTimeDoorGroup.GroupFormat = resources.GetString("gridView_WorkTimeDoorGroup.GroupFormat");
            this.gridView_WorkTimeDoorGroup.GroupPanelText = resources.GetString("gridView_WorkTimeDoorGroup.GroupPanelText");
            this.gridView_WorkTimeDoorGroup.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
            this.gridView_WorkTimeDoorGroup.Name = "gridView_WorkTimeDoorGroup";
            this.gridView_WorkTimeDoorGroup.NewItemRowText = resources.GetString("gridView_WorkTimeDoorGroup.NewItemRowText");
            this.gridView_WorkTimeDoorGroup.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView_WorkTimeDoorGroup.OptionsDetail.AllowZoomDetail = false;
            this.gridView_WorkTimeDoorGroup.OptionsDetail.EnableMasterViewMode = false;
            this.gridView_WorkTimeDoorGroup.OptionsDetail.ShowDetailTabs = false;
            this.gridView_WorkTimeDoorGroup.OptionsDetail.SmartDetailExpand = false;
            this.gridView_WorkTimeDoorGroup.OptionsView.ShowAutoFilterRow = true;
            this.gridView_WorkTimeDoorGroup.OptionsView.ShowDetailButtons = false;
            this.gridView_WorkTimeDoorGroup.PreviewFieldName = resources.GetString("gridView_WorkTimeDoorGroup.PreviewFieldName");
            this.gridView_WorkTimeDoorGroup.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView_WorkTimeDoorGroup.SynchronizeClones = false;
            this.gridView_WorkTimeDoorGroup.VertScrollTipFieldName = resources.GetString("gridView_WorkTimeDoorGroup.VertScrollTipFieldName");
            this.gridView_WorkTimeDoorGroup.ViewCaption = resources.GetString("gridView_WorkTimeDoorGroup.ViewCaption");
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
            this.gridColumnDescription.OptionsColumn.ReadOnly = true;
            this.gridColumnDescription.ToolTip = resources.GetString("gridColumnDescription.ToolTip");
            this.gridColumnDescription.Visible = ((bool)(resources.GetObject("gridColumnDescription.Visible")));
            this.gridColumnDescription.VisibleIndex = ((int)(resources.GetObject("gridColumnDescription.VisibleIndex")));
            this.gridColumnDescription.Width = ((int)(resources.GetObject("gridColumnDescription.Width")));
            // 
            // gridColumnDoorCount
            // 
            this.gridColumnDoorCount.Caption = resources.GetString("gridColumnDoorCount.Caption");
            this.gridColumnDoorCount.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumnDoorCount.CustomizationCaption = resources.GetString("gridColumnDoorCount.CustomizationCaption");
            this.gridColumnDoorCount.FieldName = "DoorCount";
            this.gridColumnDoorCount.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnDoorCount.Fixed")));
            this.gridColumnDoorCount.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnDoorCount.ImageAlignment")));
            this.gridColumnDoorCount.ImageIndex = ((int)(resources.GetObject("gridColumnDoorCount.ImageIndex")));
            this.gridColumnDoorCount.Name = "gridColumnDoorCount";
            this.gridColumnDoorCount.OptionsColumn.AllowEdit = false;
            this.gridColumnDoorCount.OptionsColumn.AllowFocus = false;
            this.gridColumnDoorCount.OptionsColumn.ReadOnly = true;
            this.gridColumnDoorCount.ToolTip = resources.GetString("gridColumnDoorCount.ToolTip");
            this.gridColumnDoorCount.Visible = ((bool)(resources.GetObject("gridColumnDoorCount.Visible")));
            this.gridColumnDoorCount.VisibleIndex = ((int)(resources.GetObject("gridColumnDoorCount.VisibleIndex")));
            this.gridColumnDoorCount.Width = ((int)(resources.GetObject("gridColumnDoorCount.Width")));
            // 
            // gridColumnUserCount
            // 
            this.gridColumnUserCount.Caption = resources.GetString("gridColumnUserCount.Caption");
            this.gridColumnUserCount.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumnUserCount.CustomizationCaption = resources.GetString("gridColumnUserCount.CustomizationCaption");
            this.gridColumnUserCount.FieldName = "UserCount";
            this.gridColumnUserCount.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnUserCount.Fixed")));
            this.gridColumnUserCount.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnUserCount.ImageAlignment")));
            this.gridColumnUserCount.ImageIndex = ((int)(resources.GetObject("gridColumnUserCount.ImageIndex")));
            this.gridColumnUserCount.Name = "gridColumnUserCount";
            this.gridColumnUserCount.OptionsColumn.AllowEdit = false;
            this.gridColumnUserCount.OptionsColumn.AllowFocus = false;
            this.gridColumnUserCount.OptionsColumn.ReadOnly = true;
            this.gridColumnUserCount.SummaryItem.DisplayFormat = resources.GetString("gridColumnUserCount.SummaryItem.DisplayFormat");
            this.gridColumnUserCount.SummaryItem.FieldName = resources.GetString("gridColumnUserCount.SummaryItem.FieldName");
            this.gridColumnUserCount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridColumnUserCount.ToolTip = resources.GetString("gridColumnUserCount.ToolTip");
            this.gridColumnUserCount.Visible = ((bool)(resources.GetObject("gridColumnUserCount.Visible")));
            this.gridColumnUserCount.VisibleIndex = ((int)(resources.GetObject("gridColumnUserCount.VisibleIndex")));
            this.gridColumnUserCount.Width = ((int)(resources.GetObject("gridColumnUserCount.Width")));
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
            // ViewControl_WorkTimeDoorGroup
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
            this.Name = "ViewControl_WorkTimeDoorGroup";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.tabPageGrid.ResumeLayout(false);
            this.tabPagePreview.ResumeLayout(false);
            this.tabControlItemList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_WorkTimeDoorGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_WorkTimeDoorGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

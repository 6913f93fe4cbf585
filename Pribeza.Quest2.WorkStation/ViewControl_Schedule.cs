/*
 * Shows the model's list of Schedule objects in a read-only DevExpress grid, inside the list
 * control that BaseControl_ItemsList provides. The constructor builds the designer layout. It then
 * gives the base fields a view bound to that list and grid, plus the grid view, the editor type
 * and the item type, before calling SetViewParam. Adding an item creates a new object of the
 * stored item type and lets the stored editor fill it in. The object is handed to the model's
 * controller only if the editor confirms.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList.StyleFormatConditions;
using System.Data;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation {
    /// <summary>
    /// Summary description for ViewControl_Schedule.
    /// </summary>
    public class ViewControl_Schedule : BaseControl_ItemsList {
        private DevExpress.XtraGrid.GridControl ScheduleGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnScheduleTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnScheduleLinkCount;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public ViewControl_Schedule() {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();

            // This runs after InitializeComponent because the view needs ScheduleGridControl to
            // already exist. All the base fields below are assigned before SetViewParam is called.
            myView = new View_BaseControl_ItemsList((Model)WSContext.wsModel, WSContext.wsModel.GetDatabaseObjectList(typeof(Schedule)), ScheduleGridControl);
            gridItemView = gridView1;
            gridItems = ScheduleGridControl;
            myEditorType = (typeof(Editor_Schedule));
            itemsType = typeof(Schedule);
            SetViewParam();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if(components != null) {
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
        void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ViewControl_Schedule));
            this.ScheduleGridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnScheduleTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnScheduleLinkCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tabPageGrid.SuspendLayout();
            this.tabPagePreview.SuspendLayout();
            this.tabControlItemList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScheduleGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTaslConfigCaption
            // 
            this.labelTaslConfigCaption.Name = "labelTaslConfigCaption";
            // 
            // tabPageGrid
            // 
            this.tabPageGrid.Controls.Add(this.ScheduleGridControl);
            this.tabPageGrid.Name = "tabPageGrid";
            this.tabPageGrid.Controls.SetChildIndex(this.ScheduleGridControl, 0);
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
            // ScheduleGridControl
            // 
            this.ScheduleGridControl.AccessibleDescription = resources.GetString("ScheduleGridControl.AccessibleDescription");
            this.ScheduleGridControl.AccessibleName = resources.GetString("ScheduleGridControl.AccessibleName");
            this.ScheduleGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ScheduleGridControl.Anchor")));
            this.ScheduleGridControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ScheduleGridControl.BackgroundImage")));
            this.ScheduleGridControl.DataMember = resources.GetString("ScheduleGridControl.DataMember");
            this.ScheduleGridControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ScheduleGridControl.Dock")));
            // 
            // ScheduleGridControl.EmbeddedNavigator
            // 
            this.ScheduleGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("ScheduleGridControl.EmbeddedNavigator.AccessibleDescription");
            this.ScheduleGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("ScheduleGridControl.EmbeddedNavigator.AccessibleName");
            this.ScheduleGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ScheduleGridControl.EmbeddedNavigator.Anchor")));
            this.ScheduleGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ScheduleGridControl.EmbeddedNavigator.BackgroundImage")));
            this.ScheduleGridControl.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("ScheduleGridControl.EmbeddedNavigator.Enabled")));
            this.ScheduleGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ScheduleGridControl.EmbeddedNavigator.ImeMode")));
            this.ScheduleGridControl.EmbeddedNavigator.Name = "";
            this.ScheduleGridControl.EmbeddedNavigator.Text = resources.GetString("ScheduleGridControl.EmbeddedNavigator.Text");
            this.ScheduleGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("ScheduleGridControl.EmbeddedNavigator.TextLocation")));
            this.ScheduleGridControl.EmbeddedNavigator.TextStringFormat = resources.GetString("ScheduleGridControl.EmbeddedNavigator.TextStringFormat");
            this.ScheduleGridControl.EmbeddedNavigator.ToolTip = resources.GetString("ScheduleGridControl.EmbeddedNavigator.ToolTip");
            this.ScheduleGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("ScheduleGridControl.EmbeddedNavigator.ToolTipIconType")));
            this.ScheduleGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("ScheduleGridControl.EmbeddedNavigator.ToolTipTitle");
            this.ScheduleGridControl.Enabled = ((bool)(resources.GetObject("ScheduleGridControl.Enabled")));
            this.ScheduleGridControl.Font = ((System.Drawing.Font)(resources.GetObject("ScheduleGridControl.Font")));
            this.ScheduleGridControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ScheduleGridControl.ImeMode")));
            this.ScheduleGridControl.Location = ((System.Drawing.Point)(resources.GetObject("ScheduleGridControl.Location")));
            this.ScheduleGridControl.MainView = this.gridView1;
            this.ScheduleGridControl.Name = "ScheduleGridControl";
            this.ScheduleGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                                                                                                                           this.repositoryItemTextEdit1});
            this.ScheduleGridControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ScheduleGridControl.RightToLeft")));
            this.ScheduleGridControl.Size = ((System.Drawing.Size)(resources.GetObject("ScheduleGridControl.Size")));
            this.ScheduleGridControl.TabIndex = ((int)(resources.GetObject("ScheduleGridControl.TabIndex")));
            this.ScheduleGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                                                                                                               this.gridView1});
            this.ScheduleGridControl.Visible = ((bool)(resources.GetObject("ScheduleGridControl.Visible")));
            // 
            // gridView1
            // 
            this.gridView1.ChildGridLevelName = resources.GetString("gridView1.ChildGridLevelName");
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                                                                                             this.gridColumnName,
                                                                                             this.gridColumnScheduleTypeName,
                                                                                             this.gridColumnDescription,
                                                                                             this.gridColumnScheduleLinkCount});
            this.gridView1.GridControl = this.ScheduleGridControl;
            this.gridView1.GroupFormat = resources.GetString("gridView1.GroupFormat");
            this.gridView1.GroupPanelText = resources.GetString("gridView1.GroupPanelText");
            this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                                                                                               new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
            this.gridView1.Name = "gridView1";
            this.gridView1.NewItemRowText = resources.GetString("gridView1.NewItemRowText");
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.PreviewFieldName = resources.GetString("gridView1.PreviewFieldName");
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                                                                                                      new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnName, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gridView1.VertScrollTipFieldName = resources.GetString("gridView1.VertScrollTipFieldName");
            this.gridView1.ViewCaption = resources.GetString("gridView1.ViewCaption");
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
            this.gridColumnName.OptionsColumn.AllowFocus = false;
            this.gridColumnName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnName.OptionsColumn.ReadOnly = true;
            this.gridColumnName.ToolTip = resources.GetString("gridColumnName.ToolTip");
            this.gridColumnName.Visible = ((bool)(resources.GetObject("gridColumnName.Visible")));
            this.gridColumnName.VisibleIndex = ((int)(resources.GetObject("gridColumnName.VisibleIndex")));
            this.gridColumnName.Width = ((int)(resources.GetObject("gridColumnName.Width")));
            // 
            // gridColumnScheduleTypeName
            // 
            this.gridColumnScheduleTypeName.Caption = resources.GetString("gridColumnScheduleTypeName.Caption");
            this.gridColumnScheduleTypeName.CustomizationCaption = resources.GetString("gridColumnScheduleTypeName.CustomizationCaption");
            this.gridColumnScheduleTypeName.FieldName = "ScheduleTypeName";
            this.gridColumnScheduleTypeName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnScheduleTypeName.Fixed")));
            this.gridColumnScheduleTypeName.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnScheduleTypeName.ImageAlignment")));
            this.gridColumnScheduleTypeName.ImageIndex = ((int)(resources.GetObject("gridColumnScheduleTypeName.ImageIndex")));
            this.gridColumnScheduleTypeName.Name = "gridColumnScheduleTypeName";
            this.gridColumnScheduleTypeName.OptionsColumn.AllowFocus = false;
            this.gridColumnScheduleTypeName.OptionsColumn.ReadOnly = true;
            this.gridColumnScheduleTypeName.ToolTip = resources.GetString("gridColumnScheduleTypeName.ToolTip");
            this.gridColumnScheduleTypeName.Visible = ((bool)(resources.GetObject("gridColumnScheduleTypeName.Visible")));
            this.gridColumnScheduleTypeName.VisibleIndex = ((int)(resources.GetObject("gridColumnScheduleTypeName.VisibleIndex")));
            this.gridColumnScheduleTypeName.Width = ((int)(resources.GetObject("gridColumnScheduleTypeName.Width")));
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
            this.gridColumnDescription.OptionsColumn.AllowFocus = false;
            this.gridColumnDescription.OptionsColumn.ReadOnly = true;
            this.gridColumnDescription.ToolTip = resources.GetString("gridColumnDescription.ToolTip");
            this.gridColumnDescription.Visible = ((bool)(resources.GetObject("gridColumnDescription.Visible")));
            this.gridColumnDescription.VisibleIndex = ((int)(resources.GetObject("gridColumnDescription.VisibleIndex")));
            this.gridColumnDescription.Width = ((int)(resources.GetObject("gridColumnDescription.Width")));
            // 
            // gridColumnScheduleLinkCount
            // 
            this.gridColumnScheduleLinkCount.Caption = resources.GetString("gridColumnScheduleLinkCount.Caption");
            this.gridColumnScheduleLinkCount.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumnScheduleLinkCount.CustomizationCaption = resources.GetString("gridColumnScheduleLinkCount.CustomizationCaption");
            this.gridColumnScheduleLinkCount.FieldName = "scheduleLinkCount";
            this.gridColumnScheduleLinkCount.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnScheduleLinkCount.Fixed")));
            this.gridColumnScheduleLinkCount.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnScheduleLinkCount.ImageAlignment")));
            this.gridColumnScheduleLinkCount.ImageIndex = ((int)(resources.GetObject("gridColumnScheduleLinkCount.ImageIndex")));
            this.gridColumnScheduleLinkCount.Name = "gridColumnScheduleLinkCount";
            this.gridColumnScheduleLinkCount.OptionsColumn.AllowEdit = false;
            this.gridColumnScheduleLinkCount.OptionsColumn.AllowFocus = false;
            this.gridColumnScheduleLinkCount.OptionsColumn.ReadOnly = true;
            this.gridColumnScheduleLinkCount.SummaryItem.DisplayFormat = resources.GetString("gridColumnScheduleLinkCount.SummaryItem.DisplayFormat");
            this.gridColumnScheduleLinkCount.SummaryItem.FieldName = resources.GetString("gridColumnScheduleLinkCount.SummaryItem.FieldName");
            this.gridColumnScheduleLinkCount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridColumnScheduleLinkCount.ToolTip = resources.GetString("gridColumnScheduleLinkCount.ToolTip");
            this.gridColumnScheduleLinkCount.Visible = ((bool)(resources.GetObject("gridColumnScheduleLinkCount.Visible")));
            this.gridColumnScheduleLinkCount.VisibleIndex = ((int)(resources.GetObject("gridColumnScheduleLinkCount.VisibleIndex")));
            this.gridColumnScheduleLinkCount.Width = ((int)(resources.GetObject("gridColumnScheduleLinkCount.Width")));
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
            // ViewControl_Schedule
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
            this.Name = "ViewControl_Schedule";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.tabPageGrid.ResumeLayout(false);
            this.tabPagePreview.ResumeLayout(false);
            this.tabControlItemList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ScheduleGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        protected override void buttonAdd_Click(object sender, System.EventArgs e) {
            // Nothing happens when no item type has been set.
            if (itemsType == null)
                return;

            // The item type must have a parameterless constructor and derive from DatabaseObject,
            // or this line throws.
            DatabaseObject item = (DatabaseObject)Activator.CreateInstance(itemsType);
            item.Model = WSContext.wsModel;

            CommonLibrary.Classes.DatabaseObjectWithName itemWithName = item as CommonLibrary.Classes.DatabaseObjectWithName;
            // Only objects with a name get uniqName before the editor opens; other objects go to
            // the editor unchanged.
            if (itemWithName != null) {
                itemWithName.uniqName();
            }

            BaseEditor editor = (BaseEditor)Activator.CreateInstance(myEditorType);
            // If exec returns false, nothing is added. If the controller's result is false, the
            // OperationError message is shown and PostAddObject is skipped.
            if (editor.exec(item, BaseEditor.EditorOperation.Add)) {
                if (!(bool)myView.wsModel.controller.Add(item))
                    System.Windows.Forms.MessageBox.Show(WSContext.wsResourse.OperationError);
                else
                    PostAddObject(item);
            }
        }
    }
}

/*
 * Shows the workstation model's Post objects in a DevExpress grid that the user cannot edit,
 * sorted by name, with a layout loaded from resources. The constructor hands the grid to the base
 * list view and sets PostEditor as the item editor. Refresh reloads the User list before running
 * the base refresh.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using System.Text;

using DevExpress.Utils;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
    public class ViewControl_Post : BaseControl_ItemsList
    {
        private Container components = null;
        private DevExpress.XtraGrid.GridControl PostGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPostUserCount;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNameEng;

        public ViewControl_Post()
        {
            InitializeComponent();

            // This has to follow InitializeComponent, because PostGridControl is null until then.
            myView = new View_BaseControl_ItemsList((Model)WSContext.wsModel, WSContext.wsModel.GetDatabaseObjectList(typeof(Post)), PostGridControl);

            gridItemView = gridView;
            gridItems = PostGridControl;

            myEditorType = typeof(PostEditor);
            itemsType = typeof(Post);

            SetViewParam();
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ViewControl_Post));
            this.PostGridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPostUserCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumnNameEng = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabPageGrid.SuspendLayout();
            this.tabPagePreview.SuspendLayout();
            this.tabControlItemList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PostGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTaslConfigCaption
            // 
            this.labelTaslConfigCaption.Name = "labelTaslConfigCaption";
            // 
            // tabPageGrid
            // 
            this.tabPageGrid.Controls.Add(this.PostGridControl);
            this.tabPageGrid.Name = "tabPageGrid";
            this.tabPageGrid.Controls.SetChildIndex(this.PostGridControl, 0);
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
            // PostGridControl
            // 
            this.PostGridControl.AccessibleDescription = resources.GetString("PostGridControl.AccessibleDescription");
            this.PostGridControl.AccessibleName = resources.GetString("PostGridControl.AccessibleName");
            this.PostGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PostGridControl.Anchor")));
            this.PostGridControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PostGridControl.BackgroundImage")));
            this.PostGridControl.DataMember = resources.GetString("PostGridControl.DataMember");
            this.PostGridControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PostGridControl.Dock")));
            this.PostGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("PostGridControl.EmbeddedNavigator.AccessibleDescription");
            this.PostGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("PostGridControl.EmbeddedNavigator.AccessibleName");
            this.PostGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PostGridControl.EmbeddedNavigator.Anchor")));
            this.PostGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PostGridControl.EmbeddedNavigator.BackgroundImage")));
            this.PostGridControl.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("PostGridControl.EmbeddedNavigator.Enabled")));
            this.PostGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PostGridControl.EmbeddedNavigator.ImeMode")));
            this.PostGridControl.EmbeddedNavigator.Name = "";
            this.PostGridControl.EmbeddedNavigator.SuperTip = ((DevExpress.Utils.SuperToolTip)(resources.GetObject("PostGridControl.EmbeddedNavigator.SuperTip")));
            this.PostGridControl.EmbeddedNavigator.Text = resources.GetString("PostGridControl.EmbeddedNavigator.Text");
            this.PostGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("PostGridControl.EmbeddedNavigator.TextLocation")));
            this.PostGridControl.EmbeddedNavigator.TextStringFormat = resources.GetString("PostGridControl.EmbeddedNavigator.TextStringFormat");
            this.PostGridControl.EmbeddedNavigator.ToolTip = resources.GetString("PostGridControl.EmbeddedNavigator.ToolTip");
            this.PostGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("PostGridControl.EmbeddedNavigator.ToolTipIconType")));
            this.PostGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("PostGridControl.EmbeddedNavigator.ToolTipTitle");
            this.PostGridControl.Enabled = ((bool)(resources.GetObject("PostGridControl.Enabled")));
            this.PostGridControl.Font = ((System.Drawing.Font)(resources.GetObject("PostGridControl.Font")));
            this.PostGridControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PostGridControl.ImeMode")));
            this.PostGridControl.Location = ((System.Drawing.Point)(resources.GetObject("PostGridControl.Location")));
            this.PostGridControl.MainView = this.gridView;
            this.PostGridControl.Name = "PostGridControl";
            this.PostGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                                                                                                                       this.repositoryItemTextEdit1});
            this.PostGridControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PostGridControl.RightToLeft")));
            this.PostGridControl.Size = ((System.Drawing.Size)(resources.GetObject("PostGridControl.Size")));
            this.PostGridControl.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.PostGridControl.TabIndex = ((int)(resources.GetObject("PostGridControl.TabIndex")));
            this.PostGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                                                                                                           this.gridView});
            this.PostGridControl.Visible = ((bool)(resources.GetObject("PostGridControl.Visible")));
            // 
            // gridView
            // 
            this.gridView.ChildGridLevelName = resources.GetString("gridView.ChildGridLevelName");
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                                                                                            this.gridColumnName,
                                                                                            this.gridColumnNameEng,
                                                                                            this.gridColumnPostUserCount});
            this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView.GridControl = this.PostGridControl;
            this.gridView.GroupFormat = resources.GetString("gridView.GroupFormat");
            this.gridView.GroupPanelText = resources.GetString("gridView.GroupPanelText");
            this.gridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                                                                                              new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
            this.gridView.Name = "gridView";
            this.gridView.NewItemRowText = resources.GetString("gridView.NewItemRowText");
            this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView.OptionsView.ShowAutoFilterRow = true;
            this.gridView.PreviewFieldName = resources.GetString("gridView.PreviewFieldName");
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                                                                                                     new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView.VertScrollTipFieldName = resources.GetString("gridView.VertScrollTipFieldName");
            this.gridView.ViewCaption = resources.GetString("gridView.ViewCaption");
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
            // gridColumnPostUserCount
            // 
            this.gridColumnPostUserCount.Caption = resources.GetString("gridColumnPostUserCount.Caption");
            this.gridColumnPostUserCount.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumnPostUserCount.CustomizationCaption = resources.GetString("gridColumnPostUserCount.CustomizationCaption");
            this.gridColumnPostUserCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnPostUserCount.FieldName = "postUserCount";
            this.gridColumnPostUserCount.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnPostUserCount.Fixed")));
            this.gridColumnPostUserCount.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnPostUserCount.ImageAlignment")));
            this.gridColumnPostUserCount.ImageIndex = ((int)(resources.GetObject("gridColumnPostUserCount.ImageIndex")));
            this.gridColumnPostUserCount.Name = "gridColumnPostUserCount";
            this.gridColumnPostUserCount.OptionsColumn.AllowEdit = false;
            this.gridColumnPostUserCount.OptionsColumn.AllowFocus = false;
            this.gridColumnPostUserCount.OptionsColumn.ReadOnly = true;
            this.gridColumnPostUserCount.SummaryItem.DisplayFormat = resources.GetString("gridColumnPostUserCount.SummaryItem.DisplayFormat");
            this.gridColumnPostUserCount.SummaryItem.FieldName = resources.GetString("gridColumnPostUserCount.SummaryItem.FieldName");
            this.gridColumnPostUserCount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridColumnPostUserCount.ToolTip = resources.GetString("gridColumnPostUserCount.ToolTip");
            this.gridColumnPostUserCount.Visible = ((bool)(resources.GetObject("gridColumnPostUserCount.Visible")));
            this.gridColumnPostUserCount.VisibleIndex = ((int)(resources.GetObject("gridColumnPostUserCount.VisibleIndex")));
            this.gridColumnPostUserCount.Width = ((int)(resources.GetObject("gridColumnPostUserCount.Width")));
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
            // gridColumnNameEng
            // 
            this.gridColumnNameEng.Caption = resources.GetString("gridColumnNameEng.Caption");
            this.gridColumnNameEng.CustomizationCaption = resources.GetString("gridColumnNameEng.CustomizationCaption");
            this.gridColumnNameEng.FieldName = "NameEng";
            this.gridColumnNameEng.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnNameEng.Fixed")));
            this.gridColumnNameEng.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnNameEng.ImageAlignment")));
            this.gridColumnNameEng.ImageIndex = ((int)(resources.GetObject("gridColumnNameEng.ImageIndex")));
            this.gridColumnNameEng.Name = "gridColumnNameEng";
            this.gridColumnNameEng.OptionsColumn.AllowEdit = false;
            this.gridColumnNameEng.OptionsColumn.AllowFocus = false;
            this.gridColumnNameEng.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnNameEng.OptionsColumn.ReadOnly = true;
            this.gridColumnNameEng.ToolTip = resources.GetString("gridColumnNameEng.ToolTip");
            this.gridColumnNameEng.Visible = ((bool)(resources.GetObject("gridColumnNameEng.Visible")));
            this.gridColumnNameEng.VisibleIndex = ((int)(resources.GetObject("gridColumnNameEng.VisibleIndex")));
            this.gridColumnNameEng.Width = ((int)(resources.GetObject("gridColumnNameEng.Width")));
            // 
            // ViewControl_Post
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
            this.Name = "ViewControl_Post";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.tabPageGrid.ResumeLayout(false);
            this.tabPagePreview.ResumeLayout(false);
            this.tabControlItemList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PostGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        protected override void buttonRefresh_Click(object sender, System.EventArgs e)
        {
            // Users are reloaded first, so the base refresh runs after the User list is current.
            WSContext.wsModel.LoadList(typeof(User));
            base.buttonRefresh_Click(sender, e);
        }
    }
}

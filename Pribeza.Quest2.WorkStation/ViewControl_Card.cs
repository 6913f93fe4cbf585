/*
 * Shows the model's Key objects in a DevExpress grid with Editor_Key as the item editor, inside
 * the shared items-list control. The constructor first builds the designer layout, then hands the
 * model's Key list and the grid to View_BaseControl_ItemsList, and then fills the base-class
 * fields that name the grid, the editor type and the item type before SetViewParam runs. The grid
 * has four read-only columns bound to KeyCode, MyKeyTypeName, MyUserName and GridDescription, and
 * it is sorted ascending by KeyCode. Refresh reloads the model's User list before the base
 * refresh.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Columns;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
        /// <summary>
        /// ViewControl устройств учета доступа
        /// </summary>
    public class ViewControl_Card: BaseControl_ItemsList
    {
        /// <summary>
        /// Created in InitializeComponent, so these fields are null until it has run.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCardCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCardType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUser;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDescription;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        /// <summary>
        /// Stays null here, so Dispose skips it and only the base disposal runs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region ---------------------------- Initialization  -------------------------------------
        /// <summary>
        /// ctor
        /// </summary>
        public ViewControl_Card( )
        {
            InitializeComponent();

            // Must follow InitializeComponent, or a null gridControl would be passed to the view.
            myView = new View_BaseControl_ItemsList(WSContext.wsModel, WSContext.wsModel.GetDatabaseObjectList(typeof(Key)), gridControl );
            // The base class reaches the grid through these fields, which point to the same grid
            // the view was given.
            this.gridItemView = gridView;
            this.gridItems = gridControl;

            // Tells the base class which editor opens items and which object type the list holds.
            this.myEditorType  = typeof(Editor_Key);
            this.itemsType = typeof(Key);

            //устанавливаем значения пар для фильтрации в гриде. При загрузке значения в контрол 
            //фильтрации заноситься на основе этих пар
            SetViewParam();
        }

        /// <summary>
        /// Освобождаем ресурсы
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialization
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ViewControl_Card));
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnCardCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCardType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDescription = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.tabPageGrid.Size = ((System.Drawing.Size)(resources.GetObject("tabPageGrid.Size")));
            this.tabPageGrid.Controls.SetChildIndex(this.gridControl, 0);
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
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = ((System.Drawing.Size)(resources.GetObject("toolBar.Size")));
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
            this.gridColumnCardCode,
            this.gridColumnCardType,
            this.gridColumnUser,
            this.gridColumnDescription});
            this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView.GridControl = this.gridControl;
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
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnCardCode, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView.VertScrollTipFieldName = resources.GetString("gridView.VertScrollTipFieldName");
            this.gridView.ViewCaption = resources.GetString("gridView.ViewCaption");
            // 
            // gridColumnCardCode
            // 
            this.gridColumnCardCode.Caption = resources.GetString("gridColumnCardCode.Caption");
            this.gridColumnCardCode.CustomizationCaption = resources.GetString("gridColumnCardCode.CustomizationCaption");
            this.gridColumnCardCode.FieldName = "KeyCode";
            this.gridColumnCardCode.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnCardCode.Fixed")));
            this.gridColumnCardCode.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnCardCode.ImageAlignment")));
            this.gridColumnCardCode.ImageIndex = ((int)(resources.GetObject("gridColumnCardCode.ImageIndex")));
            this.gridColumnCardCode.Name = "gridColumnCardCode";
            this.gridColumnCardCode.OptionsColumn.AllowFocus = false;
            this.gridColumnCardCode.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnCardCode.OptionsColumn.ReadOnly = true;
            this.gridColumnCardCode.ToolTip = resources.GetString("gridColumnCardCode.ToolTip");
            this.gridColumnCardCode.Visible = ((bool)(resources.GetObject("gridColumnCardCode.Visible")));
            this.gridColumnCardCode.VisibleIndex = ((int)(resources.GetObject("gridColumnCardCode.VisibleIndex")));
            this.gridColumnCardCode.Width = ((int)(resources.GetObject("gridColumnCardCode.Width")));
            // 
            // gridColumnCardType
            // 
            this.gridColumnCardType.Caption = resources.GetString("gridColumnCardType.Caption");
            this.gridColumnCardType.CustomizationCaption = resources.GetString("gridColumnCardType.CustomizationCaption");
            this.gridColumnCardType.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnCardType.FieldName = "MyKeyTypeName";
            this.gridColumnCardType.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnCardType.Fixed")));
            this.gridColumnCardType.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnCardType.ImageAlignment")));
            this.gridColumnCardType.ImageIndex = ((int)(resources.GetObject("gridColumnCardType.ImageIndex")));
            this.gridColumnCardType.Name = "gridColumnCardType";
            this.gridColumnCardType.OptionsColumn.AllowFocus = false;
            this.gridColumnCardType.OptionsColumn.ReadOnly = true;
            this.gridColumnCardType.ToolTip = resources.GetString("gridColumnCardType.ToolTip");
            this.gridColumnCardType.Visible = ((bool)(resources.GetObject("gridColumnCardType.Visible")));
            this.gridColumnCardType.VisibleIndex = ((int)(resources.GetObject("gridColumnCardType.VisibleIndex")));
            this.gridColumnCardType.Width = ((int)(resources.GetObject("gridColumnCardType.Width")));
            // 
            // gridColumnUser
            // 
            this.gridColumnUser.Caption = resources.GetString("gridColumnUser.Caption");
            this.gridColumnUser.CustomizationCaption = resources.GetString("gridColumnUser.CustomizationCaption");
            this.gridColumnUser.FieldName = "MyUserName";
            this.gridColumnUser.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnUser.Fixed")));
            this.gridColumnUser.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnUser.ImageAlignment")));
            this.gridColumnUser.ImageIndex = ((int)(resources.GetObject("gridColumnUser.ImageIndex")));
            this.gridColumnUser.Name = "gridColumnUser";
            this.gridColumnUser.OptionsColumn.AllowFocus = false;
            this.gridColumnUser.OptionsColumn.ReadOnly = true;
            this.gridColumnUser.SummaryItem.DisplayFormat = resources.GetString("gridColumnUser.SummaryItem.DisplayFormat");
            this.gridColumnUser.SummaryItem.FieldName = resources.GetString("gridColumnUser.SummaryItem.FieldName");
            this.gridColumnUser.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridColumnUser.ToolTip = resources.GetString("gridColumnUser.ToolTip");
            this.gridColumnUser.Visible = ((bool)(resources.GetObject("gridColumnUser.Visible")));
            this.gridColumnUser.VisibleIndex = ((int)(resources.GetObject("gridColumnUser.VisibleIndex")));
            this.gridColumnUser.Width = ((int)(resources.GetObject("gridColumnUser.Width")));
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
            // ViewControl_Card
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
            this.Name = "ViewControl_Card";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.tabPageGrid.ResumeLayout(false);
            this.tabPagePreview.ResumeLayout(false);
            this.tabControlItemList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region -------------------------- Actions ------------------------
        protected override void buttonRefresh_Click(object sender, EventArgs e)
        {
            // Runs before the base refresh, so the User list is already reloaded when the base
            // class refreshes the key list.
            WSContext.wsModel.LoadList(typeof(User));
            base.buttonRefresh_Click(sender, e);
        }
        
        #endregion
    }

}

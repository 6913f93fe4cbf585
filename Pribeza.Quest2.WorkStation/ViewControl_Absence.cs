/*
 * Shows absence records in a DevExpress grid inside an inherited item-list control. The
 * constructor first builds the grid, then passes the model's absence list and that grid to a base
 * view object and fills the inherited grid, editor and item-type fields, calling SetViewParam
 * last. All five columns are non-editable.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	public class ViewControl_Absence : BaseControl_ItemsList
	{
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnAbsenceBegin;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnAbsenceEnd;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnUserName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnWorktimeRate;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnAbsenceTypeName;
		private DevExpress.XtraGrid.GridControl gridControl_Absence;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Absence;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private System.ComponentModel.IContainer components = null;


		public ViewControl_Absence()
		{
			InitializeComponent();
			// Must follow InitializeComponent, since gridControl_Absence is null until that call
			// creates it.
			this.myView = new View_BaseControl_ItemsList((Model) WSContext.wsModel,
														 WSContext.wsModel.GetDatabaseObjectList(typeof (Absence)), gridControl_Absence);
			this.gridItemView = gridView_Absence;
			this.gridItems = gridControl_Absence;
			this.myEditorType = typeof (Editor_Absence);
			this.itemsType = typeof (Absence);

			this.SetViewParam();
		}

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
		/// Columns bind by FieldName, and rows sort by begin, then end, both descending, so the
		/// latest absence comes first.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof (ViewControl_Absence));
			this.gridControl_Absence = new DevExpress.XtraGrid.GridControl();
			this.gridView_Absence = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnAbsenceBegin = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnAbsenceEnd = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnUserName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnWorktimeRate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridColumnAbsenceTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tabPageGrid.SuspendLayout();
			this.tabPagePreview.SuspendLayout();
			this.tabControlItemList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.gridControl_Absence)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.gridView_Absence)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.repositoryItemTextEdit1)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTaslConfigCaption
			// 
			this.labelTaslConfigCaption.AccessibleDescription = resources.GetString("labelTaslConfigCaption.AccessibleDescription");
			this.labelTaslConfigCaption.AccessibleName = resources.GetString("labelTaslConfigCaption.AccessibleName");
			this.labelTaslConfigCaption.Name = "labelTaslConfigCaption";
			// 
			// tabPageGrid
			// 
			this.tabPageGrid.Controls.Add(this.gridControl_Absence);
			this.tabPageGrid.Location = ((System.Drawing.Point) (resources.GetObject("tabPageGrid.Location")));
			this.tabPageGrid.Name = "tabPageGrid";
			this.tabPageGrid.Size = ((System.Drawing.Size) (resources.GetObject("tabPageGrid.Size")));
			this.tabPageGrid.Controls.SetChildIndex(this.gridControl_Absence, 0);
			// 
			// tabPagePreview
			// 
			this.tabPagePreview.AccessibleDescription = resources.GetString("tabPagePreview.AccessibleDescription");
			this.tabPagePreview.AccessibleName = resources.GetString("tabPagePreview.AccessibleName");
			this.tabPagePreview.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("tabPagePreview.BackgroundImage")));
			this.tabPagePreview.Name = "tabPagePreview";
			// 
			// tabControlItemList
			// 
			this.tabControlItemList.Name = "tabControlItemList";
			this.tabControlItemList.SelectedIndex = 0;
			// 
			// toolBar
			// 
			this.toolBar.Name = "toolBar";
			// 
			// questPrintPreviewControl
			// 
			this.questPrintPreviewControl.Name = "questPrintPreviewControl";
			// 
			// gridControl_Absence
			// 
			this.gridControl_Absence.AccessibleDescription = resources.GetString("gridControl_Absence.AccessibleDescription");
			this.gridControl_Absence.AccessibleName = resources.GetString("gridControl_Absence.AccessibleName");
			this.gridControl_Absence.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("gridControl_Absence.Anchor")));
			this.gridControl_Absence.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("gridControl_Absence.BackgroundImage")));
			this.gridControl_Absence.DataMember = resources.GetString("gridControl_Absence.DataMember");
			this.gridControl_Absence.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("gridControl_Absence.Dock")));
			this.gridControl_Absence.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl_Absence.EmbeddedNavigator.AccessibleDescription");
			this.gridControl_Absence.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl_Absence.EmbeddedNavigator.AccessibleName");
			this.gridControl_Absence.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("gridControl_Absence.EmbeddedNavigator.Anchor")));
			this.gridControl_Absence.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("gridControl_Absence.EmbeddedNavigator.BackgroundImage")));
			this.gridControl_Absence.EmbeddedNavigator.Enabled = ((bool) (resources.GetObject("gridControl_Absence.EmbeddedNavigator.Enabled")));
			this.gridControl_Absence.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("gridControl_Absence.EmbeddedNavigator.ImeMode")));
			this.gridControl_Absence.EmbeddedNavigator.Name = "";
			this.gridControl_Absence.EmbeddedNavigator.Text = resources.GetString("gridControl_Absence.EmbeddedNavigator.Text");
			this.gridControl_Absence.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation) (resources.GetObject("gridControl_Absence.EmbeddedNavigator.TextLocation")));
			this.gridControl_Absence.EmbeddedNavigator.TextStringFormat = resources.GetString("gridControl_Absence.EmbeddedNavigator.TextStringFormat");
			this.gridControl_Absence.EmbeddedNavigator.ToolTip = resources.GetString("gridControl_Absence.EmbeddedNavigator.ToolTip");
			this.gridControl_Absence.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType) (resources.GetObject("gridControl_Absence.EmbeddedNavigator.ToolTipIconType")));
			this.gridControl_Absence.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl_Absence.EmbeddedNavigator.ToolTipTitle");
			this.gridControl_Absence.Enabled = ((bool) (resources.GetObject("gridControl_Absence.Enabled")));
			this.gridControl_Absence.Font = ((System.Drawing.Font) (resources.GetObject("gridControl_Absence.Font")));
			this.gridControl_Absence.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("gridControl_Absence.ImeMode")));
			this.gridControl_Absence.Location = ((System.Drawing.Point) (resources.GetObject("gridControl_Absence.Location")));
			this.gridControl_Absence.MainView = this.gridView_Absence;
			this.gridControl_Absence.Name = "gridControl_Absence";
			this.gridControl_Absence.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																														 this.repositoryItemTextEdit1});
			this.gridControl_Absence.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("gridControl_Absence.RightToLeft")));
			this.gridControl_Absence.Size = ((System.Drawing.Size) (resources.GetObject("gridControl_Absence.Size")));
			this.gridControl_Absence.TabIndex = ((int) (resources.GetObject("gridControl_Absence.TabIndex")));
			this.gridControl_Absence.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																											   this.gridView_Absence});
			this.gridControl_Absence.Visible = ((bool) (resources.GetObject("gridControl_Absence.Visible")));
			// 
			// gridView_Absence
			// 
			this.gridView_Absence.ChildGridLevelName = resources.GetString("gridView_Absence.ChildGridLevelName");
			this.gridView_Absence.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																									this.gridColumnAbsenceBegin,
																									this.gridColumnAbsenceEnd,
																									this.gridColumnUserName,
																									this.gridColumnWorktimeRate,
																									this.gridColumnAbsenceTypeName});
			this.gridView_Absence.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridView_Absence.GridControl = this.gridControl_Absence;
			this.gridView_Absence.GroupFormat = resources.GetString("gridView_Absence.GroupFormat");
			this.gridView_Absence.GroupPanelText = resources.GetString("gridView_Absence.GroupPanelText");
			this.gridView_Absence.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																									  new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridView_Absence.Name = "gridView_Absence";
			this.gridView_Absence.NewItemRowText = resources.GetString("gridView_Absence.NewItemRowText");
			this.gridView_Absence.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridView_Absence.OptionsView.ShowAutoFilterRow = true;
			this.gridView_Absence.PreviewFieldName = resources.GetString("gridView_Absence.PreviewFieldName");
			this.gridView_Absence.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																											 new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnAbsenceBegin, DevExpress.Data.ColumnSortOrder.Descending),
																											 new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnAbsenceEnd, DevExpress.Data.ColumnSortOrder.Descending)});
			this.gridView_Absence.VertScrollTipFieldName = resources.GetString("gridView_Absence.VertScrollTipFieldName");
			this.gridView_Absence.ViewCaption = resources.GetString("gridView_Absence.ViewCaption");
			// 
			// gridColumnAbsenceBegin
			// 
			this.gridColumnAbsenceBegin.Caption = resources.GetString("gridColumnAbsenceBegin.Caption");
			this.gridColumnAbsenceBegin.CustomizationCaption = resources.GetString("gridColumnAbsenceBegin.CustomizationCaption");
			this.gridColumnAbsenceBegin.FieldName = "AbsenceBeginForGrid";
			this.gridColumnAbsenceBegin.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle) (resources.GetObject("gridColumnAbsenceBegin.Fixed")));
			this.gridColumnAbsenceBegin.ImageAlignment = ((System.Drawing.StringAlignment) (resources.GetObject("gridColumnAbsenceBegin.ImageAlignment")));
			this.gridColumnAbsenceBegin.ImageIndex = ((int) (resources.GetObject("gridColumnAbsenceBegin.ImageIndex")));
			this.gridColumnAbsenceBegin.Name = "gridColumnAbsenceBegin";
			this.gridColumnAbsenceBegin.OptionsColumn.AllowEdit = false;
			this.gridColumnAbsenceBegin.OptionsColumn.AllowFocus = false;
			this.gridColumnAbsenceBegin.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
			this.gridColumnAbsenceBegin.OptionsColumn.ReadOnly = true;
			this.gridColumnAbsenceBegin.ToolTip = resources.GetString("gridColumnAbsenceBegin.ToolTip");
			this.gridColumnAbsenceBegin.Visible = ((bool) (resources.GetObject("gridColumnAbsenceBegin.Visible")));
			this.gridColumnAbsenceBegin.VisibleIndex = ((int) (resources.GetObject("gridColumnAbsenceBegin.VisibleIndex")));
			this.gridColumnAbsenceBegin.Width = ((int) (resources.GetObject("gridColumnAbsenceBegin.Width")));
			// 
			// gridColumnAbsenceEnd
			// 
			this.gridColumnAbsenceEnd.Caption = resources.GetString("gridColumnAbsenceEnd.Caption");
			this.gridColumnAbsenceEnd.CustomizationCaption = resources.GetString("gridColumnAbsenceEnd.CustomizationCaption");
			this.gridColumnAbsenceEnd.FieldName = "AbsenceEndForGrid";
			this.gridColumnAbsenceEnd.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle) (resources.GetObject("gridColumnAbsenceEnd.Fixed")));
			this.gridColumnAbsenceEnd.ImageAlignment = ((System.Drawing.StringAlignment) (resources.GetObject("gridColumnAbsenceEnd.ImageAlignment")));
			this.gridColumnAbsenceEnd.ImageIndex = ((int) (resources.GetObject("gridColumnAbsenceEnd.ImageIndex")));
			this.gridColumnAbsenceEnd.Name = "gridColumnAbsenceEnd";
			this.gridColumnAbsenceEnd.OptionsColumn.AllowEdit = false;
			this.gridColumnAbsenceEnd.OptionsColumn.AllowFocus = false;
			this.gridColumnAbsenceEnd.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
			this.gridColumnAbsenceEnd.OptionsColumn.ReadOnly = true;
			this.gridColumnAbsenceEnd.ToolTip = resources.GetString("gridColumnAbsenceEnd.ToolTip");
			this.gridColumnAbsenceEnd.Visible = ((bool) (resources.GetObject("gridColumnAbsenceEnd.Visible")));
			this.gridColumnAbsenceEnd.VisibleIndex = ((int) (resources.GetObject("gridColumnAbsenceEnd.VisibleIndex")));
			this.gridColumnAbsenceEnd.Width = ((int) (resources.GetObject("gridColumnAbsenceEnd.Width")));
			// 
			// gridColumnUserName
			// 
			this.gridColumnUserName.Caption = resources.GetString("gridColumnUserName.Caption");
			this.gridColumnUserName.CustomizationCaption = resources.GetString("gridColumnUserName.CustomizationCaption");
			this.gridColumnUserName.FieldName = "UserName";
			this.gridColumnUserName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle) (resources.GetObject("gridColumnUserName.Fixed")));
			this.gridColumnUserName.ImageAlignment = ((System.Drawing.StringAlignment) (resources.GetObject("gridColumnUserName.ImageAlignment")));
			this.gridColumnUserName.ImageIndex = ((int) (resources.GetObject("gridColumnUserName.ImageIndex")));
			this.gridColumnUserName.Name = "gridColumnUserName";
			this.gridColumnUserName.OptionsColumn.AllowEdit = false;
			this.gridColumnUserName.OptionsColumn.AllowFocus = false;
			this.gridColumnUserName.OptionsColumn.ReadOnly = true;
			this.gridColumnUserName.ToolTip = resources.GetString("gridColumnUserName.ToolTip");
			this.gridColumnUserName.Visible = ((bool) (resources.GetObject("gridColumnUserName.Visible")));
			this.gridColumnUserName.VisibleIndex = ((int) (resources.GetObject("gridColumnUserName.VisibleIndex")));
			this.gridColumnUserName.Width = ((int) (resources.GetObject("gridColumnUserName.Width")));
			// 
			// gridColumnWorktimeRate
			// 
			this.gridColumnWorktimeRate.Caption = resources.GetString("gridColumnWorktimeRate.Caption");
			this.gridColumnWorktimeRate.ColumnEdit = this.repositoryItemTextEdit1;
			this.gridColumnWorktimeRate.CustomizationCaption = resources.GetString("gridColumnWorktimeRate.CustomizationCaption");
			this.gridColumnWorktimeRate.FieldName = "WorktimeRate";
			this.gridColumnWorktimeRate.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle) (resources.GetObject("gridColumnWorktimeRate.Fixed")));
			this.gridColumnWorktimeRate.ImageAlignment = ((System.Drawing.StringAlignment) (resources.GetObject("gridColumnWorktimeRate.ImageAlignment")));
			this.gridColumnWorktimeRate.ImageIndex = ((int) (resources.GetObject("gridColumnWorktimeRate.ImageIndex")));
			this.gridColumnWorktimeRate.Name = "gridColumnWorktimeRate";
			this.gridColumnWorktimeRate.OptionsColumn.AllowEdit = false;
			this.gridColumnWorktimeRate.OptionsColumn.AllowFocus = false;
			this.gridColumnWorktimeRate.OptionsColumn.ReadOnly = true;
			this.gridColumnWorktimeRate.ToolTip = resources.GetString("gridColumnWorktimeRate.ToolTip");
			this.gridColumnWorktimeRate.Visible = ((bool) (resources.GetObject("gridColumnWorktimeRate.Visible")));
			this.gridColumnWorktimeRate.VisibleIndex = ((int) (resources.GetObject("gridColumnWorktimeRate.VisibleIndex")));
			this.gridColumnWorktimeRate.Width = ((int) (resources.GetObject("gridColumnWorktimeRate.Width")));
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AccessibleDescription = resources.GetString("repositoryItemTextEdit1.AccessibleDescription");
			this.repositoryItemTextEdit1.AccessibleName = resources.GetString("repositoryItemTextEdit1.AccessibleName");
			this.repositoryItemTextEdit1.AutoHeight = ((bool) (resources.GetObject("repositoryItemTextEdit1.AutoHeight")));
			this.repositoryItemTextEdit1.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType) (resources.GetObject("repositoryItemTextEdit1.Mask.AutoComplete")));
			this.repositoryItemTextEdit1.Mask.BeepOnError = ((bool) (resources.GetObject("repositoryItemTextEdit1.Mask.BeepOnError")));
			this.repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask");
			this.repositoryItemTextEdit1.Mask.IgnoreMaskBlank = ((bool) (resources.GetObject("repositoryItemTextEdit1.Mask.IgnoreMaskBlank")));
			this.repositoryItemTextEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType) (resources.GetObject("repositoryItemTextEdit1.Mask.MaskType")));
			this.repositoryItemTextEdit1.Mask.PlaceHolder = ((char) (resources.GetObject("repositoryItemTextEdit1.Mask.PlaceHolder")));
			this.repositoryItemTextEdit1.Mask.SaveLiteral = ((bool) (resources.GetObject("repositoryItemTextEdit1.Mask.SaveLiteral")));
			this.repositoryItemTextEdit1.Mask.ShowPlaceHolders = ((bool) (resources.GetObject("repositoryItemTextEdit1.Mask.ShowPlaceHolders")));
			this.repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = ((bool) (resources.GetObject("repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat")));
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			this.repositoryItemTextEdit1.NullText = resources.GetString("repositoryItemTextEdit1.NullText");
			// 
			// gridColumnAbsenceTypeName
			// 
			this.gridColumnAbsenceTypeName.Caption = resources.GetString("gridColumnAbsenceTypeName.Caption");
			this.gridColumnAbsenceTypeName.CustomizationCaption = resources.GetString("gridColumnAbsenceTypeName.CustomizationCaption");
			this.gridColumnAbsenceTypeName.FieldName = "AbsenceTypeName";
			this.gridColumnAbsenceTypeName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle) (resources.GetObject("gridColumnAbsenceTypeName.Fixed")));
			this.gridColumnAbsenceTypeName.ImageAlignment = ((System.Drawing.StringAlignment) (resources.GetObject("gridColumnAbsenceTypeName.ImageAlignment")));
			this.gridColumnAbsenceTypeName.ImageIndex = ((int) (resources.GetObject("gridColumnAbsenceTypeName.ImageIndex")));
			this.gridColumnAbsenceTypeName.Name = "gridColumnAbsenceTypeName";
			this.gridColumnAbsenceTypeName.OptionsColumn.AllowEdit = false;
			this.gridColumnAbsenceTypeName.OptionsColumn.AllowFocus = false;
			this.gridColumnAbsenceTypeName.OptionsColumn.ReadOnly = true;
			this.gridColumnAbsenceTypeName.SummaryItem.DisplayFormat = resources.GetString("gridColumnAbsenceTypeName.SummaryItem.DisplayFormat");
			this.gridColumnAbsenceTypeName.SummaryItem.FieldName = resources.GetString("gridColumnAbsenceTypeName.SummaryItem.FieldName");
			this.gridColumnAbsenceTypeName.SummaryItem.SummaryType = ((DevExpress.Data.SummaryItemType) (resources.GetObject("gridColumnAbsenceTypeName.SummaryItem.SummaryType")));
			this.gridColumnAbsenceTypeName.ToolTip = resources.GetString("gridColumnAbsenceTypeName.ToolTip");
			this.gridColumnAbsenceTypeName.Visible = ((bool) (resources.GetObject("gridColumnAbsenceTypeName.Visible")));
			this.gridColumnAbsenceTypeName.VisibleIndex = ((int) (resources.GetObject("gridColumnAbsenceTypeName.VisibleIndex")));
			this.gridColumnAbsenceTypeName.Width = ((int) (resources.GetObject("gridColumnAbsenceTypeName.Width")));
			// 
			// ViewControl_Absence
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool) (resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size) (resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size) (resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool) (resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font) (resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point) (resources.GetObject("$this.Location")));
			this.Name = "ViewControl_Absence";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size) (resources.GetObject("$this.Size")));
			this.tabPageGrid.ResumeLayout(false);
			this.tabPagePreview.ResumeLayout(false);
			this.tabControlItemList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (this.gridControl_Absence)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.gridView_Absence)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.repositoryItemTextEdit1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}

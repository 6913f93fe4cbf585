using System;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Список организаций, к которым относятся сотрудники
	/// </summary>
	public class ViewControl_Firm : BaseControl_ItemsList
	{
		private DevExpress.XtraGrid.GridControl gridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnNameEng;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnUserCount;
		private System.ComponentModel.IContainer components = null;

		public ViewControl_Firm()
		{
			InitializeComponent();

			myView = new View_BaseControl_ItemsList(WSContext.wsModel, WSContext.wsModel.GetDatabaseObjectList(typeof(Firm)), gridControl);
			gridItemView = gridView;
			gridItems = gridControl;

			myEditorType = typeof(Editor_Firm);
			itemsType = typeof(Firm);

			SetViewParam();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnNameEng = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnUserCount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tabPageGrid.SuspendLayout();
			this.tabControlItemList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			this.SuspendLayout();
			// 
			// tabPageGrid
			// 
			this.tabPageGrid.Controls.Add(this.gridControl);
			this.tabPageGrid.Controls.SetChildIndex(this.gridControl, 0);
			// 
			// gridControl
			// 
			this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = "gridControl";
			this.gridControl.TabIndex = 18;
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																										this.gridView});
			// 
			// gridView
			// 
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							this.gridColumnName,
																							this.gridColumnNameEng,
																							this.gridColumnUserCount});
			this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridView.GridControl = this.gridControl;
			this.gridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																							  new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridView.Name = "gridView";
			this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridView.OptionsSelection.MultiSelect = true;
			this.gridView.OptionsView.ShowAutoFilterRow = true;
			this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																									 new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnName, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// gridColumnName
			// 
			this.gridColumnName.Caption = "Наименование";
			this.gridColumnName.FieldName = "Name";
			this.gridColumnName.Name = "gridColumnName";
			this.gridColumnName.OptionsColumn.AllowEdit = false;
			this.gridColumnName.OptionsColumn.AllowFocus = false;
			this.gridColumnName.OptionsColumn.ReadOnly = true;
			this.gridColumnName.Visible = true;
			this.gridColumnName.VisibleIndex = 0;
			this.gridColumnName.Width = 250;
			// 
			// gridColumnNameEng
			// 
			this.gridColumnNameEng.Caption = "Наименование (англ.)";
			this.gridColumnNameEng.FieldName = "NameEng";
			this.gridColumnNameEng.Name = "gridColumnNameEng";
			this.gridColumnNameEng.OptionsColumn.AllowEdit = false;
			this.gridColumnNameEng.OptionsColumn.AllowFocus = false;
			this.gridColumnNameEng.OptionsColumn.ReadOnly = true;
			this.gridColumnNameEng.Visible = true;
			this.gridColumnNameEng.VisibleIndex = 1;
			this.gridColumnNameEng.Width = 250;
			// 
			// gridColumnUserCount
			// 
			this.gridColumnUserCount.Caption = "Сотрудников";
			this.gridColumnUserCount.FieldName = "firmUserCount";
			this.gridColumnUserCount.Name = "gridColumnUserCount";
			this.gridColumnUserCount.OptionsColumn.AllowEdit = false;
			this.gridColumnUserCount.OptionsColumn.AllowFocus = false;
			this.gridColumnUserCount.OptionsColumn.ReadOnly = true;
			this.gridColumnUserCount.Visible = true;
			this.gridColumnUserCount.VisibleIndex = 2;
			this.gridColumnUserCount.Width = 100;
			// 
			// ViewControl_Firm
			// 
			this.Name = "ViewControl_Firm";
			this.tabPageGrid.ResumeLayout(false);
			this.tabControlItemList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

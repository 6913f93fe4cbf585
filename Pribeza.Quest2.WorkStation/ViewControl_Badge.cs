using System;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Список шаблонов пропусков (сотрудников и автомобилей)
	/// </summary>
	public class ViewControl_Badge : BaseControl_ItemsList
	{
		private DevExpress.XtraGrid.GridControl gridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnType;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnDescription;
		private System.ComponentModel.IContainer components = null;

		public ViewControl_Badge()
		{
			InitializeComponent();

			myView = new View_BaseControl_ItemsList(WSContext.wsModel, WSContext.wsModel.GetDatabaseObjectList(typeof(Badge)), gridControl);
			gridItemView = gridView;
			gridItems = gridControl;

			myEditorType = typeof(Editor_Badge);
			itemsType = typeof(Badge);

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
			this.gridColumnType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnDescription = new DevExpress.XtraGrid.Columns.GridColumn();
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
																							this.gridColumnType,
																							this.gridColumnDescription});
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
			// gridColumnType
			// 
			this.gridColumnType.Caption = "Пропуск для";
			this.gridColumnType.FieldName = "TypeForGrid";
			this.gridColumnType.Name = "gridColumnType";
			this.gridColumnType.OptionsColumn.AllowEdit = false;
			this.gridColumnType.OptionsColumn.AllowFocus = false;
			this.gridColumnType.OptionsColumn.ReadOnly = true;
			this.gridColumnType.Visible = true;
			this.gridColumnType.VisibleIndex = 1;
			this.gridColumnType.Width = 150;
			// 
			// gridColumnDescription
			// 
			this.gridColumnDescription.Caption = "Описание";
			this.gridColumnDescription.FieldName = "GridDescription";
			this.gridColumnDescription.Name = "gridColumnDescription";
			this.gridColumnDescription.OptionsColumn.AllowEdit = false;
			this.gridColumnDescription.OptionsColumn.AllowFocus = false;
			this.gridColumnDescription.OptionsColumn.ReadOnly = true;
			this.gridColumnDescription.Visible = true;
			this.gridColumnDescription.VisibleIndex = 2;
			this.gridColumnDescription.Width = 350;
			// 
			// ViewControl_Badge
			// 
			this.Name = "ViewControl_Badge";
			this.tabPageGrid.ResumeLayout(false);
			this.tabControlItemList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

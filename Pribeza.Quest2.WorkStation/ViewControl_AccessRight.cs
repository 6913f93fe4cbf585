using System;
using System.ComponentModel;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Экран списка разрешений доступа (точки доступа с расписаниями)
	/// </summary>
	public class ViewControl_AccessRight : BaseControl_ItemsList
	{
		private DevExpress.XtraGrid.GridControl gridControl_AccessRight;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_AccessRight;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnDescription;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnContent;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnUserCount;
		private System.ComponentModel.IContainer components = null;

		public ViewControl_AccessRight()
		{
			InitializeComponent();
			myView = new View_BaseControl_ItemsList(WSContext.wsModel, WSContext.wsModel.GetDatabaseObjectList(typeof(AccessRight)), gridControl_AccessRight);
			gridItemView = gridView_AccessRight;
			gridItems = gridControl_AccessRight;
			myEditorType = typeof(Editor_AccessRight);
			itemsType = typeof(AccessRight);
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
			this.gridControl_AccessRight = new DevExpress.XtraGrid.GridControl();
			this.gridView_AccessRight = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnContent = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnUserCount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tabPageGrid.SuspendLayout();
			this.tabControlItemList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_AccessRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_AccessRight)).BeginInit();
			this.SuspendLayout();
			// 
			// tabPageGrid
			// 
			this.tabPageGrid.Controls.Add(this.gridControl_AccessRight);
			this.tabPageGrid.Controls.SetChildIndex(this.gridControl_AccessRight, 0);
			// 
			// gridControl_AccessRight
			// 
			this.gridControl_AccessRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl_AccessRight.EmbeddedNavigator.Name = "";
			this.gridControl_AccessRight.MainView = this.gridView_AccessRight;
			this.gridControl_AccessRight.Name = "gridControl_AccessRight";
			this.gridControl_AccessRight.TabIndex = 0;
			this.gridControl_AccessRight.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																											this.gridView_AccessRight});
			// 
			// gridView_AccessRight
			// 
			this.gridView_AccessRight.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																								 this.gridColumnName,
																								 this.gridColumnDescription,
																								 this.gridColumnContent,
																								 this.gridColumnUserCount});
			this.gridView_AccessRight.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridView_AccessRight.GridControl = this.gridControl_AccessRight;
			this.gridView_AccessRight.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																								  new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridView_AccessRight.Name = "gridView_AccessRight";
			this.gridView_AccessRight.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridView_AccessRight.OptionsBehavior.Editable = false;
			this.gridView_AccessRight.OptionsView.ShowAutoFilterRow = true;
			this.gridView_AccessRight.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																										 new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnName, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// gridColumnName
			// 
			this.gridColumnName.Caption = "Разрешение доступа";
			this.gridColumnName.FieldName = "Name";
			this.gridColumnName.Name = "gridColumnName";
			this.gridColumnName.OptionsColumn.AllowEdit = false;
			this.gridColumnName.OptionsColumn.AllowFocus = false;
			this.gridColumnName.OptionsColumn.ReadOnly = true;
			this.gridColumnName.SummaryItem.DisplayFormat = "Всего: {0}";
			this.gridColumnName.SummaryItem.FieldName = "Name";
			this.gridColumnName.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			this.gridColumnName.VisibleIndex = 0;
			this.gridColumnName.Width = 160;
			// 
			// gridColumnDescription
			// 
			this.gridColumnDescription.Caption = "Описание";
			this.gridColumnDescription.FieldName = "GridDescription";
			this.gridColumnDescription.Name = "gridColumnDescription";
			this.gridColumnDescription.OptionsColumn.AllowEdit = false;
			this.gridColumnDescription.OptionsColumn.AllowFocus = false;
			this.gridColumnDescription.OptionsColumn.ReadOnly = true;
			this.gridColumnDescription.VisibleIndex = 1;
			this.gridColumnDescription.Width = 160;
			// 
			// gridColumnContent
			// 
			this.gridColumnContent.Caption = "Точки доступа и расписания";
			this.gridColumnContent.FieldName = "Content";
			this.gridColumnContent.Name = "gridColumnContent";
			this.gridColumnContent.OptionsColumn.AllowEdit = false;
			this.gridColumnContent.OptionsColumn.AllowFocus = false;
			this.gridColumnContent.OptionsColumn.ReadOnly = true;
			this.gridColumnContent.VisibleIndex = 2;
			this.gridColumnContent.Width = 300;
			// 
			// gridColumnUserCount
			// 
			this.gridColumnUserCount.Caption = "Сотрудников";
			this.gridColumnUserCount.FieldName = "accessRightUserCount";
			this.gridColumnUserCount.Name = "gridColumnUserCount";
			this.gridColumnUserCount.OptionsColumn.AllowEdit = false;
			this.gridColumnUserCount.OptionsColumn.AllowFocus = false;
			this.gridColumnUserCount.OptionsColumn.ReadOnly = true;
			this.gridColumnUserCount.VisibleIndex = 3;
			this.gridColumnUserCount.Width = 80;
			// 
			// ViewControl_AccessRight
			// 
			this.Name = "ViewControl_AccessRight";
			this.tabPageGrid.ResumeLayout(false);
			this.tabControlItemList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_AccessRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_AccessRight)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Обновление: вместе с разрешениями перечитываются расписания и привязки
		/// </summary>
		protected override void buttonRefresh_Click(object sender, EventArgs e)
		{
			WSContext.wsModel.LoadList(typeof(Schedule));
			WSContext.wsModel.LoadList(typeof(Link_ScheduleAndItem));
			WSContext.wsModel.LoadList(typeof(Link_AccessRightAndUser));
			base.buttonRefresh_Click(sender, e);
		}
	}
}

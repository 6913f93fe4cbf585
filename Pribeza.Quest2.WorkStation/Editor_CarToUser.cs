using System;
using System.Collections;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Выбор свободных автомобилей для закрепления за сотрудником (вызывается из Editor_User)
	/// </summary>
	public class Editor_CarToUser : BaseEditor
	{
		private System.Windows.Forms.GroupBox groupBoxFreeCars;
		public DevExpress.XtraGrid.GridControl gridControlFreeCars;
		public DevExpress.XtraGrid.Views.Grid.GridView gridViewFreeCars;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnCarModel;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnColor;
		private System.Windows.Forms.Button buttonRefresh;
		private Editor_User userEditor;
		protected View_Editor_CarToUser myView;
		private Hashtable savedSelectionAndGroup = null;

		public Editor_CarToUser(Editor_User userEditor)
		{
			InitializeComponent();
			this.userEditor = userEditor;
			myView = new View_Editor_CarToUser(WSContext.wsModel, this);
			UpdateFreeCars();
			this.needDataBaseOblectCheckSelf = false;
		}

		protected override View GetCurrentView()
		{
			return myView;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxFreeCars = new System.Windows.Forms.GroupBox();
			this.gridControlFreeCars = new DevExpress.XtraGrid.GridControl();
			this.gridViewFreeCars = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnCarModel = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnColor = new DevExpress.XtraGrid.Columns.GridColumn();
			this.buttonRefresh = new System.Windows.Forms.Button();
			this.groupBoxFreeCars.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlFreeCars)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewFreeCars)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxFreeCars
			// 
			this.groupBoxFreeCars.Controls.Add(this.gridControlFreeCars);
			this.groupBoxFreeCars.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxFreeCars.Name = "groupBoxFreeCars";
			this.groupBoxFreeCars.TabStop = false;
			this.groupBoxFreeCars.Text = "&Свободные автомобили:";
			// 
			// gridControlFreeCars
			// 
			this.gridControlFreeCars.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlFreeCars.MainView = this.gridViewFreeCars;
			this.gridControlFreeCars.Name = "gridControlFreeCars";
			this.gridControlFreeCars.TabIndex = 0;
			this.gridControlFreeCars.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																												 this.gridViewFreeCars});
			// 
			// gridViewFreeCars
			// 
			this.gridViewFreeCars.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																									 this.gridColumnNumber,
																									 this.gridColumnCarModel,
																									 this.gridColumnColor});
			this.gridViewFreeCars.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridViewFreeCars.GridControl = this.gridControlFreeCars;
			this.gridViewFreeCars.Name = "gridViewFreeCars";
			this.gridViewFreeCars.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridViewFreeCars.OptionsBehavior.Editable = false;
			this.gridViewFreeCars.OptionsSelection.MultiSelect = true;
			this.gridViewFreeCars.OptionsView.ShowAutoFilterRow = true;
			this.gridViewFreeCars.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																										   new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnNumber, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridViewFreeCars.DoubleClick += new System.EventHandler(this.gridViewFreeCars_DoubleClick);
			this.gridViewFreeCars.StartSorting += new System.EventHandler(this.gridViewFreeCars_StartSorting);
			this.gridViewFreeCars.EndSorting += new System.EventHandler(this.gridViewFreeCars_EndSorting);
			// 
			// gridColumnNumber
			// 
			this.gridColumnNumber.Caption = "Номер";
			this.gridColumnNumber.FieldName = "Number";
			this.gridColumnNumber.Name = "gridColumnNumber";
			this.gridColumnNumber.OptionsColumn.AllowEdit = false;
			this.gridColumnNumber.OptionsColumn.ReadOnly = true;
			this.gridColumnNumber.Visible = true;
			this.gridColumnNumber.VisibleIndex = 0;
			// 
			// gridColumnCarModel
			// 
			this.gridColumnCarModel.Caption = "Модель";
			this.gridColumnCarModel.FieldName = "CarModel";
			this.gridColumnCarModel.Name = "gridColumnCarModel";
			this.gridColumnCarModel.OptionsColumn.AllowEdit = false;
			this.gridColumnCarModel.OptionsColumn.ReadOnly = true;
			this.gridColumnCarModel.Visible = true;
			this.gridColumnCarModel.VisibleIndex = 1;
			// 
			// gridColumnColor
			// 
			this.gridColumnColor.Caption = "Цвет";
			this.gridColumnColor.FieldName = "Color";
			this.gridColumnColor.Name = "gridColumnColor";
			this.gridColumnColor.OptionsColumn.AllowEdit = false;
			this.gridColumnColor.OptionsColumn.ReadOnly = true;
			this.gridColumnColor.Visible = true;
			this.gridColumnColor.VisibleIndex = 2;
			// 
			// buttonRefresh
			// 
			this.buttonRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonRefresh.Location = new System.Drawing.Point(12, 16);
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.Size = new System.Drawing.Size(90, 23);
			this.buttonRefresh.TabIndex = 2;
			this.buttonRefresh.Text = "О&бновить";
			this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
			// 
			// Editor_CarToUser
			// 
			this.groupBox1.Controls.Add(this.buttonRefresh);
			this.ClientSize = new System.Drawing.Size(500, 360);
			this.Controls.Add(this.groupBoxFreeCars);
			this.Name = "Editor_CarToUser";
			this.Text = "Закрепление автомобилей";
			this.Controls.SetChildIndex(this.groupBox1, 1);
			this.Controls.SetChildIndex(this.groupBoxFreeCars, 0);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Editor_CarToUser_Closing);
			this.groupBoxFreeCars.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlFreeCars)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewFreeCars)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Показывает автомобили без владельца (или этого сотрудника), еще не закрепленные в редакторе
		/// </summary>
		public void UpdateFreeCars()
		{
			DatabaseObjectList cars = WSContext.wsModel.GetDatabaseObjectList(typeof(Car));
			DatabaseObjectList freeCars = new DatabaseObjectList(typeof(Car));
			if (cars != null)
			{
				foreach (Car car in cars)
				{
					if ((car.UserID == -1 || car.UserID == userEditor.editUser.Id)
						&& !userEditor.editUser.CarGroup.ContainsEntityById(car.Id))
					{
						freeCars.Add(car.Clone());
					}
				}
			}
			int focusedRowHandle = gridViewFreeCars.FocusedRowHandle;
			gridControlFreeCars.DataSource = freeCars;
			gridViewFreeCars.FocusedRowHandle = focusedRowHandle;
		}

		private void buttonRefresh_Click(object sender, System.EventArgs e)
		{
			WSContext.wsModel.LoadList(typeof(Car));
			UpdateFreeCars();
		}

		private void gridViewFreeCars_DoubleClick(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void gridViewFreeCars_StartSorting(object sender, System.EventArgs e)
		{
			savedSelectionAndGroup = WSUtils.SaveGridSelectionAndGroup(gridViewFreeCars);
		}

		private void gridViewFreeCars_EndSorting(object sender, System.EventArgs e)
		{
			if (savedSelectionAndGroup != null)
				WSUtils.RestoreGridSelectionAndGroup(gridViewFreeCars, savedSelectionAndGroup);
		}

		private void Editor_CarToUser_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			myView.Dispose();
		}
	}
}

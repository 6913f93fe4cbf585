using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Редактор группы точек доступа с анти-пассбэком: название, описание, амнистия и состав группы
	/// </summary>
	public class Editor_AccessPointGroup_APB : BaseEditor
	{
		/// <summary>
		/// дата, к которой приводится время амнистии (значимо только время суток)
		/// </summary>
		private static readonly DateTime baseDate = new DateTime(2000, 1, 1);

		private System.Windows.Forms.GroupBox groupBoxCommon;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.CheckBox checkBoxAmnesty;
		private System.Windows.Forms.DateTimePicker dateTimePickerAmnesty;
		private System.Windows.Forms.GroupBox groupBoxAP;
		private System.Windows.Forms.ToolBar toolBarAP;
		private System.Windows.Forms.ToolBarButton toolBarButtonAdd;
		private System.Windows.Forms.ToolBarButton toolBarButtonRemove;
		public DevExpress.XtraGrid.GridControl gridControlAP;
		public DevExpress.XtraGrid.Views.Grid.GridView gridViewAP;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnModeAPB;
		private System.ComponentModel.IContainer components = null;

		protected View_Editor_AccessPointGroup_APB myView;

		/// <summary>
		/// редактируемая группа
		/// </summary>
		public AccessPointGroup_APB editAccessPointGroup_APB;

		public Editor_AccessPointGroup_APB()
		{
			InitializeComponent();
			myView = new View_Editor_AccessPointGroup_APB(WSContext.wsModel);
			myView.MyEditor = this;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxCommon = new System.Windows.Forms.GroupBox();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.checkBoxAmnesty = new System.Windows.Forms.CheckBox();
			this.dateTimePickerAmnesty = new System.Windows.Forms.DateTimePicker();
			this.groupBoxAP = new System.Windows.Forms.GroupBox();
			this.toolBarAP = new System.Windows.Forms.ToolBar();
			this.toolBarButtonAdd = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonRemove = new System.Windows.Forms.ToolBarButton();
			this.gridControlAP = new DevExpress.XtraGrid.GridControl();
			this.gridViewAP = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnModeAPB = new DevExpress.XtraGrid.Columns.GridColumn();
			this.groupBoxCommon.SuspendLayout();
			this.groupBoxAP.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlAP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewAP)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxCommon
			// 
			this.groupBoxCommon.Controls.Add(this.labelName);
			this.groupBoxCommon.Controls.Add(this.textBoxName);
			this.groupBoxCommon.Controls.Add(this.labelDescription);
			this.groupBoxCommon.Controls.Add(this.textBoxDescription);
			this.groupBoxCommon.Controls.Add(this.checkBoxAmnesty);
			this.groupBoxCommon.Controls.Add(this.dateTimePickerAmnesty);
			this.groupBoxCommon.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxCommon.Name = "groupBoxCommon";
			this.groupBoxCommon.Size = new System.Drawing.Size(634, 136);
			this.groupBoxCommon.TabIndex = 0;
			this.groupBoxCommon.TabStop = false;
			this.groupBoxCommon.Text = "Общие";
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(16, 16);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(200, 16);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "&Название:";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(16, 32);
			this.textBoxName.MaxLength = 64;
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(600, 20);
			this.textBoxName.TabIndex = 1;
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(16, 60);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(200, 16);
			this.labelDescription.TabIndex = 2;
			this.labelDescription.Text = "&Описание:";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(16, 76);
			this.textBoxDescription.MaxLength = 256;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(600, 20);
			this.textBoxDescription.TabIndex = 3;
			// 
			// checkBoxAmnesty
			// 
			this.checkBoxAmnesty.Location = new System.Drawing.Point(16, 104);
			this.checkBoxAmnesty.Name = "checkBoxAmnesty";
			this.checkBoxAmnesty.Size = new System.Drawing.Size(280, 20);
			this.checkBoxAmnesty.TabIndex = 4;
			this.checkBoxAmnesty.Text = "&Ежедневная амнистия (сброс флагов) в";
			this.checkBoxAmnesty.CheckedChanged += new System.EventHandler(this.checkBoxAmnesty_CheckedChanged);
			// 
			// dateTimePickerAmnesty
			// 
			this.dateTimePickerAmnesty.CustomFormat = "HH:mm";
			this.dateTimePickerAmnesty.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerAmnesty.Location = new System.Drawing.Point(304, 104);
			this.dateTimePickerAmnesty.Name = "dateTimePickerAmnesty";
			this.dateTimePickerAmnesty.ShowUpDown = true;
			this.dateTimePickerAmnesty.Size = new System.Drawing.Size(80, 20);
			this.dateTimePickerAmnesty.TabIndex = 5;
			// 
			// groupBoxAP
			// 
			this.groupBoxAP.Controls.Add(this.gridControlAP);
			this.groupBoxAP.Controls.Add(this.toolBarAP);
			this.groupBoxAP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxAP.Name = "groupBoxAP";
			this.groupBoxAP.TabIndex = 1;
			this.groupBoxAP.TabStop = false;
			this.groupBoxAP.Text = "Точки доступа группы";
			// 
			// toolBarAP
			// 
			this.toolBarAP.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBarAP.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						 this.toolBarButtonAdd,
																						 this.toolBarButtonRemove});
			this.toolBarAP.Divider = false;
			this.toolBarAP.DropDownArrows = true;
			this.toolBarAP.Name = "toolBarAP";
			this.toolBarAP.ShowToolTips = true;
			this.toolBarAP.TabIndex = 0;
			this.toolBarAP.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBarAP.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarAP_ButtonClick);
			// 
			// toolBarButtonAdd
			// 
			this.toolBarButtonAdd.Text = "Добавить";
			this.toolBarButtonAdd.ToolTipText = "Добавить точки доступа в группу";
			// 
			// toolBarButtonRemove
			// 
			this.toolBarButtonRemove.Text = "Удалить";
			this.toolBarButtonRemove.ToolTipText = "Удалить выбранные точки доступа из группы";
			// 
			// gridControlAP
			// 
			this.gridControlAP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlAP.EmbeddedNavigator.Name = "";
			this.gridControlAP.MainView = this.gridViewAP;
			this.gridControlAP.Name = "gridControlAP";
			this.gridControlAP.TabIndex = 1;
			this.gridControlAP.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																										 this.gridViewAP});
			// 
			// gridViewAP
			// 
			this.gridViewAP.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							  this.gridColumnName,
																							  this.gridColumnModeAPB});
			this.gridViewAP.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridViewAP.GridControl = this.gridControlAP;
			this.gridViewAP.Name = "gridViewAP";
			this.gridViewAP.OptionsBehavior.Editable = false;
			this.gridViewAP.OptionsSelection.MultiSelect = true;
			this.gridViewAP.OptionsView.ShowGroupPanel = false;
			this.gridViewAP.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																									   new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnName, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridViewAP.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewAP_FocusedRowChanged);
			// 
			// gridColumnName
			// 
			this.gridColumnName.Caption = "Точка доступа";
			this.gridColumnName.FieldName = "EntityName";
			this.gridColumnName.Name = "gridColumnName";
			this.gridColumnName.OptionsColumn.AllowEdit = false;
			this.gridColumnName.OptionsColumn.ReadOnly = true;
			this.gridColumnName.VisibleIndex = 0;
			this.gridColumnName.Width = 380;
			// 
			// gridColumnModeAPB
			// 
			this.gridColumnModeAPB.Caption = "Анти-пассбэк";
			this.gridColumnModeAPB.FieldName = "ModeAPB";
			this.gridColumnModeAPB.Name = "gridColumnModeAPB";
			this.gridColumnModeAPB.OptionsColumn.AllowEdit = false;
			this.gridColumnModeAPB.OptionsColumn.ReadOnly = true;
			this.gridColumnModeAPB.VisibleIndex = 1;
			this.gridColumnModeAPB.Width = 200;
			// 
			// Editor_AccessPointGroup_APB
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(634, 455);
			this.Controls.Add(this.groupBoxAP);
			this.Controls.Add(this.groupBoxCommon);
			this.Name = "Editor_AccessPointGroup_APB";
			this.Text = "Группа анти-пассбэка";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxCommon, 0);
			this.Controls.SetChildIndex(this.groupBoxAP, 0);
			this.groupBoxCommon.ResumeLayout(false);
			this.groupBoxAP.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlAP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewAP)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		protected override View GetCurrentView()
		{
			return myView;
		}

		protected override void DataToEditor(DatabaseObject dbObj)
		{
			editAccessPointGroup_APB = dbObj as AccessPointGroup_APB;
			if (editAccessPointGroup_APB == null)
			{
				Quest2Logger.Write("Editor_AccessPointGroup_APB.DataToEditor received wrong-type obj");
				return;
			}
			textBoxName.Text = editAccessPointGroup_APB.Name;
			textBoxDescription.Text = editAccessPointGroup_APB.Description;
			checkBoxAmnesty.Checked = editAccessPointGroup_APB.Amnesty;
			dateTimePickerAmnesty.Value = baseDate + editAccessPointGroup_APB.TimeOfAmnesty.TimeOfDay;
			dateTimePickerAmnesty.Enabled = checkBoxAmnesty.Checked;

			gridControlAP.DataSource = editAccessPointGroup_APB.Link_EntityAndGroupList;
			updateButtons();

			textBoxName.SelectAll();
			textBoxName.Focus();
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			AccessPointGroup_APB group = dbObj as AccessPointGroup_APB;
			if (group == null)
				return;
			group.Name = textBoxName.Text.Trim();
			group.Description = textBoxDescription.Text.Trim();
			group.Amnesty = checkBoxAmnesty.Checked;
			group.TimeOfAmnesty = baseDate.AddMinutes((int)dateTimePickerAmnesty.Value.TimeOfDay.TotalMinutes);
			// состав группы редактируется прямо в её списке привязок (editAccessPointGroup_APB == group)
		}

		#region Состав группы

		private void toolBarAP_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			if (e.Button == toolBarButtonAdd)
			{
				Editor_AccessPointGroup_APB_AddLinks editor = new Editor_AccessPointGroup_APB_AddLinks(this);
				if (editor.exec((DatabaseObject)null, EditorOperation.Add))
				{
					int[] selectedRows = editor.gridViewFreeAP.GetSelectedRows();
					if (selectedRows != null)
					{
						foreach (int row in selectedRows)
						{
							if (row == GridControl.InvalidRowHandle)
								continue;
							AccessPointBase ap = editor.gridViewFreeAP.GetRow(row) as AccessPointBase;
							if (ap != null && !editAccessPointGroup_APB.ContainsEntityById(ap.Id))
								new Link_AccessPointAndAccessPointGroup_APB(editAccessPointGroup_APB, ap.Id);
						}
					}
				}
				editor.Dispose();
			}
			else if (e.Button == toolBarButtonRemove)
			{
				DatabaseObjectList selected = WSUtils.GetCurGridObjectList(gridViewAP);
				if (selected != null)
					editAccessPointGroup_APB.Link_EntityAndGroupList.RemoveList(selected);
			}
			gridControlAP.RefreshDataSource();
			updateButtons();
		}

		private void checkBoxAmnesty_CheckedChanged(object sender, EventArgs e)
		{
			dateTimePickerAmnesty.Enabled = checkBoxAmnesty.Checked;
		}

		private void gridViewAP_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			updateButtons();
		}

		private void updateButtons()
		{
			toolBarButtonRemove.Enabled = WSUtils.GetCurGridObject(gridViewAP) != null;
		}

		#endregion
	}
}

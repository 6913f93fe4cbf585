using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Редактор расписания доступа: название, тип, описание и временные интервалы (часовые пояса) по дням недели
	/// </summary>
	public class Editor_Schedule : BaseEditor
	{
		/// <summary>
		/// дата, к которой приводятся времена интервалов (значимы только часы и минуты)
		/// </summary>
		private static readonly DateTime baseDate = new DateTime(2000, 1, 1);

		private System.Windows.Forms.GroupBox groupBoxCommon;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.ComboBox comboBoxType;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.CheckBox checkBoxAllTime;
		private System.Windows.Forms.GroupBox groupBoxTimeZones;
		private System.Windows.Forms.ToolBar toolBarTimeZones;
		private System.Windows.Forms.ToolBarButton toolBarButtonAdd;
		private System.Windows.Forms.ToolBarButton toolBarButtonRemove;
		public DevExpress.XtraGrid.GridControl gridControlTimeZones;
		public DevExpress.XtraGrid.Views.Grid.GridView gridViewTimeZones;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnBegin;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnEnd;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnMonday;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnTuesday;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnWednesday;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnThursday;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnFriday;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnSaturday;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnSunday;
		private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;
		private System.ComponentModel.IContainer components = null;

		protected View_Editor_Schedule myView;

		/// <summary>
		/// редактируемое расписание
		/// </summary>
		private Schedule editSchedule;

		public Editor_Schedule()
		{
			InitializeComponent();
			myView = new View_Editor_Schedule(WSContext.wsModel);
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
		private DevExpress.XtraGrid.Columns.GridColumn NewDayColumn(string fieldName, string caption, int index)
		{
			DevExpress.XtraGrid.Columns.GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn();
			column.Caption = caption;
			column.ColumnEdit = this.repositoryItemCheckEdit;
			column.FieldName = fieldName;
			column.Name = "gridColumn" + fieldName;
			column.OptionsColumn.FixedWidth = true;
			column.VisibleIndex = index;
			column.Width = 40;
			return column;
		}

		private void InitializeComponent()
		{
			this.groupBoxCommon = new System.Windows.Forms.GroupBox();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelType = new System.Windows.Forms.Label();
			this.comboBoxType = new System.Windows.Forms.ComboBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.checkBoxAllTime = new System.Windows.Forms.CheckBox();
			this.groupBoxTimeZones = new System.Windows.Forms.GroupBox();
			this.toolBarTimeZones = new System.Windows.Forms.ToolBar();
			this.toolBarButtonAdd = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonRemove = new System.Windows.Forms.ToolBarButton();
			this.gridControlTimeZones = new DevExpress.XtraGrid.GridControl();
			this.gridViewTimeZones = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.repositoryItemTimeEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
			this.repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gridColumnBegin = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnEnd = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnMonday = NewDayColumn("Monday", "Пн", 2);
			this.gridColumnTuesday = NewDayColumn("Tuesday", "Вт", 3);
			this.gridColumnWednesday = NewDayColumn("Wednesday", "Ср", 4);
			this.gridColumnThursday = NewDayColumn("Thursday", "Чт", 5);
			this.gridColumnFriday = NewDayColumn("Friday", "Пт", 6);
			this.gridColumnSaturday = NewDayColumn("Saturday", "Сб", 7);
			this.gridColumnSunday = NewDayColumn("Sunday", "Вс", 8);
			this.groupBoxCommon.SuspendLayout();
			this.groupBoxTimeZones.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlTimeZones)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewTimeZones)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxCommon
			// 
			this.groupBoxCommon.Controls.Add(this.labelName);
			this.groupBoxCommon.Controls.Add(this.textBoxName);
			this.groupBoxCommon.Controls.Add(this.labelType);
			this.groupBoxCommon.Controls.Add(this.comboBoxType);
			this.groupBoxCommon.Controls.Add(this.labelDescription);
			this.groupBoxCommon.Controls.Add(this.textBoxDescription);
			this.groupBoxCommon.Controls.Add(this.checkBoxAllTime);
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
			this.textBoxName.Size = new System.Drawing.Size(360, 20);
			this.textBoxName.TabIndex = 1;
			// 
			// labelType
			// 
			this.labelType.Location = new System.Drawing.Point(392, 16);
			this.labelType.Name = "labelType";
			this.labelType.Size = new System.Drawing.Size(200, 16);
			this.labelType.TabIndex = 2;
			this.labelType.Text = "&Тип расписания:";
			// 
			// comboBoxType
			// 
			this.comboBoxType.DisplayMember = "Name";
			this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxType.Location = new System.Drawing.Point(392, 32);
			this.comboBoxType.Name = "comboBoxType";
			this.comboBoxType.Size = new System.Drawing.Size(224, 21);
			this.comboBoxType.TabIndex = 3;
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(16, 60);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(200, 16);
			this.labelDescription.TabIndex = 4;
			this.labelDescription.Text = "&Описание:";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(16, 76);
			this.textBoxDescription.MaxLength = 256;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(600, 20);
			this.textBoxDescription.TabIndex = 5;
			// 
			// checkBoxAllTime
			// 
			this.checkBoxAllTime.Location = new System.Drawing.Point(16, 104);
			this.checkBoxAllTime.Name = "checkBoxAllTime";
			this.checkBoxAllTime.Size = new System.Drawing.Size(360, 20);
			this.checkBoxAllTime.TabIndex = 6;
			this.checkBoxAllTime.Text = "&Действует всегда (без временных интервалов)";
			this.checkBoxAllTime.CheckedChanged += new System.EventHandler(this.checkBoxAllTime_CheckedChanged);
			// 
			// groupBoxTimeZones
			// 
			this.groupBoxTimeZones.Controls.Add(this.gridControlTimeZones);
			this.groupBoxTimeZones.Controls.Add(this.toolBarTimeZones);
			this.groupBoxTimeZones.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxTimeZones.Name = "groupBoxTimeZones";
			this.groupBoxTimeZones.TabIndex = 1;
			this.groupBoxTimeZones.TabStop = false;
			this.groupBoxTimeZones.Text = "Временные интервалы";
			// 
			// toolBarTimeZones
			// 
			this.toolBarTimeZones.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBarTimeZones.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								this.toolBarButtonAdd,
																								this.toolBarButtonRemove});
			this.toolBarTimeZones.Divider = false;
			this.toolBarTimeZones.DropDownArrows = true;
			this.toolBarTimeZones.Name = "toolBarTimeZones";
			this.toolBarTimeZones.ShowToolTips = true;
			this.toolBarTimeZones.TabIndex = 0;
			this.toolBarTimeZones.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBarTimeZones.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarTimeZones_ButtonClick);
			// 
			// toolBarButtonAdd
			// 
			this.toolBarButtonAdd.Text = "Добавить";
			this.toolBarButtonAdd.ToolTipText = "Добавить временной интервал";
			// 
			// toolBarButtonRemove
			// 
			this.toolBarButtonRemove.Text = "Удалить";
			this.toolBarButtonRemove.ToolTipText = "Удалить выбранные интервалы";
			// 
			// gridControlTimeZones
			// 
			this.gridControlTimeZones.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlTimeZones.EmbeddedNavigator.Name = "";
			this.gridControlTimeZones.MainView = this.gridViewTimeZones;
			this.gridControlTimeZones.Name = "gridControlTimeZones";
			this.gridControlTimeZones.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																														 this.repositoryItemTimeEdit,
																														 this.repositoryItemCheckEdit});
			this.gridControlTimeZones.TabIndex = 1;
			this.gridControlTimeZones.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																												this.gridViewTimeZones});
			// 
			// gridViewTimeZones
			// 
			this.gridViewTimeZones.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																									 this.gridColumnBegin,
																									 this.gridColumnEnd,
																									 this.gridColumnMonday,
																									 this.gridColumnTuesday,
																									 this.gridColumnWednesday,
																									 this.gridColumnThursday,
																									 this.gridColumnFriday,
																									 this.gridColumnSaturday,
																									 this.gridColumnSunday});
			this.gridViewTimeZones.GridControl = this.gridControlTimeZones;
			this.gridViewTimeZones.Name = "gridViewTimeZones";
			this.gridViewTimeZones.OptionsSelection.MultiSelect = true;
			this.gridViewTimeZones.OptionsView.ShowGroupPanel = false;
			this.gridViewTimeZones.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewTimeZones_FocusedRowChanged);
			// 
			// repositoryItemTimeEdit
			// 
			this.repositoryItemTimeEdit.AutoHeight = false;
			this.repositoryItemTimeEdit.Mask.EditMask = "HH:mm";
			this.repositoryItemTimeEdit.Mask.UseMaskAsDisplayFormat = true;
			this.repositoryItemTimeEdit.Name = "repositoryItemTimeEdit";
			// 
			// repositoryItemCheckEdit
			// 
			this.repositoryItemCheckEdit.AutoHeight = false;
			this.repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
			// 
			// gridColumnBegin
			// 
			this.gridColumnBegin.Caption = "Начало";
			this.gridColumnBegin.ColumnEdit = this.repositoryItemTimeEdit;
			this.gridColumnBegin.FieldName = "DateTimeBegin";
			this.gridColumnBegin.Name = "gridColumnBegin";
			this.gridColumnBegin.VisibleIndex = 0;
			this.gridColumnBegin.Width = 120;
			// 
			// gridColumnEnd
			// 
			this.gridColumnEnd.Caption = "Окончание";
			this.gridColumnEnd.ColumnEdit = this.repositoryItemTimeEdit;
			this.gridColumnEnd.FieldName = "DateTimeEnd";
			this.gridColumnEnd.Name = "gridColumnEnd";
			this.gridColumnEnd.VisibleIndex = 1;
			this.gridColumnEnd.Width = 120;
			// 
			// Editor_Schedule
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(634, 455);
			this.Controls.Add(this.groupBoxTimeZones);
			this.Controls.Add(this.groupBoxCommon);
			this.Name = "Editor_Schedule";
			this.Text = "Расписание доступа";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxCommon, 0);
			this.Controls.SetChildIndex(this.groupBoxTimeZones, 0);
			this.groupBoxCommon.ResumeLayout(false);
			this.groupBoxTimeZones.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlTimeZones)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewTimeZones)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		protected override View GetCurrentView()
		{
			return myView;
		}

		protected override void DataToEditor(DatabaseObject dbObj)
		{
			editSchedule = dbObj as Schedule;
			if (editSchedule == null)
			{
				Quest2Logger.Write("Editor_Schedule.DataToEditor received wrong-type obj");
				return;
			}
			textBoxName.Text = editSchedule.Name;
			textBoxDescription.Text = editSchedule.Description;

			comboBoxType.Items.Clear();
			DatabaseObjectList types = WSContext.wsModel.GetDatabaseObjectList(typeof(ScheduleType));
			if (types != null)
			{
				foreach (ScheduleType type in types)
				{
					comboBoxType.Items.Add(type);
					if (type.Id == editSchedule.ScheduleTypeId)
						comboBoxType.SelectedItem = type;
				}
			}
			if (comboBoxType.SelectedIndex < 0 && comboBoxType.Items.Count > 0)
				comboBoxType.SelectedIndex = 0;

			// новое расписание начинается с рабочих дней 08:00-17:00
			if (currentOperation == EditorOperation.Add && editSchedule.timeZoneList.Count == 0)
				AddTimeZone();
			checkBoxAllTime.Checked = editSchedule.AllTimeSchedule;
			gridControlTimeZones.DataSource = editSchedule.timeZoneList;
			updateButtons();

			textBoxName.SelectAll();
			textBoxName.Focus();
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			Schedule schedule = dbObj as Schedule;
			if (schedule == null)
				return;
			gridViewTimeZones.PostEditor();
			schedule.Name = textBoxName.Text.Trim();
			schedule.Description = textBoxDescription.Text.Trim();
			ScheduleType type = comboBoxType.SelectedItem as ScheduleType;
			schedule.ScheduleTypeId = type == null ? -1 : type.Id;
			if (checkBoxAllTime.Checked)
				schedule.timeZoneList.Clear();
			schedule.AllTimeSchedule = checkBoxAllTime.Checked;
			// значимы только часы и минуты интервала
			foreach (TimeZoneQuest tz in schedule.timeZoneList)
			{
				tz.DateTimeBegin = baseDate.AddMinutes((int)tz.DateTimeBegin.TimeOfDay.TotalMinutes);
				tz.DateTimeEnd = baseDate.AddMinutes((int)tz.DateTimeEnd.TimeOfDay.TotalMinutes);
			}
		}

		#region Временные интервалы

		private void AddTimeZone()
		{
			TimeZoneQuest tz = new TimeZoneQuest();
			do
			{
				tz.Id = editSchedule.CurrTimeZoneID;
			}
			while (editSchedule.timeZoneList.ContainsId(tz.Id));
			tz.Monday = tz.Tuesday = tz.Wednesday = tz.Thursday = tz.Friday = true;
			tz.DateTimeBegin = baseDate.AddHours(8);
			tz.DateTimeEnd = baseDate.AddHours(17);
			editSchedule.timeZoneList.Add(tz);
		}

		private void toolBarTimeZones_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			gridViewTimeZones.PostEditor();
			if (e.Button == toolBarButtonAdd)
			{
				AddTimeZone();
			}
			else if (e.Button == toolBarButtonRemove)
			{
				DatabaseObjectList selected = WSUtils.GetCurGridObjectList(gridViewTimeZones);
				if (selected != null)
					editSchedule.timeZoneList.RemoveList(selected);
			}
			gridControlTimeZones.RefreshDataSource();
			updateButtons();
		}

		private void checkBoxAllTime_CheckedChanged(object sender, EventArgs e)
		{
			groupBoxTimeZones.Enabled = !checkBoxAllTime.Checked;
		}

		private void gridViewTimeZones_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			updateButtons();
		}

		private void updateButtons()
		{
			toolBarButtonRemove.Enabled = WSUtils.GetCurGridObject(gridViewTimeZones) != null;
		}

		#endregion
	}
}

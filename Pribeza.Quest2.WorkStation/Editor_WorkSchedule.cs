using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.QuestWindowsControlLibrary;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Редактор графика работы: название, допуски, годы графика (каждый - по своему тарифному
	/// календарному графику) и интервалы рабочего дня для каждого рабочего типа дня.
	/// По OK интервалы раскладываются на все дни года с этим типом (ScheduleOfYear.DayDescriptionWhithDateList).
	/// </summary>
	public class Editor_WorkSchedule : BaseEditor
	{
		protected View_Editor_WorkSchedule myView;
		private System.Windows.Forms.GroupBox groupBoxCommon;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label labelIgnoreDelay;
		private System.Windows.Forms.NumericUpDown numericIgnoreDelay;
		private System.Windows.Forms.Label labelIgnoreOvertime;
		private System.Windows.Forms.NumericUpDown numericIgnoreOvertime;
		private System.Windows.Forms.Label labelOffhourAdvent;
		private System.Windows.Forms.NumericUpDown numericOffhourAdvent;
		private System.Windows.Forms.GroupBox groupBoxDay;
		private System.Windows.Forms.Panel panelDay;
		private System.Windows.Forms.Label labelYear;
		private System.Windows.Forms.ComboBox comboBoxYear;
		private System.Windows.Forms.Button buttonAddYear;
		private System.Windows.Forms.Button buttonRemoveYear;
		private System.Windows.Forms.Label labelDayType;
		private System.Windows.Forms.ComboBox comboBoxDayType;
		private System.Windows.Forms.DataGridView gridIntervals;

		private const string WorkText = "Работа";
		private const string OverlookText = "Перерыв";

		/// <summary>
		/// годы графика (WorkSchedule.ScheduleOfYear)
		/// </summary>
		private ArrayList years = new ArrayList();
		/// <summary>
		/// интервалы по году и типу дня: ключ - "год:тип", значение - DataTable (Начало, Окончание, Тип)
		/// </summary>
		private Hashtable intervals = new Hashtable();

		public Editor_WorkSchedule()
		{
			InitializeComponent();
			myView = new View_Editor_WorkSchedule(WSContext.wsModel);
			myView.MyEditor = this;

			// рабочие типы дней: для них задаются интервалы
			foreach (st_SpecialDayType dayType in new st_SpecialDayType[] {
				WSTimeControlContext.SpecialDayType_Common, WSTimeControlContext.SpecialDayType_PreHoliday,
				WSTimeControlContext.SpecialDayType_Special1, WSTimeControlContext.SpecialDayType_Special2,
				WSTimeControlContext.SpecialDayType_Special3, WSTimeControlContext.SpecialDayType_Special4 })
			{
				if (dayType != null) comboBoxDayType.Items.Add(dayType);
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxCommon = new System.Windows.Forms.GroupBox();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelIgnoreDelay = new System.Windows.Forms.Label();
			this.numericIgnoreDelay = new System.Windows.Forms.NumericUpDown();
			this.labelIgnoreOvertime = new System.Windows.Forms.Label();
			this.numericIgnoreOvertime = new System.Windows.Forms.NumericUpDown();
			this.labelOffhourAdvent = new System.Windows.Forms.Label();
			this.numericOffhourAdvent = new System.Windows.Forms.NumericUpDown();
			this.groupBoxDay = new System.Windows.Forms.GroupBox();
			this.panelDay = new System.Windows.Forms.Panel();
			this.labelYear = new System.Windows.Forms.Label();
			this.comboBoxYear = new System.Windows.Forms.ComboBox();
			this.buttonAddYear = new System.Windows.Forms.Button();
			this.buttonRemoveYear = new System.Windows.Forms.Button();
			this.labelDayType = new System.Windows.Forms.Label();
			this.comboBoxDayType = new System.Windows.Forms.ComboBox();
			this.gridIntervals = new System.Windows.Forms.DataGridView();
			this.groupBoxCommon.SuspendLayout();
			this.groupBoxDay.SuspendLayout();
			this.panelDay.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericIgnoreDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericIgnoreOvertime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericOffhourAdvent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridIntervals)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxCommon
			// 
			this.groupBoxCommon.Controls.Add(this.labelName);
			this.groupBoxCommon.Controls.Add(this.textBoxName);
			this.groupBoxCommon.Controls.Add(this.labelIgnoreDelay);
			this.groupBoxCommon.Controls.Add(this.numericIgnoreDelay);
			this.groupBoxCommon.Controls.Add(this.labelIgnoreOvertime);
			this.groupBoxCommon.Controls.Add(this.numericIgnoreOvertime);
			this.groupBoxCommon.Controls.Add(this.labelOffhourAdvent);
			this.groupBoxCommon.Controls.Add(this.numericOffhourAdvent);
			this.groupBoxCommon.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxCommon.Name = "groupBoxCommon";
			this.groupBoxCommon.Size = new System.Drawing.Size(634, 128);
			this.groupBoxCommon.TabIndex = 0;
			this.groupBoxCommon.TabStop = false;
			this.groupBoxCommon.Text = "&График работы";
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(16, 27);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(296, 16);
			this.labelName.Text = "Название:";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(320, 24);
			this.textBoxName.MaxLength = 64;
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(296, 20);
			this.textBoxName.TabIndex = 1;
			// 
			// labelIgnoreDelay
			// 
			this.labelIgnoreDelay.Location = new System.Drawing.Point(16, 53);
			this.labelIgnoreDelay.Name = "labelIgnoreDelay";
			this.labelIgnoreDelay.Size = new System.Drawing.Size(296, 16);
			this.labelIgnoreDelay.Text = "Не считать опозданием, мин:";
			// 
			// numericIgnoreDelay
			// 
			this.numericIgnoreDelay.Location = new System.Drawing.Point(320, 50);
			this.numericIgnoreDelay.Maximum = new decimal(new int[] {1440, 0, 0, 0});
			this.numericIgnoreDelay.Name = "numericIgnoreDelay";
			this.numericIgnoreDelay.Size = new System.Drawing.Size(64, 20);
			this.numericIgnoreDelay.TabIndex = 2;
			// 
			// labelIgnoreOvertime
			// 
			this.labelIgnoreOvertime.Location = new System.Drawing.Point(16, 77);
			this.labelIgnoreOvertime.Name = "labelIgnoreOvertime";
			this.labelIgnoreOvertime.Size = new System.Drawing.Size(296, 16);
			this.labelIgnoreOvertime.Text = "Не считать переработкой, мин:";
			// 
			// numericIgnoreOvertime
			// 
			this.numericIgnoreOvertime.Location = new System.Drawing.Point(320, 74);
			this.numericIgnoreOvertime.Maximum = new decimal(new int[] {1440, 0, 0, 0});
			this.numericIgnoreOvertime.Name = "numericIgnoreOvertime";
			this.numericIgnoreOvertime.Size = new System.Drawing.Size(64, 20);
			this.numericIgnoreOvertime.TabIndex = 3;
			// 
			// labelOffhourAdvent
			// 
			this.labelOffhourAdvent.Location = new System.Drawing.Point(16, 101);
			this.labelOffhourAdvent.Name = "labelOffhourAdvent";
			this.labelOffhourAdvent.Size = new System.Drawing.Size(296, 16);
			this.labelOffhourAdvent.Text = "Интервал между проходами в нерабочее время, мин:";
			// 
			// numericOffhourAdvent
			// 
			this.numericOffhourAdvent.Location = new System.Drawing.Point(320, 98);
			this.numericOffhourAdvent.Maximum = new decimal(new int[] {1440, 0, 0, 0});
			this.numericOffhourAdvent.Name = "numericOffhourAdvent";
			this.numericOffhourAdvent.Size = new System.Drawing.Size(64, 20);
			this.numericOffhourAdvent.TabIndex = 4;
			// 
			// groupBoxDay
			// 
			this.groupBoxDay.Controls.Add(this.gridIntervals);
			this.groupBoxDay.Controls.Add(this.panelDay);
			this.groupBoxDay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxDay.Name = "groupBoxDay";
			this.groupBoxDay.TabIndex = 1;
			this.groupBoxDay.TabStop = false;
			this.groupBoxDay.Text = "&Интервалы рабочего дня";
			// 
			// panelDay
			// 
			this.panelDay.Controls.Add(this.labelYear);
			this.panelDay.Controls.Add(this.comboBoxYear);
			this.panelDay.Controls.Add(this.buttonAddYear);
			this.panelDay.Controls.Add(this.buttonRemoveYear);
			this.panelDay.Controls.Add(this.labelDayType);
			this.panelDay.Controls.Add(this.comboBoxDayType);
			this.panelDay.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDay.Name = "panelDay";
			this.panelDay.Size = new System.Drawing.Size(628, 64);
			this.panelDay.TabIndex = 0;
			// 
			// labelYear
			// 
			this.labelYear.Location = new System.Drawing.Point(16, 11);
			this.labelYear.Name = "labelYear";
			this.labelYear.Size = new System.Drawing.Size(96, 16);
			this.labelYear.Text = "Год:";
			// 
			// comboBoxYear
			// 
			this.comboBoxYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxYear.FormattingEnabled = true;
			this.comboBoxYear.Location = new System.Drawing.Point(120, 8);
			this.comboBoxYear.Name = "comboBoxYear";
			this.comboBoxYear.Size = new System.Drawing.Size(264, 21);
			this.comboBoxYear.TabIndex = 5;
			this.comboBoxYear.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.comboBoxYear_Format);
			this.comboBoxYear.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
			// 
			// buttonAddYear
			// 
			this.buttonAddYear.Location = new System.Drawing.Point(392, 7);
			this.buttonAddYear.Name = "buttonAddYear";
			this.buttonAddYear.Size = new System.Drawing.Size(108, 23);
			this.buttonAddYear.TabIndex = 6;
			this.buttonAddYear.Text = "Добавить год...";
			this.buttonAddYear.Click += new System.EventHandler(this.buttonAddYear_Click);
			// 
			// buttonRemoveYear
			// 
			this.buttonRemoveYear.Location = new System.Drawing.Point(508, 7);
			this.buttonRemoveYear.Name = "buttonRemoveYear";
			this.buttonRemoveYear.Size = new System.Drawing.Size(108, 23);
			this.buttonRemoveYear.TabIndex = 7;
			this.buttonRemoveYear.Text = "Удалить год";
			this.buttonRemoveYear.Click += new System.EventHandler(this.buttonRemoveYear_Click);
			// 
			// labelDayType
			// 
			this.labelDayType.Location = new System.Drawing.Point(16, 40);
			this.labelDayType.Name = "labelDayType";
			this.labelDayType.Size = new System.Drawing.Size(96, 16);
			this.labelDayType.Text = "Тип дня:";
			// 
			// comboBoxDayType
			// 
			this.comboBoxDayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDayType.Location = new System.Drawing.Point(120, 37);
			this.comboBoxDayType.Name = "comboBoxDayType";
			this.comboBoxDayType.Size = new System.Drawing.Size(264, 21);
			this.comboBoxDayType.TabIndex = 8;
			this.comboBoxDayType.FormattingEnabled = true;
			this.comboBoxDayType.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.comboBoxDayType_Format);
			this.comboBoxDayType.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
			// 
			// gridIntervals
			// 
			this.gridIntervals.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.gridIntervals.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridIntervals.Name = "gridIntervals";
			this.gridIntervals.TabIndex = 9;
			// 
			// Editor_WorkSchedule
			// 
			this.ClientSize = new System.Drawing.Size(634, 455);
			this.Controls.Add(this.groupBoxDay);
			this.Controls.Add(this.groupBoxCommon);
			this.Name = "Editor_WorkSchedule";
			this.Text = "График работы";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxCommon, 0);
			this.Controls.SetChildIndex(this.groupBoxDay, 0);
			this.groupBoxCommon.ResumeLayout(false);
			this.groupBoxDay.ResumeLayout(false);
			this.panelDay.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericIgnoreDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericIgnoreOvertime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericOffhourAdvent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridIntervals)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		protected override View GetCurrentView()
		{
			return myView;
		}

		protected override void DataToEditor(DatabaseObject dbObj)
		{
			WorkSchedule workSchedule = dbObj as WorkSchedule;
			if (workSchedule == null) return;

			textBoxName.Text = workSchedule.Name;
			numericIgnoreDelay.Value = Math.Min(numericIgnoreDelay.Maximum, workSchedule.IgnoreDelayInterval / 60);
			numericIgnoreOvertime.Value = Math.Min(numericIgnoreOvertime.Maximum, workSchedule.IgnoreOvertimeInterval / 60);
			numericOffhourAdvent.Value = Math.Min(numericOffhourAdvent.Maximum, workSchedule.OffhourAdventInterval / 60);

			years.Clear();
			intervals.Clear();
			comboBoxYear.Items.Clear();
			foreach (WorkSchedule.ScheduleOfYear year in workSchedule.ScheduleOfYearList)
				AddYear(year);
			if (comboBoxYear.Items.Count > 0) comboBoxYear.SelectedIndex = 0;
			if (comboBoxDayType.Items.Count > 0) comboBoxDayType.SelectedIndex = 0;
			ShowIntervals();
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			WorkSchedule workSchedule = dbObj as WorkSchedule;
			if (workSchedule == null) return;

			gridIntervals.EndEdit();
			workSchedule.Name = textBoxName.Text;
			workSchedule.IgnoreDelayInterval = (int)numericIgnoreDelay.Value * 60;
			workSchedule.IgnoreOvertimeInterval = (int)numericIgnoreOvertime.Value * 60;
			workSchedule.OffhourAdventInterval = (int)numericOffhourAdvent.Value * 60;

			workSchedule.ScheduleOfYearList.Clear();
			foreach (WorkSchedule.ScheduleOfYear year in years)
			{
				// интервалы типа дня - на каждый день года с этим типом
				year.DayDescriptionWhithDateList.Clear();
				BaseWorkSchedule bws = WSContext.wsModel.GetDatabaseObjectByID(typeof(BaseWorkSchedule), year.baseScheduleId) as BaseWorkSchedule;
				if (bws != null)
				{
					foreach (st_SpecialDay day in bws.dayAndTypeList)
					{
						DataTable table = intervals[Key(year, day.type)] as DataTable;
						if (table == null || table.Rows.Count == 0) continue;

						st_DayDescriptionWhithDate dayWithDate = new st_DayDescriptionWhithDate();
						dayWithDate.dayDate = day.date.Date;
						dayWithDate.dayDescription = new st_DayDescription();
						foreach (DataRow row in table.Rows)
						{
							st_IntervalDescription interval = new st_IntervalDescription();
							interval.tmStart = day.date.Date + ParseTime(row[0]);
							interval.tmEnd = day.date.Date + ParseTime(row[1]);
							// интервал через полночь заканчивается на следующий день
							if (interval.tmEnd <= interval.tmStart) interval.tmEnd = interval.tmEnd.AddDays(1);
							interval.enType = (row[2] as string == OverlookText) ? st_IntervalDescription.en_Type.Overlook : st_IntervalDescription.en_Type.Work;
							interval.Name = interval.TimeStart_ForGrid + " - " + interval.TimeEnd_ForGrid;
							dayWithDate.dayDescription.arrIntervals.Add(interval);
						}
						year.DayDescriptionWhithDateList.Add(dayWithDate);
					}
				}
				workSchedule.ScheduleOfYearList.Add(year);
			}
		}

		protected override bool CheckDialogDate()
		{
			gridIntervals.EndEdit();
			if (years.Count == 0)
			{
				MessageBox.Show(WSContext.wsResourse.Message_Error_CanNotAddWorkSchedule, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			foreach (DataTable table in intervals.Values)
			{
				foreach (DataRow row in table.Rows)
				{
					if (ParseTime(row[0]) < TimeSpan.Zero || ParseTime(row[1]) < TimeSpan.Zero)
					{
						MessageBox.Show(CommonLibraryContext.lsResourse.Message_WrongData_StartAndEndInterval, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}
				}
			}
			return true;
		}

		#region Годы и интервалы

		private static string Key(WorkSchedule.ScheduleOfYear year, int dayType)
		{
			return year.yearOfSchedule + ":" + dayType;
		}

		/// <summary>
		/// Время "ЧЧ:ММ"; TimeSpan.MinValue - неверное значение
		/// </summary>
		private static TimeSpan ParseTime(object value)
		{
			DateTime time;
			if (DateTime.TryParseExact(Convert.ToString(value).Trim(), new string[] { "H:mm", "H:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
				return time.TimeOfDay;
			return TimeSpan.MinValue;
		}

		private static DataTable NewTable()
		{
			DataTable table = new DataTable();
			table.Columns.Add("Начало", typeof(string));
			table.Columns.Add("Окончание", typeof(string));
			table.Columns.Add("Тип", typeof(string));
			return table;
		}

		/// <summary>
		/// Добавляет год в редактор: интервалы каждого типа дня берутся из первого дня года с этим типом,
		/// для нового года - обычный день 9:00-18:00 с перерывом 13:00-14:00 (предпраздничный - до 17:00)
		/// </summary>
		private void AddYear(WorkSchedule.ScheduleOfYear year)
		{
			years.Add(year);
			comboBoxYear.Items.Add(year);

			BaseWorkSchedule bws = WSContext.wsModel.GetDatabaseObjectByID(typeof(BaseWorkSchedule), year.baseScheduleId) as BaseWorkSchedule;
			foreach (st_SpecialDayType dayType in comboBoxDayType.Items)
			{
				DataTable table = NewTable();
				intervals[Key(year, dayType.type)] = table;
				if (bws == null) continue;
				foreach (st_DayDescriptionWhithDate dayWithDate in year.DayDescriptionWhithDateList)
				{
					if ((int)bws.GetDayType(dayWithDate.dayDate) != dayType.type || dayWithDate.dayDescription == null) continue;
					foreach (st_IntervalDescription interval in dayWithDate.dayDescription.arrIntervals)
						table.Rows.Add(interval.tmStart.ToString("HH:mm"), interval.tmEnd.ToString("HH:mm"),
							interval.enType == st_IntervalDescription.en_Type.Overlook ? OverlookText : WorkText);
					break;
				}
				if (year.DayDescriptionWhithDateList.Count == 0 && (dayType.type == (int)TimeControlDayEnum.CommonDayType || dayType.type == (int)TimeControlDayEnum.PreHolidayType))
				{
					table.Rows.Add("09:00", "13:00", WorkText);
					table.Rows.Add("13:00", "14:00", OverlookText);
					table.Rows.Add("14:00", dayType.type == (int)TimeControlDayEnum.CommonDayType ? "18:00" : "17:00", WorkText);
				}
			}
		}

		private void ShowIntervals()
		{
			WorkSchedule.ScheduleOfYear year = comboBoxYear.SelectedItem as WorkSchedule.ScheduleOfYear;
			st_SpecialDayType dayType = comboBoxDayType.SelectedItem as st_SpecialDayType;
			gridIntervals.EndEdit();
			gridIntervals.Columns.Clear();
			gridIntervals.DataSource = null;
			gridIntervals.Enabled = (year != null && dayType != null);
			if (!gridIntervals.Enabled) return;

			gridIntervals.AutoGenerateColumns = false;
			gridIntervals.Columns.Add(NewColumn(new DataGridViewTextBoxColumn(), "Начало", "Начало (ЧЧ:ММ)"));
			gridIntervals.Columns.Add(NewColumn(new DataGridViewTextBoxColumn(), "Окончание", "Окончание (ЧЧ:ММ)"));
			DataGridViewComboBoxColumn typeColumn = (DataGridViewComboBoxColumn)NewColumn(new DataGridViewComboBoxColumn(), "Тип", "Тип интервала");
			typeColumn.Items.AddRange(WorkText, OverlookText);
			gridIntervals.Columns.Add(typeColumn);
			gridIntervals.DataSource = intervals[Key(year, dayType.type)];
		}

		private static DataGridViewColumn NewColumn(DataGridViewColumn column, string field, string caption)
		{
			column.DataPropertyName = field;
			column.HeaderText = caption;
			return column;
		}

		private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ShowIntervals();
		}

		private void comboBoxYear_Format(object sender, ListControlConvertEventArgs e)
		{
			WorkSchedule.ScheduleOfYear year = e.ListItem as WorkSchedule.ScheduleOfYear;
			if (year == null) return;
			BaseWorkSchedule bws = WSContext.wsModel.GetDatabaseObjectByID(typeof(BaseWorkSchedule), year.baseScheduleId) as BaseWorkSchedule;
			e.Value = year.yearOfSchedule + " - " + (bws != null ? bws.Name : "?");
		}

		private void comboBoxDayType_Format(object sender, ListControlConvertEventArgs e)
		{
			st_SpecialDayType dayType = e.ListItem as st_SpecialDayType;
			if (dayType != null) e.Value = dayType.name;
		}

		private void buttonAddYear_Click(object sender, EventArgs e)
		{
			Editor_WorkSchedule_AddBaseSchedule editor = new Editor_WorkSchedule_AddBaseSchedule();
			foreach (WorkSchedule.ScheduleOfYear year in years)
				editor.UsedYears.Add(year.yearOfSchedule);

			WorkSchedule.ScheduleOfYear newYear = new WorkSchedule.ScheduleOfYear();
			if (editor.exec(newYear, EditorOperation.Add) && !editor.UsedYears.Contains(newYear.yearOfSchedule))
			{
				AddYear(newYear);
				comboBoxYear.SelectedItem = newYear;
			}
			editor.Dispose();
		}

		private void buttonRemoveYear_Click(object sender, EventArgs e)
		{
			WorkSchedule.ScheduleOfYear year = comboBoxYear.SelectedItem as WorkSchedule.ScheduleOfYear;
			if (year == null) return;
			years.Remove(year);
			foreach (st_SpecialDayType dayType in comboBoxDayType.Items)
				intervals.Remove(Key(year, dayType.type));
			comboBoxYear.Items.Remove(year);
			if (comboBoxYear.Items.Count > 0) comboBoxYear.SelectedIndex = 0;
			ShowIntervals();
		}

		#endregion
	}
}

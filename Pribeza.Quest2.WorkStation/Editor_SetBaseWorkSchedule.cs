using System;
using System.Collections;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.QuestWindowsControlLibrary;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Первый шаг создания тарифного календарного графика: название, год и производственный
	/// календарь, по которому размечаются дни графика.
	/// </summary>
	public class Editor_SetBaseWorkSchedule : BaseEditor
	{
		private System.Windows.Forms.GroupBox groupBoxBaseWorkSchedule;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label labelCalendar;
		private System.Windows.Forms.ComboBox comboBoxCalendar;
		private System.Windows.Forms.Label labelYear;
		private System.Windows.Forms.NumericUpDown numericYear;

		public Editor_SetBaseWorkSchedule()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxBaseWorkSchedule = new System.Windows.Forms.GroupBox();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelCalendar = new System.Windows.Forms.Label();
			this.comboBoxCalendar = new System.Windows.Forms.ComboBox();
			this.labelYear = new System.Windows.Forms.Label();
			this.numericYear = new System.Windows.Forms.NumericUpDown();
			this.groupBoxBaseWorkSchedule.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericYear)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxBaseWorkSchedule
			// 
			this.groupBoxBaseWorkSchedule.Controls.Add(this.labelName);
			this.groupBoxBaseWorkSchedule.Controls.Add(this.textBoxName);
			this.groupBoxBaseWorkSchedule.Controls.Add(this.labelCalendar);
			this.groupBoxBaseWorkSchedule.Controls.Add(this.comboBoxCalendar);
			this.groupBoxBaseWorkSchedule.Controls.Add(this.labelYear);
			this.groupBoxBaseWorkSchedule.Controls.Add(this.numericYear);
			this.groupBoxBaseWorkSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxBaseWorkSchedule.Name = "groupBoxBaseWorkSchedule";
			this.groupBoxBaseWorkSchedule.TabIndex = 0;
			this.groupBoxBaseWorkSchedule.TabStop = false;
			this.groupBoxBaseWorkSchedule.Text = "&Новый тарифный календарный график";
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(16, 27);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(160, 16);
			this.labelName.Text = "Название:";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(184, 24);
			this.textBoxName.MaxLength = 64;
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(232, 20);
			this.textBoxName.TabIndex = 1;
			// 
			// labelCalendar
			// 
			this.labelCalendar.Location = new System.Drawing.Point(16, 59);
			this.labelCalendar.Name = "labelCalendar";
			this.labelCalendar.Size = new System.Drawing.Size(160, 16);
			this.labelCalendar.Text = "Производственный календарь:";
			// 
			// comboBoxCalendar
			// 
			this.comboBoxCalendar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCalendar.Location = new System.Drawing.Point(184, 56);
			this.comboBoxCalendar.Name = "comboBoxCalendar";
			this.comboBoxCalendar.Size = new System.Drawing.Size(120, 21);
			this.comboBoxCalendar.TabIndex = 2;
			this.comboBoxCalendar.SelectedIndexChanged += new System.EventHandler(this.comboBoxCalendar_SelectedIndexChanged);
			// 
			// labelYear
			// 
			this.labelYear.Location = new System.Drawing.Point(16, 91);
			this.labelYear.Name = "labelYear";
			this.labelYear.Size = new System.Drawing.Size(160, 16);
			this.labelYear.Text = "Год:";
			// 
			// numericYear
			// 
			this.numericYear.Location = new System.Drawing.Point(184, 88);
			this.numericYear.Maximum = new decimal(new int[] {2199, 0, 0, 0});
			this.numericYear.Minimum = new decimal(new int[] {1900, 0, 0, 0});
			this.numericYear.Name = "numericYear";
			this.numericYear.Size = new System.Drawing.Size(72, 20);
			this.numericYear.TabIndex = 3;
			this.numericYear.Value = new decimal(new int[] {2005, 0, 0, 0});
			// 
			// Editor_SetBaseWorkSchedule
			// 
			this.ClientSize = new System.Drawing.Size(440, 190);
			this.Controls.Add(this.groupBoxBaseWorkSchedule);
			this.Name = "Editor_SetBaseWorkSchedule";
			this.Text = "Тарифный календарный график";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxBaseWorkSchedule, 0);
			this.groupBoxBaseWorkSchedule.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericYear)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		protected override void DataToEditor(DatabaseObject dbObj)
		{
			BaseWorkSchedule schedule = dbObj as BaseWorkSchedule;
			if (schedule == null) return;

			textBoxName.Text = schedule.Name;
			numericYear.Value = Math.Max(numericYear.Minimum, Math.Min(numericYear.Maximum, schedule.Year));

			// первый пункт - без календаря (выходные - суббота и воскресенье)
			comboBoxCalendar.Items.Clear();
			comboBoxCalendar.Items.Add("");
			ArrayList calendars = new ArrayList();
			foreach (Calendar calendar in WSContext.wsModel.GetDatabaseObjectList(typeof(Calendar)))
				calendars.Add(calendar);
			calendars.Sort(new CalendarYearComparer());
			comboBoxCalendar.Items.AddRange(calendars.ToArray());
			comboBoxCalendar.SelectedIndex = 0;
			foreach (Calendar calendar in calendars)
			{
				if (calendar.Id == schedule.СalendarId || (schedule.СalendarId == -1 && calendar.Year == schedule.Year))
				{
					comboBoxCalendar.SelectedItem = calendar;
					break;
				}
			}
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			BaseWorkSchedule schedule = dbObj as BaseWorkSchedule;
			if (schedule == null) return;

			Calendar calendar = comboBoxCalendar.SelectedItem as Calendar;
			schedule.Name = textBoxName.Text;
			schedule.Year = (int)numericYear.Value;
			schedule.СalendarId = (calendar != null) ? calendar.Id : -1;

			// разметка дней года: по календарю или по умолчанию
			schedule.dayAndTypeList.Clear();
			if (calendar != null)
			{
				foreach (st_SpecialDay day in calendar.dayAndTypeList)
					schedule.dayAndTypeList.Add(day);
			}
			else
			{
				schedule.SetDefaultYearCalendar(schedule.Year);
			}
			schedule.TotalDays = schedule.dayAndTypeList.Count;
		}

		private void comboBoxCalendar_SelectedIndexChanged(object sender, EventArgs e)
		{
			Calendar calendar = comboBoxCalendar.SelectedItem as Calendar;
			if (calendar != null)
				numericYear.Value = Math.Max(numericYear.Minimum, Math.Min(numericYear.Maximum, calendar.Year));
			numericYear.Enabled = (calendar == null);
		}

		private class CalendarYearComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				return ((Calendar)x).Year.CompareTo(((Calendar)y).Year);
			}
		}
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.QuestWindowsControlLibrary;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Редактор тарифного календарного графика: название и типы дней года
	/// (тип дня меняется через контекстное меню календаря).
	/// </summary>
	public class Editor_BaseWorkSchedule : BaseEditor
	{
		protected View_Editor_BaseWorkSchedule myView;
		private System.Windows.Forms.Panel panelName;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.GroupBox groupBox_YearSchedule;
		private Pribeza.Quest2.QuestWindowsControlLibrary.CalendarTimeControl calendarTimeControl1;
		private System.Windows.Forms.GroupBox groupBoxLegend;

		public Editor_BaseWorkSchedule()
		{
			InitializeComponent();

			myView = new View_Editor_BaseWorkSchedule(WSContext.wsModel);
			myView.MyEditor = this;

			// типы дней и их обозначения
			st_SpecialDayType[] dayTypes = new st_SpecialDayType[] {
				WSTimeControlContext.SpecialDayType_Common, WSTimeControlContext.SpecialDayType_Weekend,
				WSTimeControlContext.SpecialDayType_Holiday, WSTimeControlContext.SpecialDayType_PreHoliday,
				WSTimeControlContext.SpecialDayType_Special1, WSTimeControlContext.SpecialDayType_Special2,
				WSTimeControlContext.SpecialDayType_Special3, WSTimeControlContext.SpecialDayType_Special4 };
			int i = 0;
			foreach (st_SpecialDayType dayType in dayTypes)
			{
				if (dayType == null) continue;
				calendarTimeControl1.AddDayType(dayType);
				Label label = new Label();
				label.BackColor = dayType.colorField;
				label.ForeColor = dayType.colorFont;
				label.BorderStyle = BorderStyle.FixedSingle;
				label.TextAlign = ContentAlignment.MiddleCenter;
				label.Text = dayType.name;
				label.Location = new Point(16 + (i % 4) * 116, 18 + (i / 4) * 24);
				label.Size = new Size(110, 20);
				groupBoxLegend.Controls.Add(label);
				i++;
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.panelName = new System.Windows.Forms.Panel();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.groupBox_YearSchedule = new System.Windows.Forms.GroupBox();
			this.calendarTimeControl1 = new Pribeza.Quest2.QuestWindowsControlLibrary.CalendarTimeControl();
			this.groupBoxLegend = new System.Windows.Forms.GroupBox();
			this.panelName.SuspendLayout();
			this.groupBox_YearSchedule.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(0, 844);
			this.groupBox1.Size = new System.Drawing.Size(494, 48);
			// 
			// panelName
			// 
			this.panelName.Controls.Add(this.labelName);
			this.panelName.Controls.Add(this.textBoxName);
			this.panelName.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelName.Name = "panelName";
			this.panelName.Size = new System.Drawing.Size(494, 36);
			this.panelName.TabIndex = 0;
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(8, 11);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(80, 16);
			this.labelName.Text = "Название:";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(96, 8);
			this.textBoxName.MaxLength = 64;
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(384, 20);
			this.textBoxName.TabIndex = 0;
			// 
			// groupBox_YearSchedule
			// 
			this.groupBox_YearSchedule.Controls.Add(this.calendarTimeControl1);
			this.groupBox_YearSchedule.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox_YearSchedule.Name = "groupBox_YearSchedule";
			this.groupBox_YearSchedule.Size = new System.Drawing.Size(494, 736);
			this.groupBox_YearSchedule.TabIndex = 1;
			this.groupBox_YearSchedule.TabStop = false;
			this.groupBox_YearSchedule.Text = "&График на {0} год (тип дня - в контекстном меню):";
			// 
			// calendarTimeControl1
			// 
			this.calendarTimeControl1.BackColor = System.Drawing.Color.White;
			this.calendarTimeControl1.ButtonYearVisible = false;
			this.calendarTimeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.calendarTimeControl1.Name = "calendarTimeControl1";
			this.calendarTimeControl1.TabIndex = 0;
			this.calendarTimeControl1.UseClearTypeDay = false;
			this.calendarTimeControl1.СontextMenuVisible = true;
			// 
			// groupBoxLegend
			// 
			this.groupBoxLegend.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxLegend.Name = "groupBoxLegend";
			this.groupBoxLegend.TabIndex = 2;
			this.groupBoxLegend.TabStop = false;
			this.groupBoxLegend.Text = "&Принятые обозначения:";
			// 
			// Editor_BaseWorkSchedule
			// 
			this.ClientSize = new System.Drawing.Size(494, 892);
			this.Controls.Add(this.groupBoxLegend);
			this.Controls.Add(this.groupBox_YearSchedule);
			this.Controls.Add(this.panelName);
			this.Name = "Editor_BaseWorkSchedule";
			this.Text = "Тарифный календарный график";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.panelName, 0);
			this.Controls.SetChildIndex(this.groupBox_YearSchedule, 0);
			this.Controls.SetChildIndex(this.groupBoxLegend, 0);
			this.panelName.ResumeLayout(false);
			this.groupBox_YearSchedule.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		protected override View GetCurrentView()
		{
			return myView;
		}

		protected override void DataToEditor(DatabaseObject dbObj)
		{
			BaseWorkSchedule schedule = dbObj as BaseWorkSchedule;
			if (schedule == null) return;

			textBoxName.Text = schedule.Name;
			groupBox_YearSchedule.Text = string.Format(groupBox_YearSchedule.Text, schedule.Year);

			calendarTimeControl1.ClearSpecialDay();
			foreach (st_SpecialDay day in schedule.dayAndTypeList)
				calendarTimeControl1.AddSpecialDay(day);
			calendarTimeControl1.DateSelected = new DateTime(schedule.Year, 1, 1);
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			BaseWorkSchedule schedule = dbObj as BaseWorkSchedule;
			if (schedule == null) return;

			schedule.Name = textBoxName.Text;
			// дни года по порядку дат
			System.Collections.ArrayList days = new System.Collections.ArrayList(calendarTimeControl1.SpecialDays.Values);
			days.Sort(new SpecialDayComparer());
			schedule.dayAndTypeList.Clear();
			schedule.dayAndTypeList.AddRange(days);
		}

		private class SpecialDayComparer : System.Collections.IComparer
		{
			public int Compare(object x, object y)
			{
				return ((st_SpecialDay)x).date.CompareTo(((st_SpecialDay)y).date);
			}
		}
	}
}

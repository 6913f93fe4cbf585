using System;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Первый шаг создания производственного календаря: выбор года.
	/// Проверка на повтор года - Calendar.CheckSelf.
	/// </summary>
	public class Editor_SetCalendarYear : BaseEditor
	{
		private System.Windows.Forms.GroupBox groupBoxYear;
		private System.Windows.Forms.Label labelYear;
		private System.Windows.Forms.NumericUpDown numericYear;

		public Editor_SetCalendarYear()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxYear = new System.Windows.Forms.GroupBox();
			this.labelYear = new System.Windows.Forms.Label();
			this.numericYear = new System.Windows.Forms.NumericUpDown();
			this.groupBoxYear.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericYear)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxYear
			// 
			this.groupBoxYear.Controls.Add(this.labelYear);
			this.groupBoxYear.Controls.Add(this.numericYear);
			this.groupBoxYear.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxYear.Name = "groupBoxYear";
			this.groupBoxYear.TabIndex = 0;
			this.groupBoxYear.TabStop = false;
			this.groupBoxYear.Text = "&Новый производственный календарь";
			// 
			// labelYear
			// 
			this.labelYear.Location = new System.Drawing.Point(16, 35);
			this.labelYear.Name = "labelYear";
			this.labelYear.Size = new System.Drawing.Size(160, 16);
			this.labelYear.Text = "Календарь на год:";
			// 
			// numericYear
			// 
			this.numericYear.Location = new System.Drawing.Point(184, 32);
			this.numericYear.Maximum = new decimal(new int[] {2199, 0, 0, 0});
			this.numericYear.Minimum = new decimal(new int[] {1900, 0, 0, 0});
			this.numericYear.Name = "numericYear";
			this.numericYear.Size = new System.Drawing.Size(72, 20);
			this.numericYear.TabIndex = 1;
			this.numericYear.Value = new decimal(new int[] {2005, 0, 0, 0});
			// 
			// Editor_SetCalendarYear
			// 
			this.ClientSize = new System.Drawing.Size(360, 140);
			this.Controls.Add(this.groupBoxYear);
			this.Name = "Editor_SetCalendarYear";
			this.Text = "Календарь";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxYear, 0);
			this.groupBoxYear.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericYear)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		protected override void DataToEditor(DatabaseObject dbObj)
		{
			Calendar calendar = dbObj as Calendar;
			if (calendar == null) return;

			// предлагаем первый год, на который календаря еще нет
			int year = calendar.Year;
			foreach (Calendar cal in WSContext.wsModel.GetDatabaseObjectList(typeof(Calendar)))
			{
				if (cal.Year >= year && cal.Id != calendar.Id) year = cal.Year + 1;
			}
			numericYear.Value = Math.Max(numericYear.Minimum, Math.Min(numericYear.Maximum, year));
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			Calendar calendar = dbObj as Calendar;
			if (calendar == null) return;

			calendar.Year = (int)numericYear.Value;
		}
	}
}

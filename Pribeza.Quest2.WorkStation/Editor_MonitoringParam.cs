using System;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.ConfigData;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Параметры мониторинга рабочей станции (WSContext.monitoringData, секция monitoringConfiguration):
	/// период запроса событий и ограничение журнала событий на экране
	/// </summary>
	public class Editor_MonitoringParam : BaseEditor
	{
		private GroupBox groupBoxRequest;
		private Label labelRequestInterval;
		private NumericUpDown numericRequestInterval;
		private GroupBox groupBoxLimiting;
		private RadioButton radioButtonNotLimiting;
		private RadioButton radioButtonCountLimiting;
		private NumericUpDown numericMaxEventsCount;
		private RadioButton radioButtonDayPeriodLimiting;
		private NumericUpDown numericMaxDaysCount;

		public Editor_MonitoringParam()
		{
			InitializeComponent();
			// параметры не объект БД: их не проверяет CheckSelf
			needDataBaseOblectCheckSelf = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxRequest = new System.Windows.Forms.GroupBox();
			this.labelRequestInterval = new System.Windows.Forms.Label();
			this.numericRequestInterval = new System.Windows.Forms.NumericUpDown();
			this.groupBoxLimiting = new System.Windows.Forms.GroupBox();
			this.radioButtonNotLimiting = new System.Windows.Forms.RadioButton();
			this.radioButtonCountLimiting = new System.Windows.Forms.RadioButton();
			this.numericMaxEventsCount = new System.Windows.Forms.NumericUpDown();
			this.radioButtonDayPeriodLimiting = new System.Windows.Forms.RadioButton();
			this.numericMaxDaysCount = new System.Windows.Forms.NumericUpDown();
			this.groupBoxRequest.SuspendLayout();
			this.groupBoxLimiting.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxRequest
			// 
			this.groupBoxRequest.Controls.Add(this.labelRequestInterval);
			this.groupBoxRequest.Controls.Add(this.numericRequestInterval);
			this.groupBoxRequest.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxRequest.Name = "groupBoxRequest";
			this.groupBoxRequest.Size = new System.Drawing.Size(394, 56);
			this.groupBoxRequest.TabIndex = 0;
			this.groupBoxRequest.TabStop = false;
			this.groupBoxRequest.Text = "Опрос событий";
			// 
			// labelRequestInterval
			// 
			this.labelRequestInterval.Location = new System.Drawing.Point(16, 24);
			this.labelRequestInterval.Name = "labelRequestInterval";
			this.labelRequestInterval.Size = new System.Drawing.Size(248, 16);
			this.labelRequestInterval.Text = "&Период запроса событий, мс:";
			// 
			// numericRequestInterval
			// 
			this.numericRequestInterval.Increment = new decimal(100);
			this.numericRequestInterval.Location = new System.Drawing.Point(272, 22);
			this.numericRequestInterval.Maximum = new decimal(60000);
			this.numericRequestInterval.Minimum = new decimal(100);
			this.numericRequestInterval.Name = "numericRequestInterval";
			this.numericRequestInterval.Size = new System.Drawing.Size(104, 20);
			this.numericRequestInterval.TabIndex = 1;
			this.numericRequestInterval.Value = new decimal(1000);
			// 
			// groupBoxLimiting
			// 
			this.groupBoxLimiting.Controls.Add(this.radioButtonNotLimiting);
			this.groupBoxLimiting.Controls.Add(this.radioButtonCountLimiting);
			this.groupBoxLimiting.Controls.Add(this.numericMaxEventsCount);
			this.groupBoxLimiting.Controls.Add(this.radioButtonDayPeriodLimiting);
			this.groupBoxLimiting.Controls.Add(this.numericMaxDaysCount);
			this.groupBoxLimiting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxLimiting.Name = "groupBoxLimiting";
			this.groupBoxLimiting.TabIndex = 2;
			this.groupBoxLimiting.TabStop = false;
			this.groupBoxLimiting.Text = "Журнал событий на экране";
			// 
			// radioButtonNotLimiting
			// 
			this.radioButtonNotLimiting.Location = new System.Drawing.Point(16, 24);
			this.radioButtonNotLimiting.Name = "radioButtonNotLimiting";
			this.radioButtonNotLimiting.Size = new System.Drawing.Size(248, 20);
			this.radioButtonNotLimiting.TabIndex = 3;
			this.radioButtonNotLimiting.Text = "&Хранить все события";
			this.radioButtonNotLimiting.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButtonCountLimiting
			// 
			this.radioButtonCountLimiting.Location = new System.Drawing.Point(16, 52);
			this.radioButtonCountLimiting.Name = "radioButtonCountLimiting";
			this.radioButtonCountLimiting.Size = new System.Drawing.Size(248, 20);
			this.radioButtonCountLimiting.TabIndex = 4;
			this.radioButtonCountLimiting.Text = "&Не более событий:";
			this.radioButtonCountLimiting.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// numericMaxEventsCount
			// 
			this.numericMaxEventsCount.Location = new System.Drawing.Point(272, 52);
			this.numericMaxEventsCount.Maximum = new decimal(100000);
			this.numericMaxEventsCount.Minimum = new decimal(1);
			this.numericMaxEventsCount.Name = "numericMaxEventsCount";
			this.numericMaxEventsCount.Size = new System.Drawing.Size(104, 20);
			this.numericMaxEventsCount.TabIndex = 5;
			this.numericMaxEventsCount.Value = new decimal(500);
			// 
			// radioButtonDayPeriodLimiting
			// 
			this.radioButtonDayPeriodLimiting.Location = new System.Drawing.Point(16, 80);
			this.radioButtonDayPeriodLimiting.Name = "radioButtonDayPeriodLimiting";
			this.radioButtonDayPeriodLimiting.Size = new System.Drawing.Size(248, 20);
			this.radioButtonDayPeriodLimiting.TabIndex = 6;
			this.radioButtonDayPeriodLimiting.Text = "События не старше, &дней:";
			this.radioButtonDayPeriodLimiting.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// numericMaxDaysCount
			// 
			this.numericMaxDaysCount.Location = new System.Drawing.Point(272, 80);
			this.numericMaxDaysCount.Maximum = new decimal(3650);
			this.numericMaxDaysCount.Minimum = new decimal(1);
			this.numericMaxDaysCount.Name = "numericMaxDaysCount";
			this.numericMaxDaysCount.Size = new System.Drawing.Size(104, 20);
			this.numericMaxDaysCount.TabIndex = 7;
			this.numericMaxDaysCount.Value = new decimal(1);
			// 
			// Editor_MonitoringParam
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(394, 232);
			this.Controls.Add(this.groupBoxLimiting);
			this.Controls.Add(this.groupBoxRequest);
			this.Name = "Editor_MonitoringParam";
			this.Text = "Параметры мониторинга";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxRequest, 0);
			this.Controls.SetChildIndex(this.groupBoxLimiting, 0);
			this.groupBoxRequest.ResumeLayout(false);
			this.groupBoxLimiting.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private MonitoringData Data
		{
			get
			{
				if (WSContext.monitoringData == null)
					WSContext.monitoringData = new MonitoringData();
				return WSContext.monitoringData;
			}
		}

		/// <summary>
		/// Редактор вызывается без объекта БД (exec(null, ...)): контролы заполняются из WSContext.monitoringData
		/// </summary>
		protected override void DataToEditor(DatabaseObject dbObj)
		{
			MonitoringData data = Data;
			numericRequestInterval.Value = Math.Max(numericRequestInterval.Minimum, Math.Min(numericRequestInterval.Maximum, data.MonitoringRequestIntrval));
			numericMaxEventsCount.Value = Math.Max(numericMaxEventsCount.Minimum, Math.Min(numericMaxEventsCount.Maximum, data.MaxEventsCount));
			numericMaxDaysCount.Value = Math.Max(numericMaxDaysCount.Minimum, Math.Min(numericMaxDaysCount.Maximum, data.MaxDaysCount));
			radioButtonNotLimiting.Checked = data.LimitingType == Monitoring.EventsJournalLimitingType.NotLimiting;
			radioButtonCountLimiting.Checked = data.LimitingType == Monitoring.EventsJournalLimitingType.CountLimiting;
			radioButtonDayPeriodLimiting.Checked = data.LimitingType == Monitoring.EventsJournalLimitingType.DayPeriodLimiting;
			radioButton_CheckedChanged(null, null);
		}

		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			numericMaxEventsCount.Enabled = radioButtonCountLimiting.Checked;
			numericMaxDaysCount.Enabled = radioButtonDayPeriodLimiting.Checked;
		}

		/// <summary>
		/// По OK параметры переносятся в WSContext.monitoringData, сохраняются в секцию monitoringConfiguration,
		/// новый период запроса событий сразу действует в потоке опроса
		/// </summary>
		protected override void buttonOK_Click(object sender, EventArgs e)
		{
			MonitoringData data = Data;
			data.MonitoringRequestIntrval = (int)numericRequestInterval.Value;
			data.MaxEventsCount = (int)numericMaxEventsCount.Value;
			data.MaxDaysCount = (int)numericMaxDaysCount.Value;
			if (radioButtonNotLimiting.Checked)
				data.LimitingType = Monitoring.EventsJournalLimitingType.NotLimiting;
			else if (radioButtonDayPeriodLimiting.Checked)
				data.LimitingType = Monitoring.EventsJournalLimitingType.DayPeriodLimiting;
			else
				data.LimitingType = Monitoring.EventsJournalLimitingType.CountLimiting;

			WSUtils.WriteConfig("monitoringConfiguration", data);
			if (WSContext.eventRequestThread != null)
				WSContext.eventRequestThread.TimeoutPeriod = data.MonitoringRequestIntrval;

			base.buttonOK_Click(sender, e);
		}
	}
}

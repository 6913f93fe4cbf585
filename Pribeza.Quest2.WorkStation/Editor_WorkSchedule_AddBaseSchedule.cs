using System;
using System.Collections;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Выбор тарифного календарного графика для года графика работы (WorkSchedule.ScheduleOfYear).
	/// </summary>
	public class Editor_WorkSchedule_AddBaseSchedule : BaseEditor
	{
		protected View_Editor_WorkSchedule_AddBaseSchedule myView;
		private System.Windows.Forms.GroupBox groupBoxBaseSchedule;
		private System.Windows.Forms.Label labelBaseSchedule;
		private System.Windows.Forms.ComboBox comboBoxBaseSchedule;

		/// <summary>
		/// годы, уже имеющиеся в графике работы (их тарифные графики не предлагаются)
		/// </summary>
		public ArrayList UsedYears = new ArrayList();

		public Editor_WorkSchedule_AddBaseSchedule()
		{
			InitializeComponent();
			myView = new View_Editor_WorkSchedule_AddBaseSchedule(WSContext.wsModel);
			myView.MyEditor = this;
			needDataBaseOblectCheckSelf = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxBaseSchedule = new System.Windows.Forms.GroupBox();
			this.labelBaseSchedule = new System.Windows.Forms.Label();
			this.comboBoxBaseSchedule = new System.Windows.Forms.ComboBox();
			this.groupBoxBaseSchedule.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxBaseSchedule
			// 
			this.groupBoxBaseSchedule.Controls.Add(this.labelBaseSchedule);
			this.groupBoxBaseSchedule.Controls.Add(this.comboBoxBaseSchedule);
			this.groupBoxBaseSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxBaseSchedule.Name = "groupBoxBaseSchedule";
			this.groupBoxBaseSchedule.TabIndex = 0;
			this.groupBoxBaseSchedule.TabStop = false;
			this.groupBoxBaseSchedule.Text = "&Год графика работы";
			// 
			// labelBaseSchedule
			// 
			this.labelBaseSchedule.Location = new System.Drawing.Point(16, 35);
			this.labelBaseSchedule.Name = "labelBaseSchedule";
			this.labelBaseSchedule.Size = new System.Drawing.Size(184, 16);
			this.labelBaseSchedule.Text = "Тарифный календарный график:";
			// 
			// comboBoxBaseSchedule
			// 
			this.comboBoxBaseSchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxBaseSchedule.FormattingEnabled = true;
			this.comboBoxBaseSchedule.Location = new System.Drawing.Point(208, 32);
			this.comboBoxBaseSchedule.Name = "comboBoxBaseSchedule";
			this.comboBoxBaseSchedule.Size = new System.Drawing.Size(208, 21);
			this.comboBoxBaseSchedule.TabIndex = 1;
			this.comboBoxBaseSchedule.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.comboBoxBaseSchedule_Format);
			// 
			// Editor_WorkSchedule_AddBaseSchedule
			// 
			this.ClientSize = new System.Drawing.Size(440, 140);
			this.Controls.Add(this.groupBoxBaseSchedule);
			this.Name = "Editor_WorkSchedule_AddBaseSchedule";
			this.Text = "Тарифный календарный график";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxBaseSchedule, 0);
			this.groupBoxBaseSchedule.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		protected override View GetCurrentView()
		{
			return myView;
		}

		protected override void DataToEditor(DatabaseObject dbObj)
		{
			WorkSchedule.ScheduleOfYear scheduleOfYear = dbObj as WorkSchedule.ScheduleOfYear;
			if (scheduleOfYear == null) return;

			comboBoxBaseSchedule.Items.Clear();
			foreach (BaseWorkSchedule bws in WSContext.wsModel.GetDatabaseObjectList(typeof(BaseWorkSchedule)))
			{
				if (bws.Id != scheduleOfYear.baseScheduleId && UsedYears.Contains(bws.Year)) continue;
				comboBoxBaseSchedule.Items.Add(bws);
				if (bws.Id == scheduleOfYear.baseScheduleId) comboBoxBaseSchedule.SelectedItem = bws;
			}
			if (comboBoxBaseSchedule.SelectedIndex < 0 && comboBoxBaseSchedule.Items.Count > 0)
				comboBoxBaseSchedule.SelectedIndex = 0;
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			WorkSchedule.ScheduleOfYear scheduleOfYear = dbObj as WorkSchedule.ScheduleOfYear;
			BaseWorkSchedule bws = comboBoxBaseSchedule.SelectedItem as BaseWorkSchedule;
			if (scheduleOfYear == null || bws == null) return;

			scheduleOfYear.baseScheduleId = bws.Id;
			scheduleOfYear.yearOfSchedule = bws.Year;
		}

		protected override bool CheckDialogDate()
		{
			if (comboBoxBaseSchedule.SelectedItem == null)
			{
				MessageBox.Show(WSContext.wsResourse.Message_Error_CanNotAddWorkSchedule, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			return true;
		}

		private void comboBoxBaseSchedule_Format(object sender, ListControlConvertEventArgs e)
		{
			BaseWorkSchedule bws = e.ListItem as BaseWorkSchedule;
			if (bws != null) e.Value = bws.Name + " (" + bws.Year + ")";
		}
	}
}

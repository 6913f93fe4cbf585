using System;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Редактор типа отсутствия: название, условное обозначение, степень отработки, описание.
	/// </summary>
	public class Editor_AbsenceType : BaseEditor
	{
		protected View_Editor_AbsenceType myView;
		private System.Windows.Forms.GroupBox groupBoxAbsenceType;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label labelSignOfType;
		private System.Windows.Forms.TextBox textBoxSignOfType;
		private System.Windows.Forms.Label labelWorktimeRate;
		private System.Windows.Forms.NumericUpDown numericWorktimeRate;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.TextBox textBoxDescription;

		public Editor_AbsenceType()
		{
			InitializeComponent();
			myView = new View_Editor_AbsenceType(WSContext.wsModel);
			myView.MyEditor = this;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxAbsenceType = new System.Windows.Forms.GroupBox();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelSignOfType = new System.Windows.Forms.Label();
			this.textBoxSignOfType = new System.Windows.Forms.TextBox();
			this.labelWorktimeRate = new System.Windows.Forms.Label();
			this.numericWorktimeRate = new System.Windows.Forms.NumericUpDown();
			this.labelDescription = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.groupBoxAbsenceType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericWorktimeRate)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxAbsenceType
			// 
			this.groupBoxAbsenceType.Controls.Add(this.labelName);
			this.groupBoxAbsenceType.Controls.Add(this.textBoxName);
			this.groupBoxAbsenceType.Controls.Add(this.labelSignOfType);
			this.groupBoxAbsenceType.Controls.Add(this.textBoxSignOfType);
			this.groupBoxAbsenceType.Controls.Add(this.labelWorktimeRate);
			this.groupBoxAbsenceType.Controls.Add(this.numericWorktimeRate);
			this.groupBoxAbsenceType.Controls.Add(this.labelDescription);
			this.groupBoxAbsenceType.Controls.Add(this.textBoxDescription);
			this.groupBoxAbsenceType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxAbsenceType.Name = "groupBoxAbsenceType";
			this.groupBoxAbsenceType.TabIndex = 0;
			this.groupBoxAbsenceType.TabStop = false;
			this.groupBoxAbsenceType.Text = "&Тип отсутствия";
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(16, 27);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(140, 16);
			this.labelName.Text = "Название:";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(160, 24);
			this.textBoxName.MaxLength = 64;
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(256, 20);
			this.textBoxName.TabIndex = 1;
			// 
			// labelSignOfType
			// 
			this.labelSignOfType.Location = new System.Drawing.Point(16, 59);
			this.labelSignOfType.Name = "labelSignOfType";
			this.labelSignOfType.Size = new System.Drawing.Size(140, 16);
			this.labelSignOfType.Text = "Обозначение:";
			// 
			// textBoxSignOfType
			// 
			this.textBoxSignOfType.Location = new System.Drawing.Point(160, 56);
			this.textBoxSignOfType.MaxLength = 3;
			this.textBoxSignOfType.Name = "textBoxSignOfType";
			this.textBoxSignOfType.Size = new System.Drawing.Size(48, 20);
			this.textBoxSignOfType.TabIndex = 2;
			// 
			// labelWorktimeRate
			// 
			this.labelWorktimeRate.Location = new System.Drawing.Point(16, 91);
			this.labelWorktimeRate.Name = "labelWorktimeRate";
			this.labelWorktimeRate.Size = new System.Drawing.Size(140, 16);
			this.labelWorktimeRate.Text = "Степень отработки, %:";
			// 
			// numericWorktimeRate
			// 
			this.numericWorktimeRate.Location = new System.Drawing.Point(160, 88);
			this.numericWorktimeRate.Name = "numericWorktimeRate";
			this.numericWorktimeRate.Size = new System.Drawing.Size(64, 20);
			this.numericWorktimeRate.TabIndex = 3;
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(16, 123);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(140, 16);
			this.labelDescription.Text = "Описание:";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(160, 120);
			this.textBoxDescription.MaxLength = 256;
			this.textBoxDescription.Multiline = true;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(256, 64);
			this.textBoxDescription.TabIndex = 4;
			// 
			// Editor_AbsenceType
			// 
			this.ClientSize = new System.Drawing.Size(440, 260);
			this.Controls.Add(this.groupBoxAbsenceType);
			this.Name = "Editor_AbsenceType";
			this.Text = "Тип отсутствия";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxAbsenceType, 0);
			this.groupBoxAbsenceType.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericWorktimeRate)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		protected override View GetCurrentView()
		{
			return myView;
		}

		protected override void DataToEditor(DatabaseObject dbObj)
		{
			AbsenceType absenceType = dbObj as AbsenceType;
			if (absenceType == null) return;

			textBoxName.Text = absenceType.Name;
			textBoxSignOfType.Text = absenceType.SignOfType;
			numericWorktimeRate.Value = Math.Max(0, Math.Min(100, absenceType.WorktimeRate));
			textBoxDescription.Text = absenceType.Description;
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			AbsenceType absenceType = dbObj as AbsenceType;
			if (absenceType == null) return;

			absenceType.Name = textBoxName.Text;
			absenceType.SignOfType = textBoxSignOfType.Text;
			absenceType.WorktimeRate = (int)numericWorktimeRate.Value;
			absenceType.Description = textBoxDescription.Text;
		}
	}
}

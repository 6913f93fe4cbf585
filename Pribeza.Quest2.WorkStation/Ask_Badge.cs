using System;
using System.Windows.Forms;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Вопрос при создании шаблона пропуска: пропуск сотрудника (86x54 мм) или автомобиля (100x70 мм)
	/// </summary>
	public class Ask_Badge : System.Windows.Forms.Form
	{
		public System.Windows.Forms.RadioButton radioBadgeUser;
		public System.Windows.Forms.RadioButton radioBadgeCar;
		private System.Windows.Forms.GroupBox groupBoxType;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public Ask_Badge()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxType = new System.Windows.Forms.GroupBox();
			this.radioBadgeUser = new System.Windows.Forms.RadioButton();
			this.radioBadgeCar = new System.Windows.Forms.RadioButton();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxType.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxType
			// 
			this.groupBoxType.Controls.Add(this.radioBadgeUser);
			this.groupBoxType.Controls.Add(this.radioBadgeCar);
			this.groupBoxType.Location = new System.Drawing.Point(12, 8);
			this.groupBoxType.Name = "groupBoxType";
			this.groupBoxType.Size = new System.Drawing.Size(296, 76);
			this.groupBoxType.TabIndex = 0;
			this.groupBoxType.TabStop = false;
			this.groupBoxType.Text = "Шаблон пропуска для:";
			// 
			// radioBadgeUser
			// 
			this.radioBadgeUser.Checked = true;
			this.radioBadgeUser.Location = new System.Drawing.Point(16, 20);
			this.radioBadgeUser.Name = "radioBadgeUser";
			this.radioBadgeUser.Size = new System.Drawing.Size(270, 20);
			this.radioBadgeUser.TabIndex = 0;
			this.radioBadgeUser.TabStop = true;
			this.radioBadgeUser.Text = "&сотрудника (86 x 54 мм)";
			// 
			// radioBadgeCar
			// 
			this.radioBadgeCar.Location = new System.Drawing.Point(16, 46);
			this.radioBadgeCar.Name = "radioBadgeCar";
			this.radioBadgeCar.Size = new System.Drawing.Size(270, 20);
			this.radioBadgeCar.TabIndex = 1;
			this.radioBadgeCar.Text = "&автомобиля (100 x 70 мм)";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(152, 94);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "ОК";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(233, 94);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Отмена";
			// 
			// Ask_Badge
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(320, 128);
			this.Controls.Add(this.groupBoxType);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Ask_Badge";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Новый шаблон пропуска";
			this.groupBoxType.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

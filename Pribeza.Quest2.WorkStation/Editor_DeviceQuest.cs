using System;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Редактор линии (COM-порта) контроллеров Quest сервера устройств
	/// </summary>
	public class Editor_DeviceQuest : BaseEditor
	{
		private GroupBox groupBoxName;
		private Label labelName;
		private TextBox textBoxName;
		private Label labelDescription;
		private TextBox textBoxDescription;
		private Label labelDS;
		private TextBox textBoxDS;
		private GroupBox groupBoxPort;
		private Label labelPortNumber;
		private NumericUpDown numericPortNumber;
		private Label labelBaudRate;
		private ComboBox comboBoxBaudRate;

		public Editor_DeviceQuest()
		{
			InitializeComponent();
			comboBoxBaudRate.Items.AddRange(new object[] {19200, 57600});
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxName = new System.Windows.Forms.GroupBox();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.labelDS = new System.Windows.Forms.Label();
			this.textBoxDS = new System.Windows.Forms.TextBox();
			this.groupBoxPort = new System.Windows.Forms.GroupBox();
			this.labelPortNumber = new System.Windows.Forms.Label();
			this.numericPortNumber = new System.Windows.Forms.NumericUpDown();
			this.labelBaudRate = new System.Windows.Forms.Label();
			this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
			this.groupBoxName.SuspendLayout();
			this.groupBoxPort.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxName
			// 
			this.groupBoxName.Controls.Add(this.labelName);
			this.groupBoxName.Controls.Add(this.textBoxName);
			this.groupBoxName.Controls.Add(this.labelDescription);
			this.groupBoxName.Controls.Add(this.textBoxDescription);
			this.groupBoxName.Controls.Add(this.labelDS);
			this.groupBoxName.Controls.Add(this.textBoxDS);
			this.groupBoxName.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxName.Name = "groupBoxName";
			this.groupBoxName.Size = new System.Drawing.Size(466, 156);
			this.groupBoxName.TabIndex = 0;
			this.groupBoxName.TabStop = false;
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(16, 16);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(432, 16);
			this.labelName.Text = "&Наименование:";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(16, 32);
			this.textBoxName.MaxLength = 64;
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(432, 20);
			this.textBoxName.TabIndex = 1;
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(16, 60);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(432, 16);
			this.labelDescription.Text = "&Описание:";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(16, 76);
			this.textBoxDescription.MaxLength = 255;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(432, 20);
			this.textBoxDescription.TabIndex = 2;
			// 
			// labelDS
			// 
			this.labelDS.Location = new System.Drawing.Point(16, 104);
			this.labelDS.Name = "labelDS";
			this.labelDS.Size = new System.Drawing.Size(432, 16);
			this.labelDS.Text = "Сервер устройств:";
			// 
			// textBoxDS
			// 
			this.textBoxDS.Location = new System.Drawing.Point(16, 120);
			this.textBoxDS.Name = "textBoxDS";
			this.textBoxDS.ReadOnly = true;
			this.textBoxDS.Size = new System.Drawing.Size(432, 20);
			this.textBoxDS.TabIndex = 3;
			this.textBoxDS.TabStop = false;
			// 
			// groupBoxPort
			// 
			this.groupBoxPort.Controls.Add(this.labelPortNumber);
			this.groupBoxPort.Controls.Add(this.numericPortNumber);
			this.groupBoxPort.Controls.Add(this.labelBaudRate);
			this.groupBoxPort.Controls.Add(this.comboBoxBaudRate);
			this.groupBoxPort.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxPort.Name = "groupBoxPort";
			this.groupBoxPort.TabIndex = 1;
			this.groupBoxPort.TabStop = false;
			this.groupBoxPort.Text = "Линия связи с контроллерами";
			// 
			// labelPortNumber
			// 
			this.labelPortNumber.Location = new System.Drawing.Point(16, 24);
			this.labelPortNumber.Name = "labelPortNumber";
			this.labelPortNumber.Size = new System.Drawing.Size(200, 16);
			this.labelPortNumber.Text = "Номер &COM-порта:";
			// 
			// numericPortNumber
			// 
			this.numericPortNumber.Location = new System.Drawing.Point(224, 22);
			this.numericPortNumber.Maximum = new decimal(255);
			this.numericPortNumber.Minimum = new decimal(1);
			this.numericPortNumber.Name = "numericPortNumber";
			this.numericPortNumber.Size = new System.Drawing.Size(80, 20);
			this.numericPortNumber.TabIndex = 4;
			this.numericPortNumber.Value = new decimal(1);
			// 
			// labelBaudRate
			// 
			this.labelBaudRate.Location = new System.Drawing.Point(16, 52);
			this.labelBaudRate.Name = "labelBaudRate";
			this.labelBaudRate.Size = new System.Drawing.Size(200, 16);
			this.labelBaudRate.Text = "&Скорость обмена, бод:";
			// 
			// comboBoxBaudRate
			// 
			this.comboBoxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxBaudRate.Location = new System.Drawing.Point(224, 50);
			this.comboBoxBaudRate.Name = "comboBoxBaudRate";
			this.comboBoxBaudRate.Size = new System.Drawing.Size(80, 21);
			this.comboBoxBaudRate.TabIndex = 5;
			// 
			// Editor_DeviceQuest
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(466, 296);
			this.Controls.Add(this.groupBoxPort);
			this.Controls.Add(this.groupBoxName);
			this.Name = "Editor_DeviceQuest";
			this.Text = "Линия контроллеров Quest";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxName, 0);
			this.Controls.SetChildIndex(this.groupBoxPort, 0);
			this.groupBoxName.ResumeLayout(false);
			this.groupBoxPort.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		protected override void DataToEditor(DatabaseObject dbObj)
		{
			Device_Quest device = dbObj as Device_Quest;
			if (device == null)
				return;
			textBoxName.Text = device.Name;
			textBoxDescription.Text = device.Description;
			DeviceServer ds = device.DeviceServerMy;
			textBoxDS.Text = ds != null ? ds.GetDescriptionString() : "";
			numericPortNumber.Value = Math.Max(numericPortNumber.Minimum, Math.Min(numericPortNumber.Maximum, device.PortNumber));
			if (!comboBoxBaudRate.Items.Contains(device.BaudRate) && device.BaudRate > 0)
				comboBoxBaudRate.Items.Add(device.BaudRate);
			comboBoxBaudRate.SelectedItem = device.BaudRate;

			textBoxName.SelectAll();
			textBoxName.Focus();
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			Device_Quest device = dbObj as Device_Quest;
			if (device == null)
				return;
			device.Name = textBoxName.Text.Trim();
			device.Description = textBoxDescription.Text;
			device.PortNumber = (int)numericPortNumber.Value;
			if (comboBoxBaudRate.SelectedItem != null)
				device.BaudRate = (int)comboBoxBaudRate.SelectedItem;
		}
	}
}

using System;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Редактор контроллера Quest: адрес в линии, тип контроллера и считывателя, объём памяти, число дверей
	/// </summary>
	public class Editor_ControllerQuest : BaseEditor
	{
		private GroupBox groupBoxName;
		private Label labelName;
		private TextBox textBoxName;
		private Label labelDescription;
		private TextBox textBoxDescription;
		private Label labelDevice;
		private TextBox textBoxDevice;
		private GroupBox groupBoxParam;
		private Label labelNumberInLine;
		private NumericUpDown numericNumberInLine;
		private Label labelControllerType;
		private ComboBox comboBoxControllerType;
		private Label labelReaderType;
		private ComboBox comboBoxReaderType;
		private Label labelBankSize;
		private ComboBox comboBoxBankSize;
		private Label labelDoorCount;
		private ComboBox comboBoxDoorCount;

		// значения перечислений в порядке строк выпадающих списков
		private Array controllerTypes = new ControllerInfo.ControllerType[] {ControllerInfo.ControllerType.Normal, ControllerInfo.ControllerType.APB};
		private Array readerTypes = new ControllerInfo.ReaderType[] {ControllerInfo.ReaderType.Dallas, ControllerInfo.ReaderType.Proximity, ControllerInfo.ReaderType.Magnetic};
		private Array doorCounts = new ControllerInfo.DoorCountType[] {ControllerInfo.DoorCountType.Single, ControllerInfo.DoorCountType.Twin};
		private int[] bankSizes = new int[] {1, 2, 4, 8};

		public Editor_ControllerQuest()
		{
			InitializeComponent();
			foreach (Enum e in controllerTypes)
				comboBoxControllerType.Items.Add(Utils.GetResourceByEnum(e));
			foreach (Enum e in readerTypes)
				comboBoxReaderType.Items.Add(Utils.GetResourceByEnum(e));
			foreach (Enum e in doorCounts)
				comboBoxDoorCount.Items.Add(Utils.GetResourceByEnum(e));
			foreach (int size in bankSizes)
				comboBoxBankSize.Items.Add((size * 1000).ToString());
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxName = new System.Windows.Forms.GroupBox();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.labelDevice = new System.Windows.Forms.Label();
			this.textBoxDevice = new System.Windows.Forms.TextBox();
			this.groupBoxParam = new System.Windows.Forms.GroupBox();
			this.labelNumberInLine = new System.Windows.Forms.Label();
			this.numericNumberInLine = new System.Windows.Forms.NumericUpDown();
			this.labelControllerType = new System.Windows.Forms.Label();
			this.comboBoxControllerType = new System.Windows.Forms.ComboBox();
			this.labelReaderType = new System.Windows.Forms.Label();
			this.comboBoxReaderType = new System.Windows.Forms.ComboBox();
			this.labelBankSize = new System.Windows.Forms.Label();
			this.comboBoxBankSize = new System.Windows.Forms.ComboBox();
			this.labelDoorCount = new System.Windows.Forms.Label();
			this.comboBoxDoorCount = new System.Windows.Forms.ComboBox();
			this.groupBoxName.SuspendLayout();
			this.groupBoxParam.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxName
			// 
			this.groupBoxName.Controls.Add(this.labelName);
			this.groupBoxName.Controls.Add(this.textBoxName);
			this.groupBoxName.Controls.Add(this.labelDescription);
			this.groupBoxName.Controls.Add(this.textBoxDescription);
			this.groupBoxName.Controls.Add(this.labelDevice);
			this.groupBoxName.Controls.Add(this.textBoxDevice);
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
			// labelDevice
			// 
			this.labelDevice.Location = new System.Drawing.Point(16, 104);
			this.labelDevice.Name = "labelDevice";
			this.labelDevice.Size = new System.Drawing.Size(432, 16);
			this.labelDevice.Text = "Линия (COM-порт):";
			// 
			// textBoxDevice
			// 
			this.textBoxDevice.Location = new System.Drawing.Point(16, 120);
			this.textBoxDevice.Name = "textBoxDevice";
			this.textBoxDevice.ReadOnly = true;
			this.textBoxDevice.Size = new System.Drawing.Size(432, 20);
			this.textBoxDevice.TabIndex = 3;
			this.textBoxDevice.TabStop = false;
			// 
			// groupBoxParam
			// 
			this.groupBoxParam.Controls.Add(this.labelNumberInLine);
			this.groupBoxParam.Controls.Add(this.numericNumberInLine);
			this.groupBoxParam.Controls.Add(this.labelControllerType);
			this.groupBoxParam.Controls.Add(this.comboBoxControllerType);
			this.groupBoxParam.Controls.Add(this.labelReaderType);
			this.groupBoxParam.Controls.Add(this.comboBoxReaderType);
			this.groupBoxParam.Controls.Add(this.labelBankSize);
			this.groupBoxParam.Controls.Add(this.comboBoxBankSize);
			this.groupBoxParam.Controls.Add(this.labelDoorCount);
			this.groupBoxParam.Controls.Add(this.comboBoxDoorCount);
			this.groupBoxParam.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxParam.Name = "groupBoxParam";
			this.groupBoxParam.TabIndex = 1;
			this.groupBoxParam.TabStop = false;
			this.groupBoxParam.Text = "Параметры контроллера";
			// 
			// labelNumberInLine
			// 
			this.labelNumberInLine.Location = new System.Drawing.Point(16, 24);
			this.labelNumberInLine.Name = "labelNumberInLine";
			this.labelNumberInLine.Size = new System.Drawing.Size(200, 16);
			this.labelNumberInLine.Text = "&Адрес в линии:";
			// 
			// numericNumberInLine
			// 
			this.numericNumberInLine.Location = new System.Drawing.Point(224, 22);
			this.numericNumberInLine.Maximum = new decimal(255);
			this.numericNumberInLine.Minimum = new decimal(1);
			this.numericNumberInLine.Name = "numericNumberInLine";
			this.numericNumberInLine.Size = new System.Drawing.Size(80, 20);
			this.numericNumberInLine.TabIndex = 4;
			this.numericNumberInLine.Value = new decimal(1);
			// 
			// labelControllerType
			// 
			this.labelControllerType.Location = new System.Drawing.Point(16, 52);
			this.labelControllerType.Name = "labelControllerType";
			this.labelControllerType.Size = new System.Drawing.Size(200, 16);
			this.labelControllerType.Text = "&Тип контроллера:";
			// 
			// comboBoxControllerType
			// 
			this.comboBoxControllerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxControllerType.Location = new System.Drawing.Point(224, 50);
			this.comboBoxControllerType.Name = "comboBoxControllerType";
			this.comboBoxControllerType.Size = new System.Drawing.Size(224, 21);
			this.comboBoxControllerType.TabIndex = 5;
			// 
			// labelReaderType
			// 
			this.labelReaderType.Location = new System.Drawing.Point(16, 80);
			this.labelReaderType.Name = "labelReaderType";
			this.labelReaderType.Size = new System.Drawing.Size(200, 16);
			this.labelReaderType.Text = "Тип &считывателя:";
			// 
			// comboBoxReaderType
			// 
			this.comboBoxReaderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxReaderType.Location = new System.Drawing.Point(224, 78);
			this.comboBoxReaderType.Name = "comboBoxReaderType";
			this.comboBoxReaderType.Size = new System.Drawing.Size(224, 21);
			this.comboBoxReaderType.TabIndex = 6;
			// 
			// labelBankSize
			// 
			this.labelBankSize.Location = new System.Drawing.Point(16, 108);
			this.labelBankSize.Name = "labelBankSize";
			this.labelBankSize.Size = new System.Drawing.Size(200, 16);
			this.labelBankSize.Text = "&Память событий:";
			// 
			// comboBoxBankSize
			// 
			this.comboBoxBankSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxBankSize.Location = new System.Drawing.Point(224, 106);
			this.comboBoxBankSize.Name = "comboBoxBankSize";
			this.comboBoxBankSize.Size = new System.Drawing.Size(224, 21);
			this.comboBoxBankSize.TabIndex = 7;
			// 
			// labelDoorCount
			// 
			this.labelDoorCount.Location = new System.Drawing.Point(16, 136);
			this.labelDoorCount.Name = "labelDoorCount";
			this.labelDoorCount.Size = new System.Drawing.Size(200, 16);
			this.labelDoorCount.Text = "&Число дверей:";
			// 
			// comboBoxDoorCount
			// 
			this.comboBoxDoorCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDoorCount.Location = new System.Drawing.Point(224, 134);
			this.comboBoxDoorCount.Name = "comboBoxDoorCount";
			this.comboBoxDoorCount.Size = new System.Drawing.Size(224, 21);
			this.comboBoxDoorCount.TabIndex = 8;
			// 
			// Editor_ControllerQuest
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(466, 380);
			this.Controls.Add(this.groupBoxParam);
			this.Controls.Add(this.groupBoxName);
			this.Name = "Editor_ControllerQuest";
			this.Text = "Контроллер Quest";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxName, 0);
			this.Controls.SetChildIndex(this.groupBoxParam, 0);
			this.groupBoxName.ResumeLayout(false);
			this.groupBoxParam.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		protected override void DataToEditor(DatabaseObject dbObj)
		{
			Controller_Quest controller = dbObj as Controller_Quest;
			if (controller == null)
				return;
			textBoxName.Text = controller.Name;
			textBoxDescription.Text = controller.Description;
			Device device = controller.DeviceMy;
			textBoxDevice.Text = device != null ? device.GetDescriptionString() : "";

			numericNumberInLine.Value = Math.Max(numericNumberInLine.Minimum, Math.Min(numericNumberInLine.Maximum, controller.NumberInLine));
			comboBoxControllerType.SelectedIndex = Array.IndexOf(controllerTypes, controller.ControllerType);
			comboBoxReaderType.SelectedIndex = Array.IndexOf(readerTypes, controller.ReaderType);
			comboBoxBankSize.SelectedIndex = Array.IndexOf(bankSizes, controller.BankSize);
			comboBoxDoorCount.SelectedIndex = Array.IndexOf(doorCounts, (ControllerInfo.DoorCountType)controller.DoorCount);
			if (comboBoxDoorCount.SelectedIndex < 0 && currentOperation == EditorOperation.Add)
				comboBoxDoorCount.SelectedIndex = 0;
			// точки доступа контроллера заведены по числу его дверей: после добавления оно не меняется
			comboBoxDoorCount.Enabled = (currentOperation == EditorOperation.Add);

			textBoxName.SelectAll();
			textBoxName.Focus();
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			Controller_Quest controller = dbObj as Controller_Quest;
			if (controller == null)
				return;
			controller.Name = textBoxName.Text.Trim();
			controller.Description = textBoxDescription.Text;
			controller.NumberInLine = (int)numericNumberInLine.Value;
			if (comboBoxControllerType.SelectedIndex >= 0)
				controller.ControllerType = (ControllerInfo.ControllerType)controllerTypes.GetValue(comboBoxControllerType.SelectedIndex);
			if (comboBoxReaderType.SelectedIndex >= 0)
				controller.ReaderType = (ControllerInfo.ReaderType)readerTypes.GetValue(comboBoxReaderType.SelectedIndex);
			if (comboBoxBankSize.SelectedIndex >= 0)
				controller.BankSize = bankSizes[comboBoxBankSize.SelectedIndex];
			if (comboBoxDoorCount.SelectedIndex >= 0)
				controller.DoorCount = (int)(ControllerInfo.DoorCountType)doorCounts.GetValue(comboBoxDoorCount.SelectedIndex);
		}
	}
}

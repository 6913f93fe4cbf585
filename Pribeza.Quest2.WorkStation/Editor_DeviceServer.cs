using System;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Редактор сервера устройств: имя, описание, тип, адрес (Details: host, port, protocol) и параметры связи
	/// </summary>
	public class Editor_DeviceServer : BaseEditor
	{
		private GroupBox groupBoxName;
		private Label labelName;
		private TextBox textBoxName;
		private Label labelDescription;
		private TextBox textBoxDescription;
		private GroupBox groupBoxAddress;
		private Label labelDeviceType;
		private ComboBox comboBoxDeviceType;
		private Label labelHost;
		private TextBox textBoxHost;
		private Label labelPort;
		private NumericUpDown numericPort;
		private Label labelProtocol;
		private ComboBox comboBoxProtocol;
		private GroupBox groupBoxConnect;
		private Label labelTimeNormal;
		private NumericUpDown numericTimeNormal;
		private Label labelTimeResend;
		private NumericUpDown numericTimeResend;
		private Label labelTimeDisconnect;
		private NumericUpDown numericTimeDisconnect;
		private Label labelResendCount;
		private NumericUpDown numericResendCount;

		public Editor_DeviceServer()
		{
			InitializeComponent();
			foreach (Protocol protocol in Enum.GetValues(typeof(Protocol)))
				comboBoxProtocol.Items.Add(protocol);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxName = new System.Windows.Forms.GroupBox();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.groupBoxAddress = new System.Windows.Forms.GroupBox();
			this.labelDeviceType = new System.Windows.Forms.Label();
			this.comboBoxDeviceType = new System.Windows.Forms.ComboBox();
			this.labelHost = new System.Windows.Forms.Label();
			this.textBoxHost = new System.Windows.Forms.TextBox();
			this.labelPort = new System.Windows.Forms.Label();
			this.numericPort = new System.Windows.Forms.NumericUpDown();
			this.labelProtocol = new System.Windows.Forms.Label();
			this.comboBoxProtocol = new System.Windows.Forms.ComboBox();
			this.groupBoxConnect = new System.Windows.Forms.GroupBox();
			this.labelTimeNormal = new System.Windows.Forms.Label();
			this.numericTimeNormal = new System.Windows.Forms.NumericUpDown();
			this.labelTimeResend = new System.Windows.Forms.Label();
			this.numericTimeResend = new System.Windows.Forms.NumericUpDown();
			this.labelTimeDisconnect = new System.Windows.Forms.Label();
			this.numericTimeDisconnect = new System.Windows.Forms.NumericUpDown();
			this.labelResendCount = new System.Windows.Forms.Label();
			this.numericResendCount = new System.Windows.Forms.NumericUpDown();
			this.groupBoxName.SuspendLayout();
			this.groupBoxAddress.SuspendLayout();
			this.groupBoxConnect.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxName
			// 
			this.groupBoxName.Controls.Add(this.labelName);
			this.groupBoxName.Controls.Add(this.textBoxName);
			this.groupBoxName.Controls.Add(this.labelDescription);
			this.groupBoxName.Controls.Add(this.textBoxDescription);
			this.groupBoxName.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxName.Name = "groupBoxName";
			this.groupBoxName.Size = new System.Drawing.Size(466, 112);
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
			// groupBoxAddress
			// 
			this.groupBoxAddress.Controls.Add(this.labelDeviceType);
			this.groupBoxAddress.Controls.Add(this.comboBoxDeviceType);
			this.groupBoxAddress.Controls.Add(this.labelHost);
			this.groupBoxAddress.Controls.Add(this.textBoxHost);
			this.groupBoxAddress.Controls.Add(this.labelPort);
			this.groupBoxAddress.Controls.Add(this.numericPort);
			this.groupBoxAddress.Controls.Add(this.labelProtocol);
			this.groupBoxAddress.Controls.Add(this.comboBoxProtocol);
			this.groupBoxAddress.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxAddress.Name = "groupBoxAddress";
			this.groupBoxAddress.Size = new System.Drawing.Size(466, 112);
			this.groupBoxAddress.TabIndex = 1;
			this.groupBoxAddress.TabStop = false;
			this.groupBoxAddress.Text = "Расположение сервера устройств";
			// 
			// labelDeviceType
			// 
			this.labelDeviceType.Location = new System.Drawing.Point(16, 20);
			this.labelDeviceType.Name = "labelDeviceType";
			this.labelDeviceType.Size = new System.Drawing.Size(120, 16);
			this.labelDeviceType.Text = "&Тип оборудования:";
			// 
			// comboBoxDeviceType
			// 
			this.comboBoxDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDeviceType.Location = new System.Drawing.Point(144, 18);
			this.comboBoxDeviceType.Name = "comboBoxDeviceType";
			this.comboBoxDeviceType.Size = new System.Drawing.Size(304, 21);
			this.comboBoxDeviceType.TabIndex = 3;
			// 
			// labelHost
			// 
			this.labelHost.Location = new System.Drawing.Point(16, 50);
			this.labelHost.Name = "labelHost";
			this.labelHost.Size = new System.Drawing.Size(120, 16);
			this.labelHost.Text = "&Имя компьютера:";
			// 
			// textBoxHost
			// 
			this.textBoxHost.Location = new System.Drawing.Point(144, 48);
			this.textBoxHost.MaxLength = 255;
			this.textBoxHost.Name = "textBoxHost";
			this.textBoxHost.Size = new System.Drawing.Size(304, 20);
			this.textBoxHost.TabIndex = 4;
			// 
			// labelPort
			// 
			this.labelPort.Location = new System.Drawing.Point(16, 80);
			this.labelPort.Name = "labelPort";
			this.labelPort.Size = new System.Drawing.Size(120, 16);
			this.labelPort.Text = "&Порт:";
			// 
			// numericPort
			// 
			this.numericPort.Location = new System.Drawing.Point(144, 78);
			this.numericPort.Maximum = new decimal(65535);
			this.numericPort.Minimum = new decimal(1);
			this.numericPort.Name = "numericPort";
			this.numericPort.Size = new System.Drawing.Size(80, 20);
			this.numericPort.TabIndex = 5;
			this.numericPort.Value = new decimal(50116);
			// 
			// labelProtocol
			// 
			this.labelProtocol.Location = new System.Drawing.Point(248, 80);
			this.labelProtocol.Name = "labelProtocol";
			this.labelProtocol.Size = new System.Drawing.Size(72, 16);
			this.labelProtocol.Text = "П&ротокол:";
			// 
			// comboBoxProtocol
			// 
			this.comboBoxProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxProtocol.Location = new System.Drawing.Point(328, 78);
			this.comboBoxProtocol.Name = "comboBoxProtocol";
			this.comboBoxProtocol.Size = new System.Drawing.Size(120, 21);
			this.comboBoxProtocol.TabIndex = 6;
			// 
			// groupBoxConnect
			// 
			this.groupBoxConnect.Controls.Add(this.labelTimeNormal);
			this.groupBoxConnect.Controls.Add(this.numericTimeNormal);
			this.groupBoxConnect.Controls.Add(this.labelTimeResend);
			this.groupBoxConnect.Controls.Add(this.numericTimeResend);
			this.groupBoxConnect.Controls.Add(this.labelTimeDisconnect);
			this.groupBoxConnect.Controls.Add(this.numericTimeDisconnect);
			this.groupBoxConnect.Controls.Add(this.labelResendCount);
			this.groupBoxConnect.Controls.Add(this.numericResendCount);
			this.groupBoxConnect.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxConnect.Name = "groupBoxConnect";
			this.groupBoxConnect.TabIndex = 2;
			this.groupBoxConnect.TabStop = false;
			this.groupBoxConnect.Text = "Параметры связи";
			// 
			// labelTimeNormal
			// 
			this.labelTimeNormal.Location = new System.Drawing.Point(16, 22);
			this.labelTimeNormal.Name = "labelTimeNormal";
			this.labelTimeNormal.Size = new System.Drawing.Size(320, 16);
			this.labelTimeNormal.Text = "Период опроса, мс:";
			// 
			// numericTimeNormal
			// 
			this.numericTimeNormal.Location = new System.Drawing.Point(344, 20);
			this.numericTimeNormal.Maximum = new decimal(600000);
			this.numericTimeNormal.Minimum = new decimal(100);
			this.numericTimeNormal.Name = "numericTimeNormal";
			this.numericTimeNormal.Size = new System.Drawing.Size(104, 20);
			this.numericTimeNormal.TabIndex = 7;
			this.numericTimeNormal.Value = new decimal(2000);
			// 
			// labelTimeResend
			// 
			this.labelTimeResend.Location = new System.Drawing.Point(16, 48);
			this.labelTimeResend.Name = "labelTimeResend";
			this.labelTimeResend.Size = new System.Drawing.Size(320, 16);
			this.labelTimeResend.Text = "Период повтора команды, мс:";
			// 
			// numericTimeResend
			// 
			this.numericTimeResend.Location = new System.Drawing.Point(344, 46);
			this.numericTimeResend.Maximum = new decimal(600000);
			this.numericTimeResend.Minimum = new decimal(100);
			this.numericTimeResend.Name = "numericTimeResend";
			this.numericTimeResend.Size = new System.Drawing.Size(104, 20);
			this.numericTimeResend.TabIndex = 8;
			this.numericTimeResend.Value = new decimal(1000);
			// 
			// labelTimeDisconnect
			// 
			this.labelTimeDisconnect.Location = new System.Drawing.Point(16, 74);
			this.labelTimeDisconnect.Name = "labelTimeDisconnect";
			this.labelTimeDisconnect.Size = new System.Drawing.Size(320, 16);
			this.labelTimeDisconnect.Text = "Период опроса при потере связи, мс:";
			// 
			// numericTimeDisconnect
			// 
			this.numericTimeDisconnect.Location = new System.Drawing.Point(344, 72);
			this.numericTimeDisconnect.Maximum = new decimal(600000);
			this.numericTimeDisconnect.Minimum = new decimal(100);
			this.numericTimeDisconnect.Name = "numericTimeDisconnect";
			this.numericTimeDisconnect.Size = new System.Drawing.Size(104, 20);
			this.numericTimeDisconnect.TabIndex = 9;
			this.numericTimeDisconnect.Value = new decimal(5000);
			// 
			// labelResendCount
			// 
			this.labelResendCount.Location = new System.Drawing.Point(16, 100);
			this.labelResendCount.Name = "labelResendCount";
			this.labelResendCount.Size = new System.Drawing.Size(320, 16);
			this.labelResendCount.Text = "Число повторов команды:";
			// 
			// numericResendCount
			// 
			this.numericResendCount.Location = new System.Drawing.Point(344, 98);
			this.numericResendCount.Maximum = new decimal(100);
			this.numericResendCount.Name = "numericResendCount";
			this.numericResendCount.Size = new System.Drawing.Size(104, 20);
			this.numericResendCount.TabIndex = 10;
			this.numericResendCount.Value = new decimal(2);
			// 
			// Editor_DeviceServer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(466, 412);
			this.Controls.Add(this.groupBoxConnect);
			this.Controls.Add(this.groupBoxAddress);
			this.Controls.Add(this.groupBoxName);
			this.Name = "Editor_DeviceServer";
			this.Text = "Сервер устройств";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxName, 0);
			this.Controls.SetChildIndex(this.groupBoxAddress, 0);
			this.Controls.SetChildIndex(this.groupBoxConnect, 0);
			this.groupBoxName.ResumeLayout(false);
			this.groupBoxAddress.ResumeLayout(false);
			this.groupBoxConnect.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		protected override void DataToEditor(DatabaseObject dbObj)
		{
			DeviceServer ds = dbObj as DeviceServer;
			if (ds == null)
				return;
			textBoxName.Text = ds.Name;
			textBoxDescription.Text = ds.Description;

			comboBoxDeviceType.Items.Clear();
			foreach (DeviceType type in WSContext.wsModel.GetDatabaseObjectList(typeof(DeviceType)))
			{
				if (type == null)
					continue;
				comboBoxDeviceType.Items.Add(type);
				if (type.Id == ds.DeviceTypeID)
					comboBoxDeviceType.SelectedItem = type;
			}
			// тип оборудования у сервера, на котором уже есть устройства, не меняется
			comboBoxDeviceType.Enabled = !ds.ReadOnly;

			DeviceServer.Details detail = ds.Detail;
			// новый сервер устройств по умолчанию на этом компьютере
			textBoxHost.Text = (detail.host.Length == 0 && ds.Id < 0) ? System.Net.Dns.GetHostName() : detail.host;
			numericPort.Value = Math.Max(numericPort.Minimum, Math.Min(numericPort.Maximum, detail.port));
			comboBoxProtocol.SelectedItem = detail.protocol;
			numericTimeNormal.Value = Math.Max(numericTimeNormal.Minimum, Math.Min(numericTimeNormal.Maximum, detail.timePeriod_Normal));
			numericTimeResend.Value = Math.Max(numericTimeResend.Minimum, Math.Min(numericTimeResend.Maximum, detail.timePeriod_Resend));
			numericTimeDisconnect.Value = Math.Max(numericTimeDisconnect.Minimum, Math.Min(numericTimeDisconnect.Maximum, detail.timePeriod_Disconnect));
			numericResendCount.Value = Math.Max(numericResendCount.Minimum, Math.Min(numericResendCount.Maximum, detail.resendCount));

			textBoxName.SelectAll();
			textBoxName.Focus();
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			DeviceServer ds = dbObj as DeviceServer;
			if (ds == null)
				return;
			ds.Name = textBoxName.Text.Trim();
			ds.Description = textBoxDescription.Text;

			DeviceType type = comboBoxDeviceType.SelectedItem as DeviceType;
			if (type != null)
			{
				ds.DeviceTypeID = type.Id;
				if (Enum.IsDefined(typeof(DeviceTypeEnum), type.Id))
					ds.Detail.deviceTypeEnum = (DeviceTypeEnum)type.Id;
			}

			ds.Detail.host = textBoxHost.Text.Trim();
			ds.Detail.port = (int)numericPort.Value;
			if (comboBoxProtocol.SelectedItem != null)
				ds.Detail.protocol = (Protocol)comboBoxProtocol.SelectedItem;
			ds.Detail.timePeriod_Normal = (int)numericTimeNormal.Value;
			ds.Detail.timePeriod_Resend = (int)numericTimeResend.Value;
			ds.Detail.timePeriod_Disconnect = (int)numericTimeDisconnect.Value;
			ds.Detail.resendCount = (int)numericResendCount.Value;
		}
	}
}

using System;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Экран команд оборудованию: оператор выбирает сервер устройств, контроллер или точку доступа и команду,
	/// экран строит заказ (Order) и отдает его серверу бизнес-логики (LSforWS.SendCommand); ответы пишутся в список.
	/// </summary>
	public class ViewControl_SendCommand : BaseControl
	{
		private GroupBox groupBoxCommand;
		private Label labelKind;
		private ComboBox comboBoxKind;
		private Label labelItem;
		private ComboBox comboBoxItem;
		private Label labelCommand;
		private ComboBox comboBoxCommand;
		private Button buttonSend;
		private ListView listViewResult;
		private ColumnHeader columnTime;
		private ColumnHeader columnItem;
		private ColumnHeader columnCommand;
		private ColumnHeader columnResult;

		// виды объектов: тип списка модели, сущность заказа, команды, которые принимает менеджер устройств
		private static readonly Type[] kindTypes = {typeof(DeviceServer), typeof(Controller_Quest), typeof(AccessPointBase)};
		private static readonly Event.en_EntityType[] kindEntities = {Event.en_EntityType.DeviceServer, Event.en_EntityType.Item, Event.en_EntityType.AccessPoint};
		private static readonly Order.en_Type[][] kindCommands = {
			new Order.en_Type[] {Order.en_Type.Restart, Order.en_Type.CancelLongTermOperation},
			new Order.en_Type[] {Order.en_Type.LoadTables, Order.en_Type.Test, Order.en_Type.GetState},
			new Order.en_Type[] {Order.en_Type.OpenDoor, Order.en_Type.BlockDoor, Order.en_Type.UnblockDoor, Order.en_Type.AlarmOpenDoor,
				Order.en_Type.CancelAlarmOpenDoor, Order.en_Type.LoadTables, Order.en_Type.Reset, Order.en_Type.Test, Order.en_Type.GetState}};

		public ViewControl_SendCommand() : base()
		{
			InitializeComponent();

			toolBarButtonAdd.Visible = false;
			toolBarButtonRemove.Visible = false;
			toolBarButtonChange.Visible = false;
			toolBarButtonPrint.Visible = false;

			comboBoxKind.Items.AddRange(new object[] {"Сервер устройств", "Контроллер", "Точка доступа"});
			comboBoxKind.SelectedIndex = 0;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxCommand = new System.Windows.Forms.GroupBox();
			this.labelKind = new System.Windows.Forms.Label();
			this.comboBoxKind = new System.Windows.Forms.ComboBox();
			this.labelItem = new System.Windows.Forms.Label();
			this.comboBoxItem = new System.Windows.Forms.ComboBox();
			this.labelCommand = new System.Windows.Forms.Label();
			this.comboBoxCommand = new System.Windows.Forms.ComboBox();
			this.buttonSend = new System.Windows.Forms.Button();
			this.listViewResult = new System.Windows.Forms.ListView();
			this.columnTime = new System.Windows.Forms.ColumnHeader();
			this.columnItem = new System.Windows.Forms.ColumnHeader();
			this.columnCommand = new System.Windows.Forms.ColumnHeader();
			this.columnResult = new System.Windows.Forms.ColumnHeader();
			this.tabPageGrid.SuspendLayout();
			this.groupBoxCommand.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelTaslConfigCaption
			// 
			this.labelTaslConfigCaption.Text = "Команды оборудованию";
			// 
			// tabPageGrid
			// 
			this.tabPageGrid.Controls.Add(this.listViewResult);
			this.tabPageGrid.Controls.Add(this.groupBoxCommand);
			this.tabPageGrid.Controls.SetChildIndex(this.groupBoxCommand, 0);
			this.tabPageGrid.Controls.SetChildIndex(this.listViewResult, 0);
			// 
			// groupBoxCommand
			// 
			this.groupBoxCommand.Controls.Add(this.labelKind);
			this.groupBoxCommand.Controls.Add(this.comboBoxKind);
			this.groupBoxCommand.Controls.Add(this.labelItem);
			this.groupBoxCommand.Controls.Add(this.comboBoxItem);
			this.groupBoxCommand.Controls.Add(this.labelCommand);
			this.groupBoxCommand.Controls.Add(this.comboBoxCommand);
			this.groupBoxCommand.Controls.Add(this.buttonSend);
			this.groupBoxCommand.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxCommand.Name = "groupBoxCommand";
			this.groupBoxCommand.Size = new System.Drawing.Size(912, 112);
			this.groupBoxCommand.TabIndex = 1;
			this.groupBoxCommand.TabStop = false;
			this.groupBoxCommand.Text = "Команда";
			// 
			// labelKind
			// 
			this.labelKind.Location = new System.Drawing.Point(16, 24);
			this.labelKind.Name = "labelKind";
			this.labelKind.Size = new System.Drawing.Size(120, 16);
			this.labelKind.Text = "&Вид объекта:";
			// 
			// comboBoxKind
			// 
			this.comboBoxKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxKind.Location = new System.Drawing.Point(144, 22);
			this.comboBoxKind.Name = "comboBoxKind";
			this.comboBoxKind.Size = new System.Drawing.Size(240, 21);
			this.comboBoxKind.TabIndex = 2;
			this.comboBoxKind.SelectedIndexChanged += new System.EventHandler(this.comboBoxKind_SelectedIndexChanged);
			// 
			// labelItem
			// 
			this.labelItem.Location = new System.Drawing.Point(16, 52);
			this.labelItem.Name = "labelItem";
			this.labelItem.Size = new System.Drawing.Size(120, 16);
			this.labelItem.Text = "&Объект:";
			// 
			// comboBoxItem
			// 
			this.comboBoxItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxItem.Location = new System.Drawing.Point(144, 50);
			this.comboBoxItem.Name = "comboBoxItem";
			this.comboBoxItem.Size = new System.Drawing.Size(400, 21);
			this.comboBoxItem.Sorted = true;
			this.comboBoxItem.TabIndex = 3;
			// 
			// labelCommand
			// 
			this.labelCommand.Location = new System.Drawing.Point(16, 80);
			this.labelCommand.Name = "labelCommand";
			this.labelCommand.Size = new System.Drawing.Size(120, 16);
			this.labelCommand.Text = "&Команда:";
			// 
			// comboBoxCommand
			// 
			this.comboBoxCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCommand.Location = new System.Drawing.Point(144, 78);
			this.comboBoxCommand.Name = "comboBoxCommand";
			this.comboBoxCommand.Size = new System.Drawing.Size(400, 21);
			this.comboBoxCommand.TabIndex = 4;
			// 
			// buttonSend
			// 
			this.buttonSend.Location = new System.Drawing.Point(560, 76);
			this.buttonSend.Name = "buttonSend";
			this.buttonSend.Size = new System.Drawing.Size(96, 24);
			this.buttonSend.TabIndex = 5;
			this.buttonSend.Text = "&Выполнить";
			this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
			// 
			// listViewResult
			// 
			this.listViewResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.columnTime,
																							 this.columnItem,
																							 this.columnCommand,
																							 this.columnResult});
			this.listViewResult.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewResult.FullRowSelect = true;
			this.listViewResult.Name = "listViewResult";
			this.listViewResult.TabIndex = 6;
			this.listViewResult.View = System.Windows.Forms.View.Details;
			// 
			// columnTime
			// 
			this.columnTime.Text = "Время";
			this.columnTime.Width = 130;
			// 
			// columnItem
			// 
			this.columnItem.Text = "Объект";
			this.columnItem.Width = 240;
			// 
			// columnCommand
			// 
			this.columnCommand.Text = "Команда";
			this.columnCommand.Width = 200;
			// 
			// columnResult
			// 
			this.columnResult.Text = "Результат";
			this.columnResult.Width = 320;
			// 
			// ViewControl_SendCommand
			// 
			this.Name = "ViewControl_SendCommand";
			this.tabPageGrid.ResumeLayout(false);
			this.groupBoxCommand.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public override void ActivateView(Task tItem)
		{
			base.ActivateView(tItem);
			FillItems();
		}

		protected override void buttonRefresh_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			WSContext.wsModel.LoadList(typeof(DeviceServer));
			WSContext.wsModel.LoadList(typeof(Controller_Quest));
			WSContext.wsModel.LoadList(typeof(AccessPointQuest));
			WSContext.wsModel.LoadList(typeof(AccessPointQuest2));
			Cursor.Current = Cursors.Default;
			FillItems();
		}

		private void comboBoxKind_SelectedIndexChanged(object sender, EventArgs e)
		{
			FillItems();
			comboBoxCommand.Items.Clear();
			if (comboBoxKind.SelectedIndex < 0)
				return;
			foreach (Order.en_Type command in kindCommands[comboBoxKind.SelectedIndex])
				comboBoxCommand.Items.Add(new CommandItem(command));
			comboBoxCommand.SelectedIndex = 0;
		}

		/// <summary>
		/// Заполняет список объектов выбранного вида из модели, сохраняя выбранный объект
		/// </summary>
		private void FillItems()
		{
			DatabaseObject selected = comboBoxItem.SelectedItem as DatabaseObject;
			comboBoxItem.Items.Clear();
			if (comboBoxKind.SelectedIndex < 0)
				return;
			DatabaseObjectList list = WSContext.wsModel.GetDatabaseObjectList(kindTypes[comboBoxKind.SelectedIndex]);
			if (list == null)
				return;
			foreach (DatabaseObject obj in list)
			{
				if (obj == null)
					continue;
				comboBoxItem.Items.Add(obj);
				if (selected != null && selected.GetType() == obj.GetType() && selected.Id == obj.Id)
					comboBoxItem.SelectedItem = obj;
			}
			if (comboBoxItem.SelectedIndex < 0 && comboBoxItem.Items.Count > 0)
				comboBoxItem.SelectedIndex = 0;
		}

		private void buttonSend_Click(object sender, EventArgs e)
		{
			DatabaseObject item = comboBoxItem.SelectedItem as DatabaseObject;
			CommandItem command = comboBoxCommand.SelectedItem as CommandItem;
			if (item == null || command == null || comboBoxKind.SelectedIndex < 0)
				return;

			Order ord = new Order();
			ord.OperatorID		= WSContext.OperatorID;
			ord.ItemID			= item.Id;
			ord.EntityType		= kindEntities[comboBoxKind.SelectedIndex];
			ord.CommandType		= command.type;
			ord.HostName		= System.Net.Dns.GetHostName();
			// отмена длительной операции не отвергается, как в мастере автоконфигурации
			if (ord.CommandType == Order.en_Type.CancelLongTermOperation)
				ord.CanBeRejected = false;

			OperationResult r = WSContext.LSforWS.SendCommand(ord);

			ListViewItem row = new ListViewItem(DateTime.Now.ToString());
			row.SubItems.Add(item.ToString());
			row.SubItems.Add(command.ToString());
			row.SubItems.Add(r ? "Команда принята" : r.ToString());
			listViewResult.Items.Insert(0, row);

			if (!r)
			{
				MessageBox.Show(WSContext.wsResourse.Message_Error_SendCommand(command.ToString(), r.ToString()), labelTaslConfigCaption.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Строка списка команд: тип заказа и его название
		/// </summary>
		private class CommandItem
		{
			public readonly Order.en_Type type;
			public CommandItem(Order.en_Type type) { this.type = type; }
			public override string ToString() { return Order.GetOrderName(type); }
		}
	}
}

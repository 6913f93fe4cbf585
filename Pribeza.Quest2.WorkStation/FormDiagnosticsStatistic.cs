using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Статистика работы рабочей станции с логическим сервером: время работы,
	/// оператор, загруженные списки модели и опрос событий.
	/// </summary>
	public class FormDiagnosticsStatistic : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listViewStatistic;
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ColumnHeader columnHeaderValue;
		private System.Windows.Forms.Button buttonRefresh;
		private System.Windows.Forms.Button buttonClose;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// основные списки модели
		/// </summary>
		private static readonly Type[] listTypes = new Type[] {
			typeof(Operator), typeof(Role), typeof(User), typeof(Department), typeof(Post), typeof(Key), typeof(Car),
			typeof(AccessRight), typeof(Schedule), typeof(DeviceServer), typeof(Controller_Quest), typeof(AccessPointQuest),
			typeof(WorkSchedule), typeof(Absence), typeof(Event)};

		public FormDiagnosticsStatistic()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.listViewStatistic = new System.Windows.Forms.ListView();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
			this.buttonRefresh = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listViewStatistic
			// 
			this.listViewStatistic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewStatistic.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								this.columnHeaderName,
																								this.columnHeaderValue});
			this.listViewStatistic.FullRowSelect = true;
			this.listViewStatistic.Location = new System.Drawing.Point(12, 12);
			this.listViewStatistic.Name = "listViewStatistic";
			this.listViewStatistic.Size = new System.Drawing.Size(460, 300);
			this.listViewStatistic.TabIndex = 0;
			this.listViewStatistic.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Text = "Параметр";
			this.columnHeaderName.Width = 300;
			// 
			// columnHeaderValue
			// 
			this.columnHeaderValue.Text = "Значение";
			this.columnHeaderValue.Width = 150;
			// 
			// buttonRefresh
			// 
			this.buttonRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRefresh.Location = new System.Drawing.Point(316, 320);
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
			this.buttonRefresh.TabIndex = 1;
			this.buttonRefresh.Text = "Обновить";
			this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.Location = new System.Drawing.Point(397, 320);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 2;
			this.buttonClose.Text = "Закрыть";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// FormDiagnosticsStatistic
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(484, 352);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonRefresh);
			this.Controls.Add(this.listViewStatistic);
			this.Name = "FormDiagnosticsStatistic";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Статистика";
			this.Load += new System.EventHandler(this.buttonRefresh_Click);
			this.ResumeLayout(false);

		}
		#endregion

		private void AddRow(string name, object value)
		{
			ListViewItem item = listViewStatistic.Items.Add(name);
			item.SubItems.Add(value == null ? "" : value.ToString());
		}

		private void buttonRefresh_Click(object sender, System.EventArgs e)
		{
			listViewStatistic.BeginUpdate();
			listViewStatistic.Items.Clear();
			AddRow("Компьютер", WSContext.HostName);
			AddRow("Оператор", WSContext.OperatorLogin);
			AddRow("Начало работы", WSContext.StartTime);
			AddRow("Время работы", DateTime.Now - WSContext.StartTime);
			AddRow("Последнее событие", WSContext.LastEventID);
			if (WSContext.monitoringData != null)
				AddRow("Период опроса событий, мс", WSContext.monitoringData.MonitoringRequestIntrval);
			AddRow("Списков в модели", WSContext.wsModel.HashObjListCount());
			AddRow("Списков удаленных объектов", WSContext.wsModel.HashObjListDeletedCount());
			foreach (Type type in listTypes)
			{
				DatabaseObjectList list = WSContext.wsModel.GetDatabaseObjectList(type);
				AddRow(type.Name, list == null ? 0 : list.Count);
			}
			listViewStatistic.EndUpdate();
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}

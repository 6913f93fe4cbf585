using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.ConfigData;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Тест связи рабочей станции с логическим сервером: по очереди вызывает функции сервера
	/// и показывает результат и время каждого вызова.
	/// </summary>
	public class FormDiagnosticsTest : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listViewTest;
		private System.Windows.Forms.ColumnHeader columnHeaderTest;
		private System.Windows.Forms.ColumnHeader columnHeaderResult;
		private System.Windows.Forms.ColumnHeader columnHeaderTime;
		private System.Windows.Forms.Button buttonStart;
		private System.Windows.Forms.Button buttonClose;
		private System.ComponentModel.Container components = null;

		private delegate OperationResult DTestStep();

		public FormDiagnosticsTest()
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
			this.listViewTest = new System.Windows.Forms.ListView();
			this.columnHeaderTest = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderResult = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTime = new System.Windows.Forms.ColumnHeader();
			this.buttonStart = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listViewTest
			// 
			this.listViewTest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewTest.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.columnHeaderTest,
																						   this.columnHeaderResult,
																						   this.columnHeaderTime});
			this.listViewTest.FullRowSelect = true;
			this.listViewTest.Location = new System.Drawing.Point(12, 12);
			this.listViewTest.Name = "listViewTest";
			this.listViewTest.Size = new System.Drawing.Size(460, 240);
			this.listViewTest.TabIndex = 0;
			this.listViewTest.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderTest
			// 
			this.columnHeaderTest.Text = "Проверка";
			this.columnHeaderTest.Width = 200;
			// 
			// columnHeaderResult
			// 
			this.columnHeaderResult.Text = "Результат";
			this.columnHeaderResult.Width = 180;
			// 
			// columnHeaderTime
			// 
			this.columnHeaderTime.Text = "Время, мс";
			this.columnHeaderTime.Width = 70;
			// 
			// buttonStart
			// 
			this.buttonStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonStart.Location = new System.Drawing.Point(316, 260);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Size = new System.Drawing.Size(75, 23);
			this.buttonStart.TabIndex = 1;
			this.buttonStart.Text = "Тест";
			this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(397, 260);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 2;
			this.buttonClose.Text = "Закрыть";
			// 
			// FormDiagnosticsTest
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(484, 292);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonStart);
			this.Controls.Add(this.listViewTest);
			this.MinimizeBox = false;
			this.Name = "FormDiagnosticsTest";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Тест";
			this.Load += new System.EventHandler(this.buttonStart_Click);
			this.ResumeLayout(false);

		}
		#endregion

		private OperationResult TestPing()
		{
			return WSContext.LSforWS.Ping(WSContext.HostName);
		}

		private OperationResult TestVersion()
		{
			VersionComponent ver;
			return WSContext.LSforWS.GetCurrentVersion(out ver);
		}

		private OperationResult TestLicence()
		{
			LicenceDescrition licence;
			return WSContext.LSforWS.GetCurrentLicence(out licence);
		}

		private OperationResult TestConfig()
		{
			return WSContext.LSforWS.IsConfigOk();
		}

		private OperationResult TestOperators()
		{
			DatabaseObjectList list;
			return WSContext.LSforWS.GetDatabaseObjectList(typeof(Operator), out list);
		}

		private OperationResult TestEvents()
		{
			DatabaseObjectList list;
			return WSContext.LSforWS.GetDatabaseObjectListLast(typeof(Event), WSContext.LastEventID, out list);
		}

		private void RunStep(string name, DTestStep step)
		{
			ListViewItem item = listViewTest.Items.Add(name);
			DateTime start = DateTime.Now;
			string result;
			try
			{
				OperationResult oResult = step();
				result = oResult.ToString();
			}
			catch (Exception ex)
			{
				Quest2Logger.Write(ex);
				result = ex.Message;
			}
			item.SubItems.Add(result);
			item.SubItems.Add(((int)(DateTime.Now - start).TotalMilliseconds).ToString());
			listViewTest.Refresh();
		}

		private void buttonStart_Click(object sender, System.EventArgs e)
		{
			Cursor oldCursor = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			listViewTest.Items.Clear();
			RunStep("Связь с логическим сервером", new DTestStep(TestPing));
			RunStep("Версия логического сервера", new DTestStep(TestVersion));
			RunStep("Лицензия", new DTestStep(TestLicence));
			RunStep("Конфигурация компонентов", new DTestStep(TestConfig));
			RunStep("Список операторов", new DTestStep(TestOperators));
			RunStep("Новые события", new DTestStep(TestEvents));
			this.Cursor = oldCursor;
		}
	}
}

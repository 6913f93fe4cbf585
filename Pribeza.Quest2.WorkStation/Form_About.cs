using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes.ConfigData;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// О программе: версии рабочей станции и логического сервера (GetCurrentVersion)
	/// </summary>
	public class Form_About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelProduct;
		private System.Windows.Forms.Label labelWS;
		private System.Windows.Forms.Label labelWSVersion;
		private System.Windows.Forms.Label labelLS;
		private System.Windows.Forms.Label labelLSVersion;
		private System.Windows.Forms.Label labelServer;
		private System.Windows.Forms.Button buttonClose;
		private System.ComponentModel.Container components = null;

		private bool initialized = false;

		/// <summary>
		/// Версия сервера прочитана
		/// </summary>
		public bool Initialized
		{
			get
			{
				return initialized;
			}
		}

		public Form_About()
		{
			InitializeComponent();

			labelProduct.Text = Application.ProductName;
			labelWSVersion.Text = new VersionComponent(typeof(Form_About).Assembly).Description;

			VersionComponent lsVersion = null;
			OperationResult oResult = WSContext.LSforWS.GetCurrentVersion(out lsVersion);
			if (!oResult || lsVersion == null)
			{
				MessageBox.Show(
					!oResult ? oResult.ToString() : WSContext.wsResourse.Message_Error_VersionNotRead,
					Application.ProductName,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return;
			}
			labelLSVersion.Text = lsVersion.VisibleDescription;
			labelServer.Text = WSContext.HostName + ", " + WSContext.OperatorLogin;
			initialized = true;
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
			this.labelProduct = new System.Windows.Forms.Label();
			this.labelWS = new System.Windows.Forms.Label();
			this.labelWSVersion = new System.Windows.Forms.Label();
			this.labelLS = new System.Windows.Forms.Label();
			this.labelLSVersion = new System.Windows.Forms.Label();
			this.labelServer = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelProduct
			// 
			this.labelProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.labelProduct.Location = new System.Drawing.Point(12, 12);
			this.labelProduct.Name = "labelProduct";
			this.labelProduct.Size = new System.Drawing.Size(312, 24);
			this.labelProduct.TabIndex = 0;
			this.labelProduct.Text = "Quest 2";
			// 
			// labelWS
			// 
			this.labelWS.Location = new System.Drawing.Point(12, 48);
			this.labelWS.Name = "labelWS";
			this.labelWS.Size = new System.Drawing.Size(160, 16);
			this.labelWS.TabIndex = 1;
			this.labelWS.Text = "Рабочая станция:";
			// 
			// labelWSVersion
			// 
			this.labelWSVersion.Location = new System.Drawing.Point(176, 48);
			this.labelWSVersion.Name = "labelWSVersion";
			this.labelWSVersion.Size = new System.Drawing.Size(148, 16);
			this.labelWSVersion.TabIndex = 2;
			// 
			// labelLS
			// 
			this.labelLS.Location = new System.Drawing.Point(12, 68);
			this.labelLS.Name = "labelLS";
			this.labelLS.Size = new System.Drawing.Size(160, 16);
			this.labelLS.TabIndex = 3;
			this.labelLS.Text = "Логический сервер:";
			// 
			// labelLSVersion
			// 
			this.labelLSVersion.Location = new System.Drawing.Point(176, 68);
			this.labelLSVersion.Name = "labelLSVersion";
			this.labelLSVersion.Size = new System.Drawing.Size(148, 16);
			this.labelLSVersion.TabIndex = 4;
			// 
			// labelServer
			// 
			this.labelServer.Location = new System.Drawing.Point(12, 92);
			this.labelServer.Name = "labelServer";
			this.labelServer.Size = new System.Drawing.Size(312, 16);
			this.labelServer.TabIndex = 5;
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(249, 120);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 6;
			this.buttonClose.Text = "Закрыть";
			// 
			// Form_About
			// 
			this.AcceptButton = this.buttonClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(336, 152);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.labelServer);
			this.Controls.Add(this.labelLSVersion);
			this.Controls.Add(this.labelLS);
			this.Controls.Add(this.labelWSVersion);
			this.Controls.Add(this.labelWS);
			this.Controls.Add(this.labelProduct);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_About";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "О программе";
			this.ResumeLayout(false);

		}
		#endregion
	}
}

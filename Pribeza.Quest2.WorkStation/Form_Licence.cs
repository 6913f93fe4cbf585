using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Показывает текущую лицензию логического сервера (GetCurrentLicence)
	/// </summary>
	public class Form_Licence : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.Label labelTypeValue;
		private System.Windows.Forms.Label labelHasp;
		private System.Windows.Forms.Label labelHaspValue;
		private System.Windows.Forms.ListView listViewLicence;
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ColumnHeader columnHeaderValue;
		private System.Windows.Forms.Button buttonClose;
		private System.ComponentModel.Container components = null;

		private bool initialized = false;

		/// <summary>
		/// Лицензия прочитана с сервера
		/// </summary>
		public bool Initialized
		{
			get
			{
				return initialized;
			}
		}

		public Form_Licence()
		{
			InitializeComponent();

			LicenceDescrition licence = null;
			OperationResult oResult = WSContext.LSforWS.GetCurrentLicence(out licence);
			if (!oResult || licence == null)
			{
				MessageBox.Show(
					!oResult ? oResult.ToString() : WSContext.wsResourse.Message_Error_LicenceNotRead,
					Application.ProductName,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return;
			}

			labelTypeValue.Text = licence.LicenceType.ToString();
			labelHaspValue.Text = licence.HaspID.ToString();
			foreach (GridRecord rec in licence.ListDescription)
			{
				ListViewGroup group = null;
				foreach (ListViewGroup g in listViewLicence.Groups)
				{
					if (g.Header == rec.Category)
						group = g;
				}
				if (group == null)
					group = listViewLicence.Groups.Add(rec.Category, rec.Category);

				ListViewItem item = new ListViewItem(new string[] {rec.Name, rec.Value}, group);
				listViewLicence.Items.Add(item);
			}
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
			this.labelType = new System.Windows.Forms.Label();
			this.labelTypeValue = new System.Windows.Forms.Label();
			this.labelHasp = new System.Windows.Forms.Label();
			this.labelHaspValue = new System.Windows.Forms.Label();
			this.listViewLicence = new System.Windows.Forms.ListView();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelType
			// 
			this.labelType.Location = new System.Drawing.Point(12, 12);
			this.labelType.Name = "labelType";
			this.labelType.Size = new System.Drawing.Size(120, 16);
			this.labelType.TabIndex = 0;
			this.labelType.Text = "Тип лицензии:";
			// 
			// labelTypeValue
			// 
			this.labelTypeValue.Location = new System.Drawing.Point(136, 12);
			this.labelTypeValue.Name = "labelTypeValue";
			this.labelTypeValue.Size = new System.Drawing.Size(236, 16);
			this.labelTypeValue.TabIndex = 1;
			// 
			// labelHasp
			// 
			this.labelHasp.Location = new System.Drawing.Point(12, 32);
			this.labelHasp.Name = "labelHasp";
			this.labelHasp.Size = new System.Drawing.Size(120, 16);
			this.labelHasp.TabIndex = 2;
			this.labelHasp.Text = "Номер ключа:";
			// 
			// labelHaspValue
			// 
			this.labelHaspValue.Location = new System.Drawing.Point(136, 32);
			this.labelHaspValue.Name = "labelHaspValue";
			this.labelHaspValue.Size = new System.Drawing.Size(236, 16);
			this.labelHaspValue.TabIndex = 3;
			// 
			// listViewLicence
			// 
			this.listViewLicence.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewLicence.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.columnHeaderName,
																							  this.columnHeaderValue});
			this.listViewLicence.FullRowSelect = true;
			this.listViewLicence.Location = new System.Drawing.Point(12, 56);
			this.listViewLicence.Name = "listViewLicence";
			this.listViewLicence.Size = new System.Drawing.Size(360, 240);
			this.listViewLicence.TabIndex = 4;
			this.listViewLicence.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Text = "Параметр";
			this.columnHeaderName.Width = 220;
			// 
			// columnHeaderValue
			// 
			this.columnHeaderValue.Text = "Значение";
			this.columnHeaderValue.Width = 120;
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(297, 304);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 5;
			this.buttonClose.Text = "Закрыть";
			// 
			// Form_Licence
			// 
			this.AcceptButton = this.buttonClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(384, 336);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.listViewLicence);
			this.Controls.Add(this.labelHaspValue);
			this.Controls.Add(this.labelHasp);
			this.Controls.Add(this.labelTypeValue);
			this.Controls.Add(this.labelType);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Licence";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Лицензия";
			this.ResumeLayout(false);

		}
		#endregion
	}
}

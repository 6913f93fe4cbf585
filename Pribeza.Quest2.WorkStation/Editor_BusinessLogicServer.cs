using System;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Редактор сервера бизнес-логики (корень дерева конфигурации)
	/// </summary>
	public class Editor_BusinessLogicServer : BaseEditor
	{
		private GroupBox groupBoxName;
		private Label labelName;
		private TextBox textBoxName;
		private Label labelDescription;
		private TextBox textBoxDescription;

		public Editor_BusinessLogicServer()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxName = new System.Windows.Forms.GroupBox();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.groupBoxName.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxName
			// 
			this.groupBoxName.Controls.Add(this.labelName);
			this.groupBoxName.Controls.Add(this.textBoxName);
			this.groupBoxName.Controls.Add(this.labelDescription);
			this.groupBoxName.Controls.Add(this.textBoxDescription);
			this.groupBoxName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxName.Name = "groupBoxName";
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
			this.labelDescription.Location = new System.Drawing.Point(16, 64);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(432, 16);
			this.labelDescription.Text = "&Описание:";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(16, 80);
			this.textBoxDescription.MaxLength = 255;
			this.textBoxDescription.Multiline = true;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(432, 64);
			this.textBoxDescription.TabIndex = 2;
			// 
			// Editor_BusinessLogicServer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(466, 210);
			this.Controls.Add(this.groupBoxName);
			this.Name = "Editor_BusinessLogicServer";
			this.Text = "Сервер бизнес-логики";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxName, 0);
			this.groupBoxName.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		protected override void DataToEditor(DatabaseObject dbObj)
		{
			BusinessLogicalServer bls = dbObj as BusinessLogicalServer;
			if (bls == null)
				return;
			textBoxName.Text = bls.Name;
			textBoxDescription.Text = bls.Description;
			textBoxName.SelectAll();
			textBoxName.Focus();
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			BusinessLogicalServer bls = dbObj as BusinessLogicalServer;
			if (bls == null)
				return;
			bls.Name = textBoxName.Text.Trim();
			bls.Description = textBoxDescription.Text;
		}
	}
}

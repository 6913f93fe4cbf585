using System;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Редактор должности: наименование на русском и английском
	/// </summary>
	public class PostEditor : BaseEditor
	{
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelNameEng;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.TextBox textBoxNameEng;

		public PostEditor()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelName = new System.Windows.Forms.Label();
			this.labelNameEng = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.textBoxNameEng = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(12, 19);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(140, 16);
			this.labelName.Text = "&Наименование:";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(156, 16);
			this.textBoxName.MaxLength = 255;
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(300, 20);
			this.textBoxName.TabIndex = 1;
			// 
			// labelNameEng
			// 
			this.labelNameEng.Location = new System.Drawing.Point(12, 51);
			this.labelNameEng.Name = "labelNameEng";
			this.labelNameEng.Size = new System.Drawing.Size(140, 16);
			this.labelNameEng.Text = "Наименование (&англ.):";
			// 
			// textBoxNameEng
			// 
			this.textBoxNameEng.Location = new System.Drawing.Point(156, 48);
			this.textBoxNameEng.MaxLength = 255;
			this.textBoxNameEng.Name = "textBoxNameEng";
			this.textBoxNameEng.Size = new System.Drawing.Size(300, 20);
			this.textBoxNameEng.TabIndex = 2;
			// 
			// PostEditor
			// 
			this.ClientSize = new System.Drawing.Size(472, 136);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.labelNameEng);
			this.Controls.Add(this.textBoxNameEng);
			this.Name = "PostEditor";
			this.Text = "Должность";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		protected override void DataToEditor(DatabaseObject dbObj)
		{
			Post post = dbObj as Post;
			if (post == null)
				return;
			textBoxName.Text = post.Name;
			textBoxNameEng.Text = post.NameEng;
			textBoxName.SelectAll();
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			Post post = dbObj as Post;
			if (post == null)
				return;
			post.Name = textBoxName.Text.Trim();
			post.NameEng = textBoxNameEng.Text.Trim();
		}
	}
}

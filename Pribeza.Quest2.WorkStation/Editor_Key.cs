using System;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Редактор ключа (карты): код, тип ключа, описание
	/// </summary>
	public class Editor_Key : BaseEditor
	{
		private System.Windows.Forms.Label labelKeyCode;
		private System.Windows.Forms.Label labelKeyType;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.Label labelUser;
		private System.Windows.Forms.Label labelUserName;
		private System.Windows.Forms.TextBox textBoxKeyCode;
		private System.Windows.Forms.TextBox textBoxDescription;
		public System.Windows.Forms.ComboBox comboBoxKeyType;
		protected View_Editor_Key myView;

		/// <summary>
		/// тип ключа редактируемого объекта (выбирается, когда список типов привязан к комбо-боксу)
		/// </summary>
		private int keyTypeID = -1;

		public Editor_Key()
		{
			InitializeComponent();
			myView = new View_Editor_Key(WSContext.wsModel);
			myView.MyEditor = this;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelKeyCode = new System.Windows.Forms.Label();
			this.labelKeyType = new System.Windows.Forms.Label();
			this.labelDescription = new System.Windows.Forms.Label();
			this.labelUser = new System.Windows.Forms.Label();
			this.labelUserName = new System.Windows.Forms.Label();
			this.textBoxKeyCode = new System.Windows.Forms.TextBox();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.comboBoxKeyType = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// labelKeyType
			// 
			this.labelKeyType.Location = new System.Drawing.Point(12, 19);
			this.labelKeyType.Name = "labelKeyType";
			this.labelKeyType.Size = new System.Drawing.Size(120, 16);
			this.labelKeyType.Text = "&Тип ключа:";
			// 
			// comboBoxKeyType
			// 
			this.comboBoxKeyType.DisplayMember = "Name";
			this.comboBoxKeyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxKeyType.Location = new System.Drawing.Point(136, 16);
			this.comboBoxKeyType.Name = "comboBoxKeyType";
			this.comboBoxKeyType.Size = new System.Drawing.Size(300, 21);
			this.comboBoxKeyType.TabIndex = 1;
			// 
			// labelKeyCode
			// 
			this.labelKeyCode.Location = new System.Drawing.Point(12, 51);
			this.labelKeyCode.Name = "labelKeyCode";
			this.labelKeyCode.Size = new System.Drawing.Size(120, 16);
			this.labelKeyCode.Text = "&Код ключа:";
			// 
			// textBoxKeyCode
			// 
			this.textBoxKeyCode.Location = new System.Drawing.Point(136, 48);
			this.textBoxKeyCode.MaxLength = 64;
			this.textBoxKeyCode.Name = "textBoxKeyCode";
			this.textBoxKeyCode.Size = new System.Drawing.Size(300, 20);
			this.textBoxKeyCode.TabIndex = 2;
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(12, 83);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(120, 16);
			this.labelDescription.Text = "&Описание:";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(136, 80);
			this.textBoxDescription.MaxLength = 255;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(300, 20);
			this.textBoxDescription.TabIndex = 3;
			// 
			// labelUser
			// 
			this.labelUser.Location = new System.Drawing.Point(12, 115);
			this.labelUser.Name = "labelUser";
			this.labelUser.Size = new System.Drawing.Size(120, 16);
			this.labelUser.Text = "Владелец:";
			// 
			// labelUserName
			// 
			this.labelUserName.Location = new System.Drawing.Point(136, 115);
			this.labelUserName.Name = "labelUserName";
			this.labelUserName.Size = new System.Drawing.Size(300, 16);
			// 
			// Editor_Key
			// 
			this.ClientSize = new System.Drawing.Size(452, 196);
			this.Controls.Add(this.labelKeyType);
			this.Controls.Add(this.comboBoxKeyType);
			this.Controls.Add(this.labelKeyCode);
			this.Controls.Add(this.textBoxKeyCode);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.textBoxDescription);
			this.Controls.Add(this.labelUser);
			this.Controls.Add(this.labelUserName);
			this.Name = "Editor_Key";
			this.Text = "Ключ";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		protected override View GetCurrentView()
		{
			return myView;
		}

		/// <summary>
		/// список типов ключей в comboBoxKeyType заполняет View_Editor_Key
		/// </summary>
		protected override void DataToEditor(DatabaseObject dbObj)
		{
			Key key = dbObj as Key;
			if (key == null)
				return;
			textBoxKeyCode.Text = key.KeyCode;
			textBoxDescription.Text = key.Description;
			labelUserName.Text = key.MyUserName;
			keyTypeID = key.KeyTypeID;
			SelectKeyType();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			SelectKeyType();
			textBoxKeyCode.Focus();
		}

		private void SelectKeyType()
		{
			foreach (object item in comboBoxKeyType.Items)
			{
				KeyType keyType = item as KeyType;
				if (keyType != null && keyType.Id == keyTypeID)
				{
					comboBoxKeyType.SelectedItem = item;
					return;
				}
			}
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			Key key = dbObj as Key;
			if (key == null)
				return;
			KeyType keyType = comboBoxKeyType.SelectedItem as KeyType;
			key.KeyTypeID = (keyType != null) ? keyType.Id : -1;
			key.KeyCode = textBoxKeyCode.Text;
			key.Description = textBoxDescription.Text.Trim();
		}
	}
}

// Description: Editor_Operator
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Редактор оператора: логин, пароль с подтверждением, роль и сотрудник
	/// </summary>
	public class Editor_Operator : BaseEditor
	{
		private System.Windows.Forms.GroupBox groupBoxCommon;
		private System.Windows.Forms.Label labelLogin;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.Label labelPasswordConfirm;
		private System.Windows.Forms.Label labelRole;
		private System.Windows.Forms.Label labelUser;
		private System.Windows.Forms.TextBox textBoxLogin;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.TextBox textBoxPasswordConfirm;
		public System.Windows.Forms.ComboBox comboBoxRole;
		public System.Windows.Forms.ComboBox comboBoxUser;
		private System.Windows.Forms.Button buttonClearUser;
		private System.ComponentModel.IContainer components = null;

		protected View_Editor_Operator myView;

		public Editor_Operator()
		{
			InitializeComponent();
			myView = new View_Editor_Operator(WSContext.wsModel);
			myView.MyEditor = this;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxCommon = new System.Windows.Forms.GroupBox();
			this.labelLogin = new System.Windows.Forms.Label();
			this.textBoxLogin = new System.Windows.Forms.TextBox();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.labelPasswordConfirm = new System.Windows.Forms.Label();
			this.textBoxPasswordConfirm = new System.Windows.Forms.TextBox();
			this.labelRole = new System.Windows.Forms.Label();
			this.comboBoxRole = new System.Windows.Forms.ComboBox();
			this.labelUser = new System.Windows.Forms.Label();
			this.comboBoxUser = new System.Windows.Forms.ComboBox();
			this.buttonClearUser = new System.Windows.Forms.Button();
			this.groupBoxCommon.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxCommon
			// 
			this.groupBoxCommon.Controls.Add(this.labelLogin);
			this.groupBoxCommon.Controls.Add(this.textBoxLogin);
			this.groupBoxCommon.Controls.Add(this.labelPassword);
			this.groupBoxCommon.Controls.Add(this.textBoxPassword);
			this.groupBoxCommon.Controls.Add(this.labelPasswordConfirm);
			this.groupBoxCommon.Controls.Add(this.textBoxPasswordConfirm);
			this.groupBoxCommon.Controls.Add(this.labelRole);
			this.groupBoxCommon.Controls.Add(this.comboBoxRole);
			this.groupBoxCommon.Controls.Add(this.labelUser);
			this.groupBoxCommon.Controls.Add(this.comboBoxUser);
			this.groupBoxCommon.Controls.Add(this.buttonClearUser);
			this.groupBoxCommon.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxCommon.Name = "groupBoxCommon";
			this.groupBoxCommon.TabIndex = 0;
			this.groupBoxCommon.TabStop = false;
			this.groupBoxCommon.Text = "Оператор";
			// 
			// labelLogin
			// 
			this.labelLogin.Location = new System.Drawing.Point(16, 24);
			this.labelLogin.Name = "labelLogin";
			this.labelLogin.Size = new System.Drawing.Size(136, 16);
			this.labelLogin.TabIndex = 0;
			this.labelLogin.Text = "&Логин:";
			// 
			// textBoxLogin
			// 
			this.textBoxLogin.Location = new System.Drawing.Point(160, 21);
			this.textBoxLogin.MaxLength = 64;
			this.textBoxLogin.Name = "textBoxLogin";
			this.textBoxLogin.Size = new System.Drawing.Size(240, 20);
			this.textBoxLogin.TabIndex = 1;
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(16, 56);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(136, 16);
			this.labelPassword.TabIndex = 2;
			this.labelPassword.Text = "&Пароль:";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(160, 53);
			this.textBoxPassword.MaxLength = 64;
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(240, 20);
			this.textBoxPassword.TabIndex = 3;
			// 
			// labelPasswordConfirm
			// 
			this.labelPasswordConfirm.Location = new System.Drawing.Point(16, 88);
			this.labelPasswordConfirm.Name = "labelPasswordConfirm";
			this.labelPasswordConfirm.Size = new System.Drawing.Size(136, 16);
			this.labelPasswordConfirm.TabIndex = 4;
			this.labelPasswordConfirm.Text = "П&одтверждение:";
			// 
			// textBoxPasswordConfirm
			// 
			this.textBoxPasswordConfirm.Location = new System.Drawing.Point(160, 85);
			this.textBoxPasswordConfirm.MaxLength = 64;
			this.textBoxPasswordConfirm.Name = "textBoxPasswordConfirm";
			this.textBoxPasswordConfirm.PasswordChar = '*';
			this.textBoxPasswordConfirm.Size = new System.Drawing.Size(240, 20);
			this.textBoxPasswordConfirm.TabIndex = 5;
			// 
			// labelRole
			// 
			this.labelRole.Location = new System.Drawing.Point(16, 120);
			this.labelRole.Name = "labelRole";
			this.labelRole.Size = new System.Drawing.Size(136, 16);
			this.labelRole.TabIndex = 6;
			this.labelRole.Text = "&Роль:";
			// 
			// comboBoxRole
			// 
			this.comboBoxRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRole.Location = new System.Drawing.Point(160, 117);
			this.comboBoxRole.Name = "comboBoxRole";
			this.comboBoxRole.Size = new System.Drawing.Size(240, 21);
			this.comboBoxRole.TabIndex = 7;
			// 
			// labelUser
			// 
			this.labelUser.Location = new System.Drawing.Point(16, 152);
			this.labelUser.Name = "labelUser";
			this.labelUser.Size = new System.Drawing.Size(136, 16);
			this.labelUser.TabIndex = 8;
			this.labelUser.Text = "&Сотрудник:";
			// 
			// comboBoxUser
			// 
			this.comboBoxUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUser.Location = new System.Drawing.Point(160, 149);
			this.comboBoxUser.Name = "comboBoxUser";
			this.comboBoxUser.Size = new System.Drawing.Size(240, 21);
			this.comboBoxUser.TabIndex = 9;
			// 
			// buttonClearUser
			// 
			this.buttonClearUser.Location = new System.Drawing.Point(408, 148);
			this.buttonClearUser.Name = "buttonClearUser";
			this.buttonClearUser.Size = new System.Drawing.Size(100, 23);
			this.buttonClearUser.TabIndex = 10;
			this.buttonClearUser.Text = "Не указан";
			this.buttonClearUser.Click += new System.EventHandler(this.buttonClearUser_Click);
			// 
			// Editor_Operator
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(528, 244);
			this.Controls.Add(this.groupBoxCommon);
			this.Name = "Editor_Operator";
			this.Text = "Оператор";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxCommon, 0);
			this.groupBoxCommon.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override View GetCurrentView()
		{
			return myView;
		}

		/// <summary>
		/// Выбирает в списке объект с заданным id (или ничего)
		/// </summary>
		private static void SelectById(ComboBox comboBox, int id)
		{
			DatabaseObjectList list = comboBox.DataSource as DatabaseObjectList;
			DatabaseObject obj = list == null ? null : list.GetById(id);
			if (obj != null)
				comboBox.SelectedItem = obj;
			else
				comboBox.SelectedIndex = -1;
		}

		protected override void DataToEditor(DatabaseObject dbObj)
		{
			Operator oper = dbObj as Operator;
			if (oper == null)
			{
				Quest2Logger.Write("Editor_Operator.DataToEditor received wrong-type obj");
				return;
			}
			textBoxLogin.Text = oper.Login;
			textBoxPassword.Text = oper.Password;
			textBoxPasswordConfirm.Text = oper.Password;
			SelectById(comboBoxRole, oper.RoleID);
			SelectById(comboBoxUser, oper.UserID);

			// встроенного оператора нельзя переименовать и лишить роли
			textBoxLogin.Enabled = !oper.ReadOnly;
			comboBoxRole.Enabled = !oper.ReadOnly;

			textBoxLogin.SelectAll();
			textBoxLogin.Focus();
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			Operator oper = dbObj as Operator;
			if (oper == null)
				return;
			oper.Login = textBoxLogin.Text.Trim();
			oper.Password = textBoxPassword.Text;
			oper.PasswordConfirm = textBoxPasswordConfirm.Text;
			Role role = comboBoxRole.SelectedItem as Role;
			oper.RoleID = role == null ? -1 : role.Id;
			User user = comboBoxUser.SelectedItem as User;
			oper.UserID = user == null ? -1 : user.Id;
		}

		private void buttonClearUser_Click(object sender, EventArgs e)
		{
			comboBoxUser.SelectedIndex = -1;
		}
	}
}

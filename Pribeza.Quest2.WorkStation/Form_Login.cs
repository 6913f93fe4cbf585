using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.ConfigData;
using Pribeza.Quest2.CommonLibrary.Interface;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Вход в систему: спрашивает логин и пароль оператора, авторизует его на логическом сервере,
	/// загружает модель и настройки задач и создает главную форму.
	/// </summary>
	public class Form_Login : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelCaption;
		private System.Windows.Forms.Label labelLogin;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textBoxLogin;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelProgress;
		private System.Windows.Forms.ProgressBar progressBarLoad;
		private System.ComponentModel.Container components = null;

		public Form_Login()
		{
			InitializeComponent();

			if (WSContext.loginData != null && WSContext.loginData.LastOperatorLogin != null)
			{
				textBoxLogin.Text = WSContext.loginData.LastOperatorLogin;
			}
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
			this.labelCaption = new System.Windows.Forms.Label();
			this.labelLogin = new System.Windows.Forms.Label();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textBoxLogin = new System.Windows.Forms.TextBox();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelProgress = new System.Windows.Forms.Label();
			this.progressBarLoad = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// labelCaption
			// 
			this.labelCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.labelCaption.Location = new System.Drawing.Point(12, 9);
			this.labelCaption.Name = "labelCaption";
			this.labelCaption.Size = new System.Drawing.Size(312, 24);
			this.labelCaption.TabIndex = 0;
			this.labelCaption.Text = "Quest 2";
			// 
			// labelLogin
			// 
			this.labelLogin.Location = new System.Drawing.Point(12, 48);
			this.labelLogin.Name = "labelLogin";
			this.labelLogin.Size = new System.Drawing.Size(80, 20);
			this.labelLogin.TabIndex = 1;
			this.labelLogin.Text = "&Логин:";
			this.labelLogin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxLogin
			// 
			this.textBoxLogin.Location = new System.Drawing.Point(96, 48);
			this.textBoxLogin.Name = "textBoxLogin";
			this.textBoxLogin.Size = new System.Drawing.Size(228, 20);
			this.textBoxLogin.TabIndex = 2;
			this.textBoxLogin.Text = "";
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(12, 76);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(80, 20);
			this.labelPassword.TabIndex = 3;
			this.labelPassword.Text = "&Пароль:";
			this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(96, 76);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(228, 20);
			this.textBoxPassword.TabIndex = 4;
			this.textBoxPassword.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(168, 108);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "Вход";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(249, 108);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Отмена";
			// 
			// labelProgress
			// 
			this.labelProgress.Location = new System.Drawing.Point(12, 140);
			this.labelProgress.Name = "labelProgress";
			this.labelProgress.Size = new System.Drawing.Size(312, 16);
			this.labelProgress.TabIndex = 7;
			this.labelProgress.Text = "";
			// 
			// progressBarLoad
			// 
			this.progressBarLoad.Location = new System.Drawing.Point(12, 160);
			this.progressBarLoad.Name = "progressBarLoad";
			this.progressBarLoad.Size = new System.Drawing.Size(312, 12);
			this.progressBarLoad.Step = 1;
			this.progressBarLoad.TabIndex = 8;
			// 
			// Form_Login
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(336, 184);
			this.Controls.Add(this.progressBarLoad);
			this.Controls.Add(this.labelProgress);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.textBoxPassword);
			this.Controls.Add(this.labelPassword);
			this.Controls.Add(this.textBoxLogin);
			this.Controls.Add(this.labelLogin);
			this.Controls.Add(this.labelCaption);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Login";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Вход в систему";
			this.Load += new System.EventHandler(this.Form_Login_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void Form_Login_Load(object sender, System.EventArgs e)
		{
			if (textBoxLogin.Text.Length > 0)
				textBoxPassword.Focus();
			else
				textBoxLogin.Focus();
		}

		/// <summary>
		/// ход загрузки системы
		/// </summary>
		private void LoadSystem(string progress_message, bool flag)
		{
			labelProgress.Text = progress_message;
			if (flag && progressBarLoad.Value < progressBarLoad.Maximum)
				progressBarLoad.PerformStep();
			labelProgress.Refresh();
			progressBarLoad.Refresh();
		}

		private void SetInputEnabled(bool enabled)
		{
			textBoxLogin.Enabled = enabled;
			textBoxPassword.Enabled = enabled;
			buttonOK.Enabled = enabled;
			buttonCancel.Enabled = enabled;
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// авторизация на логическом сервере
			AuthorizationInfo info = new AuthorizationInfo();
			info.Login = textBoxLogin.Text;
			info.Password = textBoxPassword.Text;
			info.HostName = WSContext.HostName;
			info.ComponentVersion = new VersionComponent(typeof(Form_Login).Assembly);

			OperationResult oResult = ((IAuthorization)WSContext.LSforWS).GetAuthorizationInfo(ref info);
			if (!oResult || !info.CanLoadProgram())
			{
				string message = WSContext.wsResourse.Message_Error_WrongLogin;
				if (oResult.ResultType == OperationResultType.SBLIsntFound)
					message = WSContext.wsResourse.Res_Error_LSNotFound;
				else if (!oResult)
					message = oResult.ToString();
				MessageBox.Show(
					message,
					this.Text,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				textBoxPassword.Text = "";
				textBoxPassword.Focus();
				return;
			}

			WSContext.OperatorID = info.OperatorID;
			WSContext.OperatorLogin = info.Login;
			WSContext.LastEventID = info.MaxEventID;
			if (WSContext.loginData == null)
				WSContext.loginData = new LoginData();
			WSContext.loginData.LastOperatorLogin = info.Login;

			// загрузка модели, настроек и главной формы
			SetInputEnabled(false);
			Cursor oldCursor = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			try
			{
				progressBarLoad.Value = 0;
				progressBarLoad.Maximum = WSContext.wsModel.HashObjListCount() + 5;

				if (!WSContext.LoadModel(new DLoadSystem(LoadSystem)))
				{
					MessageBox.Show(WSContext.wsResourse.Message_Error_LoadModel, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = DialogResult.Cancel;
					return;
				}
				WSContext.wsModel.RefreshDeletedLists();

				if (!WSContext.LoadConfig())
				{
					MessageBox.Show(WSContext.wsResourse.MsgCannotReadConfig, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				WSContext.StartSBLPinging(info.PingPeriod);

				WSContext.formMainExec = new formMain(new DLoadSystem(LoadSystem));
			}
			catch (Exception ex)
			{
				Quest2Logger.Write(ex);
				MessageBox.Show(WSContext.wsResourse.Message_Error_LoadModel, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.DialogResult = DialogResult.Cancel;
				return;
			}
			finally
			{
				this.Cursor = oldCursor;
			}

			this.DialogResult = DialogResult.OK;
		}
	}
}

/*
 * Registers Quest2LogicService with Windows to run as LocalSystem and start automatically. A
 * message box is shown after install and after uninstall.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace Pribeza.Quest2.LogicService
{
	/// <summary>
	/// RunInstaller(true) lets the installation tool find this installer by reflection and run it.
	/// </summary>
	[RunInstaller(true)]
	public class ProjectInstaller : System.Configuration.Install.Installer
	{
		private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstallerQuest2LogicService;
		/// <summary>
		/// ServiceName must equal LogicService's ServiceName and the name its ServiceController
		/// uses, or control requests reach a different service.
		/// </summary>
		private System.ServiceProcess.ServiceInstaller serviceInstallerQuest2LogicService;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ProjectInstaller()
		{
			// This call is required by the Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.serviceProcessInstallerQuest2LogicService = new System.ServiceProcess.ServiceProcessInstaller();
			this.serviceInstallerQuest2LogicService = new System.ServiceProcess.ServiceInstaller();
			// 
			// serviceProcessInstallerQuest2LogicService
			// 
			this.serviceProcessInstallerQuest2LogicService.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
			this.serviceProcessInstallerQuest2LogicService.Password = null;
			this.serviceProcessInstallerQuest2LogicService.Username = null;
			// 
			// serviceInstallerQuest2LogicService
			// 
			this.serviceInstallerQuest2LogicService.ServiceName = "Quest2LogicService";
			this.serviceInstallerQuest2LogicService.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
			this.serviceInstallerQuest2LogicService.AfterUninstall += new System.Configuration.Install.InstallEventHandler(this.serviceInstallerQuest2LogicService_AfterUninstall);
			this.serviceInstallerQuest2LogicService.AfterInstall += new System.Configuration.Install.InstallEventHandler(this.serviceInstallerQuest2LogicService_AfterInstall);
			// 
			// ProjectInstaller
			// 
			this.Installers.AddRange(new System.Configuration.Install.Installer[] {
															this.serviceProcessInstallerQuest2LogicService,
															this.serviceInstallerQuest2LogicService});

		}
		#endregion

		/// <summary>
		/// MessageBox.Show blocks until OK is pressed, so installation does not finish until
		/// someone dismisses it.
		/// </summary>
		private void serviceInstallerQuest2LogicService_AfterInstall(object sender, System.Configuration.Install.InstallEventArgs e)
		{
      string msg = "Служба успешно установлена";
      System.Windows.Forms.MessageBox.Show(msg, "Сервер бизнес-логики Quest II", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
		}

		/// <summary>
		/// Same as above, after the service registration is removed.
		/// </summary>
		private void serviceInstallerQuest2LogicService_AfterUninstall(object sender, System.Configuration.Install.InstallEventArgs e)
		{
      string msg = "Служба успешно удалена";
      System.Windows.Forms.MessageBox.Show(msg, "Сервер бизнес-логики Quest II", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);			
		}
	}
}

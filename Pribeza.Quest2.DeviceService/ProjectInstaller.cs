/*
 * Registers the service with the installation tools. One installer makes the service process run
 * under the LocalSystem account, and the other names the service and sets it to start
 * automatically. Both are added to Installers, so installing or uninstalling the assembly runs
 * them together. After each install or uninstall, a message box reports success.
 */
namespace Pribeza.Quest2.DeviceService
{
	using System.Configuration.Install;
	using System.ServiceProcess;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// RunInstaller(true) lets installation utilities find and run this class.
	/// </summary>
	[RunInstaller(true)]
	public class ProjectInstaller : System.Configuration.Install.Installer
	{
		private ServiceProcessInstaller serviceProcessInstallerQuest2DeviceService;
		private ServiceInstaller serviceInstallerQuest2DeviceService;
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
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.serviceProcessInstallerQuest2DeviceService = new System.ServiceProcess.ServiceProcessInstaller();
			this.serviceInstallerQuest2DeviceService = new System.ServiceProcess.ServiceInstaller();
			//
			// serviceProcessInstallerQuest2DeviceService
			//
			this.serviceProcessInstallerQuest2DeviceService.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
			this.serviceProcessInstallerQuest2DeviceService.Password = null;
			this.serviceProcessInstallerQuest2DeviceService.Username = null;
			//
			// serviceInstallerQuest2DeviceService
			//
			this.serviceInstallerQuest2DeviceService.ServiceName = "Quest2DeviceService";
			this.serviceInstallerQuest2DeviceService.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
			this.serviceInstallerQuest2DeviceService.AfterUninstall += new InstallEventHandler(this.serviceInstallerQuest2DeviceService_AfterUninstall);
			this.serviceInstallerQuest2DeviceService.AfterInstall += new InstallEventHandler(this.serviceInstallerQuest2DeviceService_AfterInstall);
			//
			// ProjectInstaller
			//
			this.Installers.AddRange(new System.Configuration.Install.Installer[] {this.serviceProcessInstallerQuest2DeviceService,
				this.serviceInstallerQuest2DeviceService});
		}
		#endregion


		/// <summary>
		/// The message box is modal, so the install step waits until the user closes it.
		/// </summary>
		private void serviceInstallerQuest2DeviceService_AfterInstall(object sender, System.Configuration.Install.InstallEventArgs e)
		{
			string msg="Служба успешно установлена";

			MessageBox.Show(msg, "Сервер устройств Quest", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void serviceInstallerQuest2DeviceService_AfterUninstall(object sender, System.Configuration.Install.InstallEventArgs e)
		{
			string msg="Служба успешно удалена";

			MessageBox.Show(msg, "Сервер устройств Quest", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}

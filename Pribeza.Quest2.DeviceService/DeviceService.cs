namespace Pribeza.Quest2.DeviceService
{
	using System;
	using System.Timers;
	using System.ServiceProcess;
	using Pribeza.Quest2.CommonLibrary;
	using Pribeza.Quest2.DeviceServer;
	using Pribeza.Quest2.DeviceClassQuestCtrl;
	using System.ComponentModel;


	public class DeviceService : ServiceBase
	{
		private Timer timerDeviceService;
		private int intervalStart=10000;
		private System.ComponentModel.Container components = null;

		ServiceController sc = new ServiceController("Quest2DeviceService");
		public DeviceService()
		{
			InitializeComponent();
		}

		// The main entry point for the process
		static void Main()
		{
			ServiceBase[] ServicesToRun;
	
			ServicesToRun = new ServiceBase[] { new DeviceService() };
			DSContext.BeforeInit();
			ServiceBase.Run(ServicesToRun);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.timerDeviceService = new System.Timers.Timer();
			((System.ComponentModel.ISupportInitialize)(this.timerDeviceService)).BeginInit();
			//
			// timerDeviceService
			//
			this.timerDeviceService.AutoReset = false;
			this.timerDeviceService.Elapsed += new System.Timers.ElapsedEventHandler(this.timerDeviceService_Elapsed);
			//
			// DeviceService
			//
			this.AutoLog = false;
			this.ServiceName = "Quest2DeviceService";
			((System.ComponentModel.ISupportInitialize)(this.timerDeviceService)).EndInit();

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

		/// <summary>
		/// Set things in motion so your service can do its work.
		/// </summary>
		protected override void OnStart(string[] args)
		{
			QuestCtrl.QCInitialize();
			timerDeviceService.Start();
		}

		/// <summary>
		/// Stop this service.
		/// </summary>
		protected override void OnStop()
		{
			DSQuest.Stop(true);		// also the event and command threads: they would keep the process alive
			QuestCtrl.QCTerminate();
			DeviceServerContext.UnInitialize();
			Quest2Logger.Write(LogEventStandart.Stop);
		}
	
		private void timerDeviceService_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			timerDeviceService.Stop();
			try
			{
				OperationResult res = DeviceServerContext.Initialize();
				if(res==true) 
				{
					Quest2Logger.Write(LogEventStandart.Start);
					return;
				}
			}
			catch(Exception ex)
			{
				Quest2Logger.Write(ex);
			}
			timerDeviceService.Interval = intervalStart;
			timerDeviceService.Start();
		}

		private void StopService()
		{
			if(!sc.Status.Equals(ServiceControllerStatus.Stopped)
				&&!sc.Status.Equals(ServiceControllerStatus.StopPending))
			{
				try
				{
					sc.Stop();
				}
				catch
				{
					System.Environment.Exit(-1);
				}
			}
		}

	}
}

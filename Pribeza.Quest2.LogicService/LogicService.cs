using System;
using System.ServiceProcess;
using Pribeza.Quest2.LogicServer;
using Pribeza.Quest2.CommonLibrary;
using System.Timers;

namespace Pribeza.Quest2.LogicService
{
	public class LogicService : ServiceBase
	{


		private System.ComponentModel.Container components = null;
		private System.Timers.Timer timerLogicService;
		private ServiceController sc = new ServiceController("Quest2LogicService");

		public LogicService()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The main entry point for the process
		/// </summary>
		static void Main()
		{			
     
     
			System.ServiceProcess.ServiceBase[] ServicesToRun;
	
			ServicesToRun = new System.ServiceProcess.ServiceBase[] { new LogicService() };
			LSContext.BeforeInit();
			System.ServiceProcess.ServiceBase.Run(ServicesToRun);
		}

		#region Component Designer generated code


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.timerLogicService = new System.Timers.Timer();
			((System.ComponentModel.ISupportInitialize)(this.timerLogicService)).BeginInit();
			// 
			// timerLogicService
			// 
			this.timerLogicService.AutoReset = false;
			this.timerLogicService.Interval = 1000;
			// 
			// LogicService
			// 
			this.timerLogicService.Elapsed += new System.Timers.ElapsedEventHandler(this.timerLogicService_Elapsed);
			this.AutoLog = false;
			this.CanHandlePowerEvent = true;
			this.CanPauseAndContinue = true;
			this.CanShutdown = true;
			this.ServiceName = "Quest2LogicService";
			((System.ComponentModel.ISupportInitialize)(this.timerLogicService)).EndInit();

		}
		#endregion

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

		/// <summary>
		/// Set things in motion so your service can do its work.
		/// </summary>
		protected override void OnStart(string[] args)
		{	
			Quest2Logger.Write(LogEventStandart.Start);
			this.timerLogicService.Start();
		}
 
		/// <summary>
		/// Stop this service.
		/// </summary>
		protected override void OnStop()
		{
			LogicServerContext.shutDown();
			Quest2Logger.Write(LogEventStandart.Stop);		
		}
	
		/// <summary>
		/// Executing special service commands
		/// </summary>
		/// <param name="cmd">Executed command</param>
		protected override void OnCustomCommand(int cmd)
		{
			if(cmd == (int)CommonConst.LogicServiceCustomCommand.EditTaskConfig)
			{
				LogicServerContext.editTaskConfig();
				return;
			}

			if(cmd == (int)CommonConst.LogicServiceCustomCommand.GarbageCollectorGetTotalMemory)
			{
        System.GC.GetTotalMemory(true);
			}	
		}

    /// <summary>
    /// выполняет инициализацию службы при первом запуске
    /// </summary>
		void timerLogicService_Elapsed(object sender, ElapsedEventArgs e)
		{
			this.timerLogicService.Stop();
      OperationResult rslt = null;

      try
      {
          rslt = LogicServerContext.Initialize(new DCommonLogicServerStop(StopService));
      }
      catch(Exception er)
      {
          Quest2Logger.Write(er);
      }

      if(rslt != null
        && (rslt.ResultType == OperationResultType.AUTORIZATION_ERROR
        || rslt.ResultType == OperationResultType.CONNECT_TO_SERVER_ERROR 
        || rslt.ResultType == OperationResultType.FILE_NOT_EXISTS))
      {
          StopService();
          return;
      }

		  if(!LogicServerContext.Initialized)
		  {
			  timerLogicService.Interval = 120000;
			  timerLogicService.Start();
		  }
		}

    /// <summary>
    /// Останавливает службу
    /// </summary>
    private void StopService()
    {
      if(!sc.Status.Equals(ServiceControllerStatus.Stopped) && !sc.Status.Equals(ServiceControllerStatus.StopPending))
          try
          {
              sc.Stop();
          }
          catch
          {
              //принудительно убиваем службу
              Environment.Exit(-1);
          }
    }
	}
}

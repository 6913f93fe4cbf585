using System;
using System.IO;
using System.Reflection;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.LogicServer;

/// <summary>
/// The logic server as LogicServerContext.Initialize starts it, from the step after the licence check on:
/// the licence is filled here and the later steps are called one by one. Before them the test hardware is
/// written and the device service (mono-service) is started with its simulated controllers.
/// As a program (for the workstation's tests) it says "ready" and runs until its standard input closes.
/// </summary>
public static class LogicServerHost
{
	public static readonly string Bin = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'));
	public static readonly string DeviceServiceDir = Path.Combine(Bin, "Pribeza.Quest2.DeviceService");
	static readonly string dsLock = Path.Combine(Path.GetTempPath(), "Quest2DeviceService.tests.lock");

	public static void Start()
	{
		Microsoft.Practices.EnterpriseLibrary.Data.Database db = Microsoft.Practices.EnterpriseLibrary.Data.DatabaseFactory.CreateDatabase("Quest2");
		using (System.Data.IDbConnection conn = db.GetConnection())
		{
			conn.Open();
			System.Data.IDbCommand cmd = conn.CreateCommand();
			cmd.CommandText = File.ReadAllText(Path.Combine(Bin, "LogicServerHost", "hardware.sql"));
			cmd.ExecuteNonQuery();
		}
		StopDeviceService();
		File.WriteAllText(Path.Combine(DeviceServiceDir, "QuestSim.in"), "");
		System.Diagnostics.Process.Start("mono-service", "-l:" + dsLock + " -d:" + DeviceServiceDir + " Pribeza.Quest2.DeviceService.exe").WaitForExit();
		AppDomain.CurrentDomain.ProcessExit += delegate { StopDeviceService(); };

		LicenceDescrition lic = LogicServerContext.Licence;
		lic.LicenceType = LicenceDescrition.en_Type.Business;
		lic.WSNumber = 5;
		lic.DSNumber = 5;
		lic.APNumber = 100;
		lic.KeyNumber = 1000;
		lic.DevTypesMask = 1;
		lic.AdditionalSystems = 0x1F;
		lic.PrepareToWork();
		// the key monitor that Init_Licence starts: here it is not started, it only takes the WS mediator's requests
		LogicServerContext.haspMonitoring = new CommonLogicRequestThread(delegate(OperationResultType reason) { },
			delegate() { return new OperationResult(true); }, "HASP monitor of the tests");
		foreach (string step in new string[] { "Init_EventKindListForES", "Init_PingingComponentsConfig", "Init_WSMediator",
			"Init_VersionComponentsConfig", "DBVerify", "Init_Model", "Init_MonitoringConfig", "Init_Remouting",
			"Init_DMMediator", "StartEventRequest" })
		{
			OperationResult res = (OperationResult)typeof(LogicServerContext).GetMethod(step, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, null);
			if (!(bool)res)
				throw new InvalidOperationException(step + ": " + res.Text);
		}
		LogicServerContext.model.StartWork();
		typeof(LogicServerContext).GetField("initialized", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, true);
	}

	static void StopDeviceService()
	{
		if (File.Exists(dsLock))
		{
			try { System.Diagnostics.Process.GetProcessById(int.Parse(File.ReadAllText(dsLock).Trim())).Kill(); }
			catch (Exception) { }
			File.Delete(dsLock);
		}
	}

	static void Main()
	{
		Start();
		Console.WriteLine("ready");
		Console.In.ReadToEnd();
		StopDeviceService();
		Environment.Exit(0);
	}
}

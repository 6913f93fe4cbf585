using System;
using System.Reflection;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.ConfigData;
using Pribeza.Quest2.CommonLibrary.Interface;
using Pribeza.Quest2.LogicServer;
using Xunit;

/// <summary>
/// The logic server as LogicServerContext.Initialize starts it, from the step after the licence check on:
/// no HASP key exists here, so the licence is filled by the test and the later steps are called one by one.
/// </summary>
public class LogicServerFixture
{
	public const string Url = "tcp://127.0.0.1:50115/";
	public ILogicServerForWorkStation LS;

	public static readonly string Bin = System.IO.Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'));
	public static readonly string DeviceServiceDir = System.IO.Path.Combine(Bin, "Pribeza.Quest2.DeviceService");
	static readonly string dsLock = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Quest2DeviceService.tests.lock");

	public LogicServerFixture()
	{
		// the test hardware, then the device service with its simulated controllers (the logic server finds it on start)
		Microsoft.Practices.EnterpriseLibrary.Data.Database db = Microsoft.Practices.EnterpriseLibrary.Data.DatabaseFactory.CreateDatabase("Quest2");
		using (System.Data.IDbConnection conn = db.GetConnection())
		{
			conn.Open();
			System.Data.IDbCommand cmd = conn.CreateCommand();
			cmd.CommandText = System.IO.File.ReadAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hardware.sql"));
			cmd.ExecuteNonQuery();
		}
		StopDeviceService();
		System.IO.File.WriteAllText(System.IO.Path.Combine(DeviceServiceDir, "QuestSim.in"), "");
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
			Assert.True((bool)res, step + ": " + res.Text);
		}
		LogicServerContext.model.StartWork();
		typeof(LogicServerContext).GetField("initialized", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, true);
		LS = (ILogicServerForWorkStation)Activator.GetObject(typeof(ILogicServerForWorkStation), Url + "LSforWSUri");
	}

	static void StopDeviceService()
	{
		if (System.IO.File.Exists(dsLock))
		{
			try { System.Diagnostics.Process.GetProcessById(int.Parse(System.IO.File.ReadAllText(dsLock).Trim())).Kill(); }
			catch (Exception) { }
			System.IO.File.Delete(dsLock);
		}
	}

	/// <summary>Logs the administrator in, as Form_Login does.</summary>
	public AuthorizationInfo Login(string login, string password)
	{
		AuthorizationInfo info = new AuthorizationInfo();
		info.Login = login;
		info.Password = password;
		info.HostName = Environment.MachineName;
		info.ComponentVersion = new VersionComponent("WS", 0, 0, 0, 0);
		OperationResult res = LS.GetAuthorizationInfo(ref info);
		return info;
	}
}

[CollectionDefinition("LogicServer")]
public class LogicServerCollection : ICollectionFixture<LogicServerFixture> { }

using System;
using System.IO;
using System.Reflection;
using System.ServiceProcess;

/// <summary>
/// The service control manager's part that mono-service leaves out: hosts the LogicService as mono-service does (an
/// application domain of the service's folder with the service's config, ServiceBase.Run answered here), starts it,
/// sends it the custom command given on the command line (CommonConst.LogicServiceCustomCommand: 129 edit the task
/// config, 130 collect garbage) and stops it. Run from the service's folder.
/// </summary>
public class LogicServiceCommand : MarshalByRefObject
{
	const string Service = "Pribeza.Quest2.LogicService.exe";
	int command;

	static int Main(string[] args)
	{
		AppDomainSetup setup = new AppDomainSetup();
		setup.ApplicationBase = Environment.CurrentDirectory;
		setup.ConfigurationFile = Path.Combine(Environment.CurrentDirectory, Service + ".config");
		AppDomain domain = AppDomain.CreateDomain(Service, null, setup);
		LogicServiceCommand host = (LogicServiceCommand)domain.CreateInstanceFromAndUnwrap(
			typeof(LogicServiceCommand).Assembly.Location, typeof(LogicServiceCommand).FullName);
		return host.Run(int.Parse(args[0]));
	}

	public int Run(int command)
	{
		this.command = command;
		typeof(ServiceBase).GetField("RunService", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, Delegate.CreateDelegate(
			Type.GetType("System.ServiceProcess.ServiceBase+RunServiceCallback, System.ServiceProcess"), this, "Control"));
		return AppDomain.CurrentDomain.ExecuteAssembly(Service);
	}

	void Control(ServiceBase[] services)
	{
		Call(services[0], "OnStart", new object[] { new string[0] });
		Call(services[0], "OnCustomCommand", new object[] { command });
		Call(services[0], "OnStop", null);
		services[0].Dispose();
	}

	static void Call(ServiceBase service, string method, object[] args)
	{
		service.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, args);
	}
}

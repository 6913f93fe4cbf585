using System;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.ConfigData;
using Pribeza.Quest2.CommonLibrary.Interface;
using Pribeza.Quest2.LogicServer;
using Xunit;

/// <summary>
/// The logic server behind its licence check (LogicServerHost), with the device service, in the tests' process.
/// </summary>
public class LogicServerFixture
{
	public const string Url = "tcp://127.0.0.1:50115/";
	public ILogicServerForWorkStation LS;

	public LogicServerFixture()
	{
		LogicServerHost.Start();
		LS = (ILogicServerForWorkStation)Activator.GetObject(typeof(ILogicServerForWorkStation), Url + "LSforWSUri");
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

/*
 * Wraps a ResourceManager over the LSMessageResource resources embedded in this assembly, and
 * formats the install and uninstall messages with one argument each. Lookups follow the calling
 * thread's UI culture, which LSContext sets before it creates an instance.
 */
using System.ServiceProcess;
using System.Security.Principal;
using Pribeza.Quest2.LogicServer;
using Pribeza.Quest2.CommonLibrary;
using System.Timers;

namespace Pribeza.Quest2.LogicService
{
	public class __LSMessageResource 
	{
		public System.Resources.ResourceManager _rm;
		public static readonly string _ServiceInstallSuccessfully = "ServiceInstallSuccessfully";
		public static readonly string _ServiceUninstallSuccessfully = "ServiceUninstallSuccessfully";

		public __LSMessageResource()
		{
			_rm = new System.Resources.ResourceManager("Pribeza.Quest2.LogicService.LSMessageResource" , typeof(__LSMessageResource).Assembly);
		}

		public string ServiceInstallSuccessfully(string arg0)
		{
			// If the key has no entry for the culture or its fallbacks, GetString returns null and
			// string.Format throws ArgumentNullException.
			return string.Format(_rm.GetString(_ServiceInstallSuccessfully), new object[] { arg0 });
		}

		public string ServiceUninstallSuccessfully(string arg0)
		{
			return string.Format(_rm.GetString(_ServiceUninstallSuccessfully), new object[] { arg0 });
		}
	}
}

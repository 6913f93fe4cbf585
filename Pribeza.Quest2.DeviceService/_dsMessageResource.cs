/*
 * Wraps a ResourceManager over the assembly's DSMessageResource resources and builds the install
 * and uninstall messages by filling a looked-up template with one argument.
 */
namespace Pribeza.Quest2.DeviceService
{
using System;
using System.Resources;
using System.Reflection;

public class __DSMessageResource
{
	public ResourceManager _rm;
	public static readonly string _ServiceInstallSuccessfully = "ServiceInstallSuccessfully";

	public static readonly string _ServiceUninstallSuccessfully = "ServiceUninstallSuccessfully";

	public __DSMessageResource() 
	{
		_rm = new ResourceManager("Pribeza.Quest2.DeviceService.DSMessageResource", typeof(__DSMessageResource).Assembly);
	}

		/// <summary>
		/// For example, a template "Service {0} installed" with arg0 "Quest2DeviceService" gives
		/// "Service Quest2DeviceService installed".
		/// </summary>
		public string ServiceInstallSuccessfully(string arg0) {
			string msgTemplate = _rm.GetString(_ServiceInstallSuccessfully);
			Object[] param = {arg0};
			return String.Format(msgTemplate, param);
		}

		public string ServiceUninstallSuccessfully(string arg0) {
			string msgTemplate = _rm.GetString(_ServiceUninstallSuccessfully);
			Object[] param = {arg0};
			return String.Format(msgTemplate, param);
		}

}
}

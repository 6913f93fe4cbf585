/*
 * Sets the current thread's UI culture from the "culture" app setting, then creates the shared
 * message resource object kept in a static field.
 */
namespace Pribeza.Quest2.DeviceService
{
using System.Configuration;

public class DSContext
{
	public static __DSMessageResource dsResourse=null;

	public static void BeforeInit()
	{
		// If the setting is missing, CultureInfo gets null and throws, so the resource object is
		// not created.
		SetCurrentThreadCulture(ConfigurationSettings.AppSettings["culture"]);
		dsResourse = new __DSMessageResource();
	}

	public static void SetCurrentThreadCulture(string culture)
	{
		System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(culture);
	}
}
}

/*
 * Sets the thread's UI culture from configuration, then creates the shared message resource that
 * reads strings in that culture.
 */
using System.Threading;
using System.Globalization;
using System.Configuration;

namespace Pribeza.Quest2.LogicService
{
	public class LSContext
	{
		public static __LSMessageResource lsResourse = null;
		// Этот метод должен вызываться при старте службы
		public static void BeforeInit()
		{
			// A missing or unknown culture name makes the CultureInfo constructor throw, so
			// startup fails here.
			SetCurrentThreadCulture(ConfigurationSettings.AppSettings["culture"]);
			lsResourse = new __LSMessageResource();
		}

		public static void SetCurrentThreadCulture(string culture)
		{
			// Only the calling thread changes.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
		}
	}
}

// Stand-in for Enterprise Library 1.x Logging: Logger.Write appends each entry to the log file
// that the loggingConfiguration section of the program's config names (fileName), by default <program>.log.
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
	public enum Severity
	{
		Unspecified = 0,
		Information = 1,
		Warning = 2,
		Error = 3
	}

	public class Logger
	{
		static readonly object sync = new object();
		static string fileName;

		public static string FileName
		{
			get
			{
				if (fileName == null)
				{
					XmlElement section = AppConfig.Section("loggingConfiguration");
					string name = section != null && section.HasAttribute("fileName") ? section.GetAttribute("fileName")
						: AppDomain.CurrentDomain.FriendlyName + ".log";
					fileName = AppConfig.FileName != null ? AppConfig.FullPath(name) : Path.GetFullPath(name);
				}
				return fileName;
			}
		}

		public static void Write(object message, string category, int priority, int eventId, Severity severity, string title, IDictionary properties)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("{0:yyyy-MM-dd HH:mm:ss.fff} {1} [{2}] {3} {4}", DateTime.Now, severity, category, title, message);
			if (properties != null)
				foreach (DictionaryEntry de in properties)
					sb.AppendFormat(" {0}={1}", de.Key, de.Value);
			lock (sync)
				File.AppendAllText(FileName, sb.ToString() + Environment.NewLine);
		}
	}
}

// Stand-in for Enterprise Library 1.x Configuration: ConfigurationManager reads and writes a named section kept
// in its own XML file. The program's config lists the sections:
//   <enterpriselibrary.configurationSettings>
//     <configurationSection name="monitoringConfiguration" file="Config/monitoringConfiguration.config"
//                           type="Pribeza.Quest2.LogicServer.ConfigData.MonitoringData, Pribeza.Quest2.LogicServer" />
//   </enterpriselibrary.configurationSettings>
// The file holds the object as XmlSerializer writes it (file is taken from the program's folder, by default
// Config/<name>.config; type is needed to read).
using System;
using System.Configuration;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Microsoft.Practices.EnterpriseLibrary.Configuration
{
	public class ConfigurationManager
	{
		public const string SettingsSection = "enterpriselibrary.configurationSettings";

		static readonly object sync = new object();

		static XmlElement Entry(string sectionName)
		{
			XmlElement settings = AppConfig.Section(SettingsSection);
			if (settings == null)
				return null;
			foreach (XmlElement entry in settings.SelectNodes(".//configurationSection"))
				if (entry.GetAttribute("name") == sectionName)
					return entry;
			return null;
		}

		static string FilePath(string sectionName, XmlElement entry)
		{
			string file = entry != null && entry.HasAttribute("file") ? entry.GetAttribute("file") : Path.Combine("Config", sectionName + ".config");
			file = file.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
			return AppConfig.FileName != null ? AppConfig.FullPath(file) : Path.GetFullPath(file);
		}

		/// <summary>Reads the section from its file as an object of the type the program's config names.</summary>
		public static object GetConfiguration(string sectionName)
		{
			XmlElement entry = Entry(sectionName);
			if (entry == null || !entry.HasAttribute("type"))
				throw new ConfigurationErrorsException(string.Format("The configuration section '{0}' is not listed with its type in {1} of {2}.", sectionName, SettingsSection, AppConfig.FileName));
			Type type = Type.GetType(entry.GetAttribute("type"), true);
			string path = FilePath(sectionName, entry);
			lock (sync)
				using (FileStream stream = File.OpenRead(path))
					return new XmlSerializer(type).Deserialize(stream);
		}

		/// <summary>Writes the object into the section's file.</summary>
		public static void WriteConfiguration(string sectionName, object configValue)
		{
			if (configValue == null)
				throw new ArgumentNullException("configValue");
			string path = FilePath(sectionName, Entry(sectionName));
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			lock (sync)
				using (FileStream stream = File.Create(path))
					new XmlSerializer(configValue.GetType()).Serialize(stream, configValue);
		}
	}
}

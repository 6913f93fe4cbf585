// Stand-in for Enterprise Library 1.x: reads the sections of the program's own .config file.
using System;
using System.IO;
using System.Xml;

namespace Microsoft.Practices.EnterpriseLibrary
{
	internal class AppConfig
	{
		public static string FileName
		{
			get { return AppDomain.CurrentDomain.SetupInformation.ConfigurationFile; }
		}

		/// <summary>The element of the program's config named as the section, or null.</summary>
		public static XmlElement Section(string name)
		{
			if (FileName == null || !File.Exists(FileName))
				return null;
			XmlDocument doc = new XmlDocument();
			doc.Load(FileName);
			return doc.DocumentElement.SelectSingleNode("//" + name) as XmlElement;
		}

		/// <summary>A path of the config taken from the program's folder.</summary>
		public static string FullPath(string path)
		{
			return Path.Combine(Path.GetDirectoryName(Path.GetFullPath(FileName)), path);
		}
	}
}

// Stand-in for Enterprise Library 1.x Data: DatabaseFactory.CreateDatabase(name) takes the connection string of the
// named instance from the dataConfiguration section of the program's config; the database is MariaDB (db/ of the repo):
//   <dataConfiguration>
//     <instance name="Quest2" connectionString="Server=127.0.0.1;Port=3307;Database=quest2;User ID=quest2;Password=quest2" />
//   </dataConfiguration>
using System;
using System.Configuration;
using System.Xml;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
	public class DatabaseFactory
	{
		public static Database CreateDatabase(string instanceName)
		{
			XmlElement section = AppConfig.Section("dataConfiguration");
			XmlElement instance = null;
			if (section != null)
				foreach (XmlNode node in section.SelectNodes("instance"))
					if (((XmlElement)node).GetAttribute("name") == instanceName)
						instance = (XmlElement)node;
			if (instance == null)
				throw new ConfigurationErrorsException("dataConfiguration has no instance named " + instanceName + " in " + AppConfig.FileName);
			return new Database(instance.GetAttribute("connectionString"));
		}
	}
}

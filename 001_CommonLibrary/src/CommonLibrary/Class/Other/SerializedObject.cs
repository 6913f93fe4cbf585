using System;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Soap;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	[Serializable]
	public abstract class SerializedObject
	{
		public string ToSerializedString()
		{
			return ToSerializedString(this);
		}

		public static string ToSerializedString(object obj)
		{
			string s = null;

			using (MemoryStream m = new MemoryStream())
			{
				SoapFormatter f = new SoapFormatter();

				f.Serialize(m, obj);

				m.Flush();
			
				StreamReader reader  = new StreamReader(m);
				m.Position = 0;
				s = reader.ReadToEnd();
			}

			return s;
		}

		public static object DeserializeFrom(string serStr)
		{
			object res = null;

			using (MemoryStream m = new MemoryStream())
			{
				using (StreamWriter writer = new StreamWriter(m))
				{
					SoapFormatter f = new SoapFormatter();
					writer.Write(serStr);
					writer.Flush();
					m.Flush();
					m.Position = 0;
				
					try
					{
						res = f.Deserialize(m);

					}
					catch(Exception x)
					{
						Quest2Logger.Write(x);
						throw;
					}
				}
			}

			return res;
		}
	}
}

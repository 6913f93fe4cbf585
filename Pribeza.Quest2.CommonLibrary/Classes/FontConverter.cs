/*
 * Turns a Font into Base64 text through BinaryFormatter and back. If either direction fails, it
 * returns null instead of throwing.
 */
using System;
using System.IO;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
namespace Pribeza.Quest2.CommonLibrary.Classes
{
	public class FontConverter
	{
		public static string ToBase64String(Font font)
		{
			try
			{
				using (MemoryStream str = new MemoryStream())
				{
					BinaryFormatter b_f = new BinaryFormatter();
					b_f.Serialize(str, font);
					return Convert.ToBase64String(str.ToArray());
				}
			}
			catch
			{
			}
			return null;
		}

		public static Font FromBase64String(string font)
		{
			try
			{
				using (MemoryStream str = new MemoryStream(Convert.FromBase64String(font)))
				{
					BinaryFormatter b_f = new BinaryFormatter();
					// The binder limits deserialization to Font, FontStyle and GraphicsUnit. Any
					// other type raises SerializationException, which the catch turns into null.
					b_f.Binder = new FontBinder();
					return (b_f.Deserialize(str) as Font);
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Allows only the types a serialized font consists of
		/// </summary>
		private sealed class FontBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// The lookup does not throw, so a name that cannot be resolved gives null and is
				// rejected below.
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				if (type == typeof(Font) || type == typeof(FontStyle) || type == typeof(GraphicsUnit))
					return type;
				throw new SerializationException("Unexpected type: " + typeName);
			}
		}
	}
}

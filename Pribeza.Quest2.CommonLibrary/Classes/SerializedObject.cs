/*
 * Converts objects to and from SOAP text using SoapFormatter over in-memory streams. The base
 * class gives any derived object a ToSerializedString method. The static methods work on any
 * serializable graph. Deserialization attaches a DateTime surrogate selector, and serialization
 * does not.
 */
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

		/// <summary>
		/// Serializes the object into a memory stream, rewinds the stream and reads the whole thing
		/// back as a string through a StreamReader.
		/// </summary>
		public static string ToSerializedString(object obj)
		{
			string s = null;

			using (MemoryStream m = new MemoryStream())
			{
				SoapFormatter f = new SoapFormatter();

				f.Serialize(m, obj);

				m.Flush();
			
				StreamReader reader  = new StreamReader(m);
				// The stream must be rewound after Serialize leaves it at the end, or ReadToEnd
				// would return an empty string.
				m.Position = 0;
				s = reader.ReadToEnd();
			}

			return s;
		}

		/// <summary>
		/// Writes the text into a memory stream, rewinds it and deserializes from it. A failure is
		/// logged and then rethrown with its original stack trace.
		/// </summary>
		public static object DeserializeFrom(string serStr)
		{
			object res = null;

			using (MemoryStream m = new MemoryStream())
			{
				using (StreamWriter writer = new StreamWriter(m))
				{
					SoapFormatter f = new SoapFormatter();
					// Routes DateTime values through DateTimeSurrogate while reading.
					f.SurrogateSelector = DateTimeSurrogate.Selector;
					writer.Write(serStr);
					// Flushing pushes the writer's buffered characters into the stream. Without it
					// the formatter would read an empty or truncated stream.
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

	/// <summary>
	/// Mono's SoapFormatter reads a DateTime field as a value, then calls the ISerializable fixup of DateTime
	/// without a SerializationInfo (ArgumentNullException); this surrogate keeps the value already read.
	/// </summary>
	internal class DateTimeSurrogate : System.Runtime.Serialization.ISerializationSurrogate
	{
		/// <summary>
		/// One shared selector, filled once by the static constructor, maps DateTime in all
		/// streaming contexts to a single surrogate instance.
		/// </summary>
		public static readonly System.Runtime.Serialization.SurrogateSelector Selector = new System.Runtime.Serialization.SurrogateSelector();

		static DateTimeSurrogate()
		{
			Selector.AddSurrogate(typeof(DateTime), new System.Runtime.Serialization.StreamingContext(System.Runtime.Serialization.StreamingContextStates.All), new DateTimeSurrogate());
		}

		/// <summary>
		/// The selector is attached only when deserializing, so this method is not reached by these
		/// methods. A call throws.
		/// </summary>
		public void GetObjectData(object obj, System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			throw new NotSupportedException();
		}

		public object SetObjectData(object obj, System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context, System.Runtime.Serialization.ISurrogateSelector selector)
		{
			// A null info returns the value that was already read, unchanged.
			if (info == null)
				return obj;
			// When info is present, rebuilds the DateTime through its non-public constructor that
			// takes SerializationInfo and StreamingContext, invoked by reflection.
			return Activator.CreateInstance(typeof(DateTime), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new object[] { info, context }, null);
		}
	}
}

/*
 * Named database object with no members of its own; its constructor passes an empty name and 64 to
 * the base.
 */
using System;
using System.Xml.Serialization;


using Pribeza.Quest2.CommonLibrary.Interface;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	[Serializable]
	public class DeviceManagerServer : DatabaseObjectWithName
	{
		public DeviceManagerServer():base("", 64)
		{

		}
	}
}

/*
 * Named device type record persisted with a description; XmlParam always reads back as empty and
 * ignores writes, and the record's Id doubles as its DeviceTypeEnum value.
 */
using System;
using System.Xml.Serialization;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Summary description for DeviceType.
	/// </summary>
	[Serializable]
	public class DeviceType: DatabaseObjectWithName
	{
		public DeviceType():base("", 64)
		{
		}

		protected string description="";

		#region DB Properties
		[SetToDB][GetFromDB]
		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description=value;
			}
		}
		[GetFromDB]
		[SetToDB]
		public string XmlParam
		{
			get
			{
				return "";
			}
			set
			{
			}
		}
		#endregion

		public DeviceTypeEnum DeviceTypeEnumMy
		{
			get
			{
				// A plain cast of id, so an Id matching no enum member yields an unnamed enum
				// value instead of failing.
				return (DeviceTypeEnum)this.id;
			}
		}
	}
}

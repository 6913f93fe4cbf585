/*
 * Models a device record linked by id to its device server and device type, with two generic
 * integer slots for subclasses. These slots, like the ids, are persisted to the database and
 * exported to XML. Related servers, types and items are resolved through the model on each read
 * rather than stored.
 */
using System;
namespace Pribeza.Quest2.CommonLibrary.Classes
{
	[Serializable]
	public class Device : DatabaseObjectWithState
	{
		[GetFromDB]
		[SetToDB]
		[SetToXML]
		public int DeviceServerID{get{return deviceServerID;} set{deviceServerID = value;}}
		[SetToDB]
		[SetToXML]
		[GetFromDB]
		public int DeviceTypeID{get{return deviceTypeID;} set{deviceTypeID = value;}}
		[GetFromDB]
		[SetToXML]
		[SetToDB]
		protected int Integer_01{get{return integer_01;} set{integer_01 = value;}}
		[SetToDB]
		[SetToXML]
		[GetFromDB]
		protected int Integer_02{get{return integer_02;} set{integer_02 = value;}}
		[SetToDB]
		[GetFromDB]
		public string Description{get{return description;} set{description = value;}}

		/// <summary>
		/// Ids and integer slots start at -1 until set.
		/// </summary>
		protected string description = "";
		protected int deviceServerID = -1;
		protected int deviceTypeID = -1;
		protected int integer_01 = -1;
		protected int integer_02 = -1;
		public Device() : base("",64)
		{}
		public Device(string name,int maxName) : base(name,maxName)
		{
		}
		public DeviceServer DeviceServerMy{get{return model.GetDatabaseObjectByID(typeof(DeviceServer),deviceServerID) as DeviceServer;}}
		public DeviceType DeviceTypeMy{get{return model.GetDatabaseObjectByID(typeof(DeviceType),deviceTypeID) as DeviceType;}}
		/// <summary>
		/// Scans all items and keeps those whose DeviceID equals this device's ID. With no model it
		/// returns an empty list.
		/// </summary>
		public DatabaseObjectList ItemsMy
		{
			get
			{
				DatabaseObjectList result = new DatabaseObjectList(typeof(Item));
				if(model == null)
					return result;
				DatabaseObjectList dbList = model.GetDatabaseObjectList(typeof(Item));
				foreach (Item item in dbList)
				{
					if(item.DeviceID == this.ID)
						result.Add(item);
				}
				return result;
			}
		}
		#region Implements ICloneable

		/// <summary>
		/// MemberwiseClone makes a shallow copy, so reference fields such as the model are shared
		/// with the original.
		/// </summary>
		public override object Clone()
		{
			return MemberwiseClone();
		}

		#endregion
	}
}

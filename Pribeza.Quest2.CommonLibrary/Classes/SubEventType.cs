/*
 * Named database object for an event sub-type, built on DatabaseObjectWithName with 256 passed to
 * its base. Its description is exposed as a property marked with the SetToDB and GetFromDB
 * attributes.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	[Serializable]
	public class SubEventType : DatabaseObjectWithName
	{
		#region private - members
		string description = "";
		#endregion
		public SubEventType () : base ("", 256)
		{}
		/// <summary>
		/// Only this constructor sets id. The other two leave it at whatever the base assigns.
		/// </summary>
		public SubEventType (int id, string name, string description) : base (name, 256)
		{
			this.id = id;
			this.description = description;
		}
		public SubEventType (string name, string description) : base (name, 256)
		{
			this.description = description;
		}
		#region SetToDB, GetFromDB
		[SetToDB]
		[GetFromDB]
		public string Description
		{
			get {return description;}
			set {description = value;}
		}
		#endregion
	}
}

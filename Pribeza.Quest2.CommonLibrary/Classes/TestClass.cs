/*
 * Sample DatabaseObject with name and description properties marked for database reading and
 * writing, and a ToString that lists its id, name and description after a fixed Russian label.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	[Serializable]
	public class TestClass : DatabaseObject
	{
		#region private - members
		private string name = "";
		private string description = "";
		#endregion
		public TestClass()
		{
		}
		/// <summary>
		/// Writes the base's id field directly. The other constructors leave it at the base
		/// default.
		/// </summary>
		public TestClass (int id, string name, string description)
		{
			this.id = id;
			this.name = name;
			this.description = description;
		}

		public TestClass (string name, string description)
		{
			this.name = name;
			this.description = description;
		}
		#region SetToDB, GetFromDB
		[GetFromDB]
		[SetToDB]
		public string Name
		{
			get {return name;}
			set {name = value;}
		}

		[GetFromDB]
		[SetToDB]
		public string Description
		{
			get {return description;}
			set {description = value;}
		}
		#endregion
		
		public override string ToString()
		{
			// Reads Id through the base property, and name and description through the properties
			// declared here.
			return "Тестовый элемент: ID="+Id+"; Name="+Name+"; Description="+Description;
		}
	}
}

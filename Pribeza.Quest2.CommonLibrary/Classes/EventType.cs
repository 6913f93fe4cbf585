/*
 * Event-type record kept in the database, with an empty default name and a Description property
 * marked for both reading from and writing to the database.
 */
using System;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;
using System.ComponentModel;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// типы сообщений в журнал событий
	/// </summary>
    [Serializable]
	public class EventType: DatabaseObjectWithName
	{
 		public EventType():base("", 256)
		{
		}

		private string description="";
        [SetToDB, GetFromDB]
		public string Description{
			get{
				return description;
			}
			set{
				this.description=value;
			}
		}
	}
}

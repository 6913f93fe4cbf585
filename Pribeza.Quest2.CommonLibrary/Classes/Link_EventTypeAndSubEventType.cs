using System;
using Pribeza.Quest2.CommonLibrary;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// связь между типом события и его подтипом
	/// </summary>
    [Serializable]
	public class Link_EventTypeAndSubEventType:DatabaseObject
	{
		protected int eventTypeId;
		protected int subEventTypeId;
		public Link_EventTypeAndSubEventType()
		{
		}

		public Link_EventTypeAndSubEventType(int id)
		{
			Id = id;
		}

        [SetToDB, GetFromDB]
		public int EventTypeId{
			get{
				return eventTypeId;
			}
			set{
				eventTypeId=value;
			}
		}
        [GetFromDB, SetToDB]
		public int SubEventTypeId{
			get{
				return subEventTypeId;
			}
			set{
				subEventTypeId=value;
			}
		}

		/// <summary>
		/// вид события: тип и подтип
		/// </summary>
		public override string ToString()
		{
			return Utils.AddWithSeparator(getVisibleNameForDialogsByType(typeof(EventType), eventTypeId, en_VisibleType.ForList),
				getVisibleNameForDialogsByType(typeof(SubEventType), subEventTypeId, en_VisibleType.ForList), " / ");
		}
	}
}

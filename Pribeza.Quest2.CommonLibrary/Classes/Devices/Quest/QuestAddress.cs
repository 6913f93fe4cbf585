/*
 * Locates a controller or door by port number, baud rate, position in the line and door number,
 * each -1 when unset. Three equality tests differ in how many of these fields must match. Clone
 * copies all four fields into a new instance.
 */
using System;
namespace Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest
{
	/// <summary>
	/// адрес контроллера в сети
	/// </summary>
	[Serializable()]
	public class QuestAddress:System.ICloneable
	{
		// PortNumber - номер порта
		//   -1 to identify Debug Server
		// Number     - номер в линии
		//   -1 to identify Port
		// BaudRate - скорость
		// DoorNumber - номер двери (для Twin)
		public int portNumber = -1;
		public int number = -1;
		public int baudRate = -1;
		public int doorNumber = -1;

		public Event.en_EntityType EntityType
		{
			get
			{
				// Only the port decides: -1 means the device server, and any other value means an
				// item.
				if (portNumber == -1) return Event.en_EntityType.DeviceServer;
				else return Event.en_EntityType.Item;
			}
		}

		public bool EqualsWithoutDoorNumberBR(object obj)
		{
			QuestAddress item = obj as QuestAddress;
			if (item == null) return false;
			// Matches on port and line number only, so all doors and rates of one controller count
			// as the same address.
			return item.number == this.number && item.portNumber == this.portNumber;
		}

		public override bool Equals(object obj)
		{
			QuestAddress item = obj as QuestAddress;
			if (item == null) return false;
			return item.baudRate == this.baudRate && item.doorNumber == this.doorNumber && item.number == this.number && item.portNumber == this.portNumber;
		}
		public bool EqualsWithoutBR(object obj)
		{
			QuestAddress item = obj as QuestAddress;
			if (item == null) return false;
			return item.doorNumber == this.doorNumber && item.number == this.number && item.portNumber == this.portNumber;
		}

		/// <summary>
		/// XOR of the same four fields that Equals compares, so equal addresses hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return portNumber ^ number ^ baudRate ^ doorNumber;
		}

		public override string ToString()
		{
			string s_out = "";
			
			// Port 3, rate 19200, number 5 and no door give "3.19200.5.-1". Note that the rate
			// comes before the line number.
			s_out += string.Format("{0}.{1}.{2}", portNumber, baudRate, number);
			s_out += string.Format(".{0}", doorNumber);
			return s_out;
		}

		#region ICloneable ÏÂÏ·Â˚

		public object Clone()
		{
			QuestAddress new_item = new QuestAddress();
			new_item.portNumber = portNumber;
			new_item.baudRate = baudRate;
			new_item.number = number;
			new_item.doorNumber = doorNumber;
			return new_item;
		}
		
		#endregion
	}
}

/*
 * Describes one COM port by its number and the rate used to reach controllers over it. The rate
 * has localized text, and the same text can be assigned back to set the rate.
 */
using System;
namespace Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest
{
	/// <summary>
	/// ÒÔËÒÓÍ ÍÂÔÓ‚ ÔÓÚÓÍÓ‚
	/// </summary>
	[Serializable()]
	public class PortInfo
	{
		/// <summary>
		/// Access Rate for Port
		/// </summary>
		public enum AccessRate
		{
			[CommonLibraryEnumDescription("EMPTY", typeof(Pribeza.Quest2.CommonLibrary.Resources.CommonLibraryRes))]
			NotAvailable = 0,
			[CommonLibraryEnumDescription("QUEST_RATE_AUTO", typeof(Pribeza.Quest2.CommonLibrary.Resources.CommonLibraryRes))]
			RateAuto = 1,
			[CommonLibraryEnumDescription("QUEST_RATE_19200", typeof(Pribeza.Quest2.CommonLibrary.Resources.CommonLibraryRes))]
			Rate19200 = 2,
			[CommonLibraryEnumDescription("QUEST_RATE_57600", typeof(Pribeza.Quest2.CommonLibrary.Resources.CommonLibraryRes))]
			Rate57600 = 3
		};

		public int portNumber = -1;
		public AccessRate accessRate = AccessRate.NotAvailable;

		public int PortNumber
		{
			get { return portNumber; }
		}
		public string PortNumberName
		{
			// Port 3 gives "COM3"; the default -1 gives "COM-1".
			get { return "COM" + portNumber.ToString(); }
		}

		public AccessRate MyAccessRate
		{
			get { return accessRate; }
			set { accessRate = value; }
		}
		/// <summary>
		/// Access Rate name
		/// </summary>
		public string AccessRateName
		{
			get { return Utils.GetResourceByEnum(this.accessRate); }
			set
			{
				// The first rate whose localized text equals the value wins. Text that matches no
				// rate leaves accessRate unchanged.
				foreach (AccessRate type in Enum.GetValues(typeof(AccessRate)))
				{
					if (value == Utils.GetResourceByEnum(type))
					{
						this.accessRate = type;
						break;
					}
				}
			}
		}

		public override string ToString()
		{
			// The port name and the rate text are placed into a localized format string.
			return CommonLibraryContext.resResource.PortInfo_ToString(this.PortNumberName, this.AccessRateName);
		}
	}
}

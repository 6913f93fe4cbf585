using System;

namespace Pribeza.Quest2.DeviceServer
{
	/// <summary>
	/// Polling thread serving one Quest controller board: doors and time formats of the controller.
	/// </summary>
	public partial class QuestBoard
	{
		/// <summary>
		/// Door of a controller board
		/// </summary>
		public class Door
		{
			public enum AlarmOpenState
			{
				Opened,							// alarm open: doors held open (RAM 0x12 = 0xDD)
				Closed
			}

			public enum DoorNumber
			{
				Main			= 1,			// door 1, key bank 0
				Auxiliary		= 2				// door 2, key bank 1
			}
		}

		/// <summary>
		/// Convert controller clock (BCD second, minute, hour, weekday, day, month, year-2000) into local time
		/// </summary>
		/// <param name="time">decoded time, DateTime.MinValue if the clock is not valid</param>
		/// <param name="bTime">7-byte clock</param>
		/// <returns>true if the clock holds a valid time</returns>
		public static bool DecodeClockTime(out DateTime time, byte[] bTime)
		{
			time = DateTime.MinValue;
			if(bTime == null || bTime.Length < 7)return false;
			try
			{
				time = new DateTime(2000 + BCDtoByte(bTime[6]), BCDtoByte(bTime[5]), BCDtoByte(bTime[4]), 
									BCDtoByte(bTime[2]), BCDtoByte(bTime[1]), BCDtoByte(bTime[0]));
			}
			catch(ArgumentOutOfRangeException)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Convert event time (BCD second, minute, hour, day, month) into local time;
		/// the year is the latest one that does not put the event into the future
		/// </summary>
		/// <param name="time">decoded time, now if the record is not valid</param>
		/// <param name="bTime">5-byte event time</param>
		/// <returns>true if the record holds a valid time</returns>
		public static bool DecodeEventTime(out DateTime time, byte[] bTime)
		{
			DateTime now	= DateTime.Now;
			time			= now;
			if(bTime == null || bTime.Length < 5)return false;
			for(int year = now.Year; year >= now.Year - 1; year--)
			{
				try
				{
					DateTime t	= new DateTime(year, BCDtoByte(bTime[4]), BCDtoByte(bTime[3]), 
											   BCDtoByte(bTime[2]), BCDtoByte(bTime[1]), BCDtoByte(bTime[0]));
					if(t <= now.AddDays(1))
					{
						time	= t;
						return true;
					}
				}
				catch(ArgumentOutOfRangeException)
				{
				}
			}
			return false;
		}
	}
}

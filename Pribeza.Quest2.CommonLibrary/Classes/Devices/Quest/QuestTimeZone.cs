/*
 * Holds a weekly time window as a day-of-week bitmask plus start and end hour and minute, and can
 * be filled from a TimeZoneQuest. It is packed to or read from an eight-byte device record. Times
 * are kept in binary in the fields but written to the buffer as packed BCD, one byte per field.
 */
using System;
using System.Windows.Forms;

namespace Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest
{
	/// <summary>
	/// Summary description for QuestTimeZone.
	/// </summary>
	[Serializable]
	public class QuestTimeZone
	{
		public byte weekDayMask = 0;
		public byte hourStart = 00, hourEnd = 00;
		public byte minuteStart = 00, minuteEnd = 00;

		/// <summary>
		/// Size in bytes of one packed record; both buffer methods return it so callers can advance
		/// their offset.
		/// </summary>
		private static readonly int CodeLength = 8;

		[Flags]
		public enum WeekDayMask : byte
		{
			None		= 0x00,
			Monday	= 0x01,
			Tuesday	= 0x02,
			Wednesday = 0x04,
			Thursday	= 0x08,
			Friday	= 0x10,
			Saturday = 0x20,
			Sunday	= 0x40
		}
	
		public QuestTimeZone(){}
		public QuestTimeZone(TimeZoneQuest tz)
		{
			// A null source leaves every field at zero, as the parameterless constructor does.
			if(tz == null)
				return;
			hourEnd = (byte)tz.DateTimeEnd.Hour;
			minuteEnd = (byte)tz.DateTimeEnd.Minute;
			hourStart = (byte)tz.DateTimeBegin.Hour;
			minuteStart = (byte)tz.DateTimeBegin.Minute;

			// Each selected day ORs in its own bit; for example, Monday and Friday give 0x11.
			weekDayMask |= (byte)(tz.Monday ? WeekDayMask.Monday : WeekDayMask.None);
			weekDayMask |= (byte)(tz.Tuesday ? WeekDayMask.Tuesday : WeekDayMask.None);
			weekDayMask |= (byte)(tz.Wednesday ? WeekDayMask.Wednesday : WeekDayMask.None);
			weekDayMask |= (byte)(tz.Thursday ? WeekDayMask.Thursday : WeekDayMask.None);
			weekDayMask |= (byte)(tz.Friday ? WeekDayMask.Friday : WeekDayMask.None);
			weekDayMask |= (byte)(tz.Saturday ? WeekDayMask.Saturday : WeekDayMask.None);
			weekDayMask |= (byte)(tz.Sunday ? WeekDayMask.Sunday : WeekDayMask.None);
		}

		public virtual int PutToBuffer(ref byte[] buffer, int offset)
		{
			buffer[offset++] = (byte)weekDayMask;
			// BCD packing puts the tens in the high nibble and the units in the low nibble, so 17
			// becomes 0x17; each value must lie in 0 to 99.
			buffer[offset++] = (byte)((hourStart /10 << 4) + hourStart % 10);
			buffer[offset++] = (byte)((minuteStart /10 << 4) + minuteStart % 10);
			buffer[offset++] = (byte)((hourEnd /10 << 4) + hourEnd % 10);
			buffer[offset++] = (byte)((minuteEnd /10 << 4) + minuteEnd % 10);
			// The last three bytes are padding, written as zero.
			buffer[offset++] = (byte)0;
			buffer[offset++] = (byte)0;
			buffer[offset++] = (byte)0;
			
			return CodeLength;
		}

		public virtual int GetFromBuffer(byte[] buffer, int offset)
		{
			// Decoding reverses the BCD packing, so 0x23 becomes 2*10+3 = 23; the three padding
			// bytes are skipped but still counted in the returned length.
			weekDayMask = buffer[offset++];
			hourStart = (byte)((buffer[offset] >> 4) * 10 + (buffer[offset] & 0x0F));offset++;
			minuteStart= (byte)((buffer[offset] >> 4) * 10 + (buffer[offset] & 0x0F));offset++;
			hourEnd = (byte)((buffer[offset] >> 4) * 10 + (buffer[offset] & 0x0F));offset++;
			minuteEnd = (byte)((buffer[offset] >> 4) * 10 + (buffer[offset] & 0x0F));offset++;
			return CodeLength;
		}


		public override bool Equals(System.Object obj)
		{
			if (obj == null || GetType() != obj.GetType()) 
				return false;
			else
			{
				QuestTimeZone zone = (QuestTimeZone) obj;
				return 
					hourEnd == zone.hourEnd &&
					minuteEnd == zone.minuteEnd &&
					hourStart == zone.hourStart&&
					minuteStart == zone.minuteStart&&
					weekDayMask == zone.weekDayMask;
			}
		}

		public override int GetHashCode()
		{
			// Uses only the four time fields; objects that are equal under Equals share these
			// fields, so their hashes match.
			return (int)(hourEnd ^ minuteEnd ^ hourStart ^ minuteStart);
		}
	}
}

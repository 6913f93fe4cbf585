/*
 * Extends the key with an access mask of time-zone flags and an optional validity period. Its
 * buffer record is the key bytes, then one extra byte, then the mask, which makes eight bytes for
 * a six-byte key.
 */
using System;
namespace Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest
{
	[Serializable()]
	public class QuestKeyWithMask:QuestKey
	{
		[Serializable()]
		public class AdditionalAccessParam
		{
			public DateTime from;
			public DateTime till;
		}

		[Flags()]
		public enum TimeZoneMask:byte
		{
			None			= 0x00,
			AllTime			= 0x80,
			TimeZone_0		= 0x01,
			TimeZone_1		= 0x02,
			TimeZone_2		= 0x04,
			TimeZone_3		= 0x08,
			TimeZone_4		= 0x10,
			TimeZone_5		= 0x20,
			TimeZone_6		= 0x40,
		}
		public QuestKeyWithMask.AdditionalAccessParam additionalAccessParam = null;
		public byte accessMask = 0;

		public override int PutToBuffer(ref byte[] buffer, int offset)
		{
			base.PutToBuffer(ref buffer, offset);
			// This version writes 0 into the byte after the key, and QuestKeyWithMaskAPB
			// overwrites that byte with its flag.
			buffer[offset+this.keyData.Length] = 0;
			buffer[offset+this.keyData.Length + 1] = accessMask;
			return this.keyData.Length + 2;
		}

		public int PutToBuffer(ref byte[] buffer, int offset, DateTime currentTime)
		{
			// Calls the most derived PutToBuffer, so an APB key also gets its flag written. When
			// currentTime falls outside the from-till window, with till excluded, the mask byte is
			// cleared to 0.
			int retIndex = this.PutToBuffer(ref buffer, offset);
			if (this.additionalAccessParam != null)
			{
				if (!( additionalAccessParam.from <= currentTime && currentTime < additionalAccessParam.till))
				{
					buffer[offset+this.keyData.Length+1] = 0;
				}
			}
			return retIndex;
		}

		public override int GetFromBuffer(byte[] buffer, int offset)
		{
			base.GetFromBuffer(buffer, offset);
			// Skips the byte right after the key, since only the subclass reads it.
			accessMask = buffer[offset+this.keyData.Length + 1];
			return this.keyData.Length + 2;
		}
		public override bool Equals(object obj)
		{
			QuestKeyWithMask key = obj as QuestKeyWithMask;
			if (key == null) return base.Equals (obj);
			return base.Equals(obj) && this.accessMask == key.accessMask;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode() + this.accessMask;
		}
	}
}

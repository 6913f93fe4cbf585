/*
 * Holds a key's type and six raw bytes and converts between those bytes and a text code whose
 * format depends on the type. PutToBuffer and GetFromBuffer copy the bytes into or out of a buffer
 * at an offset, and subclasses extend that layout. Equality and hashing go by type and bytes.
 */
using System;
namespace Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest
{
	/// <summary>
	/// Ó·˙Â‰ËÌÂÌÌ˚Â ‰‡ÌÌ˚Â Ó Í‰ ÍÎ˛˜Â
	/// </summary>
	[Serializable()]
	public partial class QuestKey
	{
		
		public KeyType.en_Type  keyType;
		public byte[]			keyData;

		public QuestKey()
		{
			keyType = KeyType.en_Type.NotAssigned;
			// Starts with six bytes, and the text conversions read exactly six.
			keyData = new byte[]{0x55,0x55,0x55,0x55,0x55,0x55};
		}

		public override string ToString()
		{
			return GetAscii();
		}

		public virtual int PutToBuffer(ref byte[] buffer, int offset)
		{
			Array.Copy(keyData, 0, buffer, offset, keyData.Length);
			return keyData.Length;
		}
		public virtual int GetFromBuffer(byte[] buffer, int offset)
		{
			Array.Copy(buffer, offset, keyData, 0, keyData.Length);
			return keyData.Length;
		}

		public bool IsEqualASCII(string code)
		{
			// Parses the text as a key of this same type and then compares all six bytes. Text
			// that cannot be parsed gives false.
			QuestKey key_comp = new QuestKey();
			key_comp.keyType = this.keyType;
			if (!key_comp.SetAscii(code)) return false;
			for (int i = 0; i < 6; i++)
				if (key_comp.keyData[i] != this.keyData[i])
					return false;
			return true;
		}

		public string GetAscii()
		{
			switch (keyType)
			{
				case KeyType.en_Type.Wiengand_26:
				{
					// Byte 3 is printed before the slash and bytes 4-5 after it as a big-endian
					// number, so bytes 12, 0x01, 0x02 give "12/258".
					ushort data = (ushort)((keyData[4] << 8) + keyData[5]);
					return keyData[3].ToString()+"/"+data.ToString();
				}
				case KeyType.en_Type.TouchMemory:
				{
					string s_out = "";
					// Walks the bytes from last to first, taking each low nibble before its high
					// nibble and mapping it through the table. Leading zeros are then trimmed, and
					// an empty result becomes "0".
					for (int i = 5; i >= 0; i--)
					{
						s_out += _dallasCodeToCharTable[keyData[i] & 0x0F];
						s_out += _dallasCodeToCharTable[(keyData[i] & 0xF0) >> 4];
					}
					s_out = s_out.TrimStart('0');
					if (s_out == "") s_out = "0";
					return s_out;
				}
				case KeyType.en_Type.Magnetic:
				{
					string s_out = "";
					// Upper-case hex of bytes 0 to 5 in order, so 00 00 00 00 1A 2B gives "1A2B"
					// once the leading zeros are trimmed.
					for (int i = 0; i < 6; i++)
					{
						s_out += string.Format("{0:X2}", keyData[i]);
					}
					s_out = s_out.TrimStart('0');
					if (s_out == "") s_out = "0";
					return s_out;
				}
				default:
					string message = "Unsupported key type";
					return message;
			}
		}

		public bool SetAscii(string code)
		{
			if (code == null) return false;
			code = code.Trim().ToUpper();
			try
			{
				switch (keyType)
				{
					case KeyType.en_Type.Wiengand_26:
					{
						string[] parts = code.Split('/');
						if (parts.Length != 2) return false;
						byte fac = byte.Parse(parts[0]);
						ushort data = ushort.Parse(parts[1]);
						// Reverses GetAscii, so "12/258" stores 0, 0, 0, 12, 1, 2. A facility
						// above 255 or a number above 65535 overflows, and the method returns
						// false.
						keyData = new byte[] {0, 0, 0, fac, (byte)(data >> 8), (byte)(data & 0xFF)};
						return true;
					}
					case KeyType.en_Type.TouchMemory:
					case KeyType.en_Type.Magnetic:
					{
						if (code.Length == 0 || code.Length > 12) return false;
						// Padding on the left to twelve digits restores the zeros that GetAscii
						// trims, so "1A2B" becomes "000000001A2B" before the pairs are read.
						code = code.PadLeft(12, '0');
						byte[] data = new byte[6];
						for (int i = 0; i < 6; i++)
						{
							if (keyType == KeyType.en_Type.Magnetic)
								data[i] = Convert.ToByte(code.Substring(2 * i, 2), 16);
							else
								data[i] = (byte)(_dallasCharToCodeTable[Convert.ToByte(code.Substring(2 * (5 - i), 1), 16)]
									| (_dallasCharToCodeTable[Convert.ToByte(code.Substring(2 * (5 - i) + 1, 1), 16)] << 4));
						}
						keyData = data;
						return true;
					}
					default:
						return false;
				}
			}
			catch (FormatException)
			{
				return false;
			}
			catch (OverflowException)
			{
				return false;
			}
		}

		public override bool Equals(object obj)
		{
			QuestKey key = obj as QuestKey;
			// Anything that is not a QuestKey falls back to reference equality.
			if (key == null) return base.Equals (obj);
			if (this.keyType != key.keyType) return false;
			for (int i = 0; i < this.keyData.Length; i++)
				if (this.keyData[i] != key.keyData[i]) return false;
			return true;
		}
		public override int GetHashCode()
		{
			// The sum of the bytes ignores their order and the key type, but it stays consistent
			// with Equals.
			int result = 0;
			for (int i = 0; i < this.keyData.Length; i++)
				result += this.keyData[i];
			return result;
		}

		private static readonly char[] _dallasCodeToCharTable =
			new char[] {   '0', '8', '4', 'C', '2', 'A', '6', 'E',
							'1', '9', '5', 'D', '3', 'B', '7', 'F' };
		private static readonly byte[] _dallasCharToCodeTable =
			new byte[] {   0,8,4,12,2,10,6,14,1,9,5,13,3,11,7,15 };
	}
}

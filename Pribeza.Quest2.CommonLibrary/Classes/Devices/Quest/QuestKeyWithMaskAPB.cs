/*
 * Stores the APB flag in the spare byte between the key and the mask, so the record size does not
 * change.
 */
using System;
namespace Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest
{
	/// <summary>
	/// Описание кода ключа включая АРВ-флаг и маску доступа
	/// </summary>
	[Serializable()]
	public class QuestKeyWithMaskAPB : QuestKeyWithMask
	{
		public enum StateAPB { Unknown = -1, Set = 1, Reset = 0 };

		/// <summary>
		/// Состояние APB-флага
		/// </summary>
		public StateAPB stateAPB = StateAPB.Unknown;

		public override int PutToBuffer(ref byte[] buffer, int offset)
		{
			int ret = base.PutToBuffer(ref buffer, offset);
			// Only Set writes 1, so Unknown and Reset both write 0 and both read back as Reset.
			buffer[offset+this.keyData.Length]     = (byte)(this.stateAPB == StateAPB.Set ? 1 : 0);
			return ret;
		}
		public override int GetFromBuffer(byte[] buffer, int offset)
		{
			int ret = base.GetFromBuffer(buffer, offset);
			this.stateAPB = (StateAPB)(((buffer[offset+this.keyData.Length] & 1) == 1) ? 1 : 0);
			return ret;
		}
	}
}

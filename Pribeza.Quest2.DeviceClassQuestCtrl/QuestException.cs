/*
 * An application exception that carries a numeric error code, which starts at zero (Result.None)
 * and can be set freely.
 */
using System;

namespace Pribeza.Quest2.DeviceClassQuestCtrl
{
	public partial class QuestException : ApplicationException
	{
		private int errorCode;

		public QuestException()
		{
			errorCode = (int)(QuestCtrl.Result.None);
		}

		public int ErrorCode
		{
			get { return errorCode; }
			set { errorCode = value; }
		}
	}

}

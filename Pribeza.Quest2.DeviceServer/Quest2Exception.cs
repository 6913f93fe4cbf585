using System;

namespace Pribeza.Quest2.CommonLibrary
{
	/// <summary>
	/// Quest 2 error beyond the line driver's codes (QuestException.ErrorCodes)
	/// </summary>
	public class Quest2Exception : ApplicationException
	{
		public enum ErrorCodes
		{
			ConfigurationError	= 0x10000		// controller differs from its configuration
		}
	}
}

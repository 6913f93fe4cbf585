/*
 * Stored-procedure result codes from 0 to 16. OperationResult's exception constructor parses the
 * first line of an exception message against these member names. Unknown is an alias of
 * UnknownStoredProcResult, both equal to 0.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary
{
	/// <summary>
	/// Коды результатов хранимых процедур.
	/// </summary>
	public enum StoredProcResult
	{
		UnknownStoredProcResult = 0,
		Unknown = UnknownStoredProcResult,
		NotYetSupported = 1,
		Obsolete = 2,
		AddError_NoLinkedEntity = 3,
		RemoveError_NotExist = 4,
		RemoveError_LinkedEntity = 5,
		SetError_NotExist = 6,
		SetError_IncorrectData = 7,
		SetError_NoLinkedEntity = 8,
		AddController_QuestError_ControllerExist = 9,
		AddDeviceError_DeviceExist = 10,
		GetError_NotExist = 11,
		AddPassageWindowLimitError = 12,
		PassageWindowItemNotExistsError = 13,
		CheckDBVersion_INCORRECT = 14,
		AddOperator_QuestError_LoginExist = 15,
		NoRights = 16
	}
}

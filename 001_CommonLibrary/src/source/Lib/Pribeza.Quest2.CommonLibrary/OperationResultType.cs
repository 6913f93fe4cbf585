namespace Pribeza.Quest2.CommonLibrary
{
	/// <summary>
	/// Типы результатов выполнения операций.
	/// </summary>
	public enum OperationResultType
	{
		OK = 0,
		EmptyDataReader = 1,
		EmptyXMLData = 2,
		NoReturnOutputProp = 3,
		SBLIsntFound = 4,
		DBIsntFound = 5,
		DBError = 6,
		DSNotFoud = 7,
		DSDisconnect = 8,
		DSNotInitialized = 9,
		XLS_ExcelInitError = 10,
		XLS_COMInitError = 11,
		EntityNotFound = 12,
		WTR_ReportDoesntIncludeUser = 13,
		NoPresentInCOnfiuration = 14,
		IncorrectComponentVersion = 15,
		SBLNotInitialized = 16,
		WSCountExhausted = 17,
		LicenceCountExhausted = 18,
		InternalError = 19,
		DBDataIncorrectByLicence = 20,
		CommunicateWithDeviceIsLimitedByTrial = 21,
		HaspDoesntPresent = 22,
		HaspOrLicenceHasBeenChanged = 23,
		TryToStartSecondInstans = 24,
		HaspKeyDoesntCorrect = 25,
		HaspKeyVersionDoesntCorrect = 26,
		DBErrorPartitial = 27,
		OperationIsLimitedByLicense = 28,
		IShouldntTreatThatEvent = 29,
		CommunicateWithDeviceConfigIsntCorrectByLicence = 30
	}
}

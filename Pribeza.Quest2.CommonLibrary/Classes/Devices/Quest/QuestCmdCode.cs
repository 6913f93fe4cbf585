namespace Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest
{
	public enum QuestCmdCode
	{
		NotAssigned=0,
		Test,
		Ping,
		SetConfiguration,
		SetDoorsParam,
		SetTables,
		LoadTables,
		OpenDoor,
		BlockDoor,
		UnblockDoor,
		AlarmOpenDoor,
		CancelAlarmOpenDoor,
		GetState,
		Stop,
		Start,
		ReadTables,
		Restart,
		GetPorts,
		GetControllers,
		AntiPassBackOn,
		AntiPassBackOff,
		SetAPBFlag,
		ResetAPBFlag,
		SetAPBFlagAll,
		ResetAPBFlagAll,
		CancelLongTermOperation,
		Identify,				// device server
		GiveControllersData,	// device server, logic server's device manager
		// commands of the logic server's device manager that the device server does not know
		DeleteAllData,
		SetGroupTZ,
		SetCardMode,
		SetOpenRequestMode,
		SetClosingMode,
		NormalOpenMode,
		RestoreControllersFromBackUp
	}
}

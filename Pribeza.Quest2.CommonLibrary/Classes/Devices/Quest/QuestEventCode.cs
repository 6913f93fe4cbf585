/*
 * Numbers the kinds of Quest event; unlike QuestCmdCode, Test rather than NotAssigned takes the
 * value zero.
 */
namespace Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest
{
	public enum QuestEventCode
	{
		Test=0,
		NotAssigned,
		Ping,
		Connect,
		Disconnect,
		CommandStart,
		CommandDone,
		AccessGranted,
		AccessDenied,
		DoorOpened,
		CloseTimeout,
		Broken,
		SensorAlarm,
		GetConfiguration,
		ControllerInfo,
		ConfigError,
		PortsData,
		ControllersData,
		StateData,
		LockClosed				// device server
	}
}

namespace Pribeza.Quest2.CommonLibrary.Interface
{
	/// <summary>
	/// Сервер логики для сервера устройств: приём событий
	/// </summary>
	public interface ILogicServerForDeviceServer : ILogicServerForSendEvent
	{
	}
}

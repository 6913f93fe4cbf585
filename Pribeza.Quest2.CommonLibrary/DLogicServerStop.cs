namespace Pribeza.Quest2.CommonLibrary
{
	/// <summary>
	/// Событие остановки логического сервера
	/// </summary>
	public delegate void DLogicServerStop(OperationResultType reason);
}

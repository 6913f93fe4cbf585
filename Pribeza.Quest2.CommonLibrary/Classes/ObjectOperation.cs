namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Тип операции над объектом
	/// </summary>
	public enum ObjectOperation
	{
		Add,
		Remove,
		Change,
        None,
        Refresh,
        oAdd = Add,
        oDelete = Remove,
        oEdit = Change,
        Update = Change
	}
}

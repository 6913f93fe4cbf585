namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Occures after operation have finished
	/// </summary>
	public delegate bool DEventRequest();
}

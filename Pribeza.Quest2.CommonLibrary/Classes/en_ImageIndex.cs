/*
 * Image indexes: NoImage is -1, and the other members take 0 through 4.
 */
namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Индексы изображений
	/// </summary>
	public enum en_ImageIndex
	{
		NoImage = -1,
		BussinessLogicServerImage = 0,
		DeviceServerImage = 1,
		BranchImage = 2,
		ControllerImage = 3,
		AccessPointImage = 4
	}
}

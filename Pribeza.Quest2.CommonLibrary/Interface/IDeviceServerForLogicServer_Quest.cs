/*
 * Single-method contract for handing over a QuestCommand and getting an OperationResult back.
 */
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;

namespace Pribeza.Quest2.CommonLibrary.Interface
{

	public interface IDeviceServerForLogicServer_Quest
	{
		OperationResult SendCommand( QuestCommand cmd);
	}

}

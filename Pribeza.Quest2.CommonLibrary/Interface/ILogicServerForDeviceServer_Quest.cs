/*
 * Single-method contract that accepts a QuestEvent, fully qualified here, and answers with an
 * OperationResult.
 */
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;

namespace Pribeza.Quest2.CommonLibrary.Interface
{

	public interface ILogicServerForDeviceServer_Quest
	{
		OperationResult SendEvent( Classes.Devices.Quest.QuestEvent ev_q );
	}

}

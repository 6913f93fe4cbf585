/*
 * Single-method contract accepting a Quest_BaseEvent and returning an OperationResult.
 */
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.CommonLibrary.Interface
{
	public interface IQuestDeviceManagerForQuestDeviceServer
	{
		OperationResult SendEvent( Quest_BaseEvent ev );
	}
}

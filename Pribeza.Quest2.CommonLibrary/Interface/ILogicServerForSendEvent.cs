/*
 * Single-method contract that takes a general Event and returns an OperationResult.
 */
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.CommonLibrary.Interface
{
	public interface ILogicServerForSendEvent
	{
		OperationResult SendEvent( CommonLibrary.Classes.Event eventObj); 
	}
}

/*
 * Pairs sending an Order through SendCommand with sending an Event, each returning an
 * OperationResult.
 */
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;

namespace Pribeza.Quest2.CommonLibrary.Interface
{
	public interface ISend
	{
		OperationResult SendCommand( Order order );
		OperationResult SendEvent( CommonLibrary.Classes.Event ev );
	}
}

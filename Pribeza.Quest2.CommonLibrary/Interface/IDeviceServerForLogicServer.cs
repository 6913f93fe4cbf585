/*
 * Single-method contract that sends a TestCommand and answers with a bool, not an OperationResult.
 */
namespace Pribeza.Quest2.CommonLibrary.Interface
{
	public interface IDeviceServerForLogicServer
	{
		bool SendCommand( TestCommand testCommand );
	}
}

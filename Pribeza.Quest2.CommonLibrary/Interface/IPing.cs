/*
 * Single-method contract taking a host string and returning an OperationResult.
 */
namespace Pribeza.Quest2.CommonLibrary.Interface
{
	public interface IPing
	{
		OperationResult Ping( string host );
	}
}

/*
 * Contract to fetch authorization details, filled through a ref argument, and to log an operator
 * off.
 */
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.CommonLibrary.Interface
{
	public interface IAuthorization
	{
		OperationResult GetAuthorizationInfo(ref AuthorizationInfo info);

		OperationResult Logoff_Operator(LogoffOperatorInfo info);

	}
}

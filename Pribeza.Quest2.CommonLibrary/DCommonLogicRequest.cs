namespace Pribeza.Quest2.CommonLibrary
{
	/// <summary>
	/// Summary description for DCommonLogicRequest.
	/// </summary>
	public delegate OperationResult DCommonLogicRequest();
}

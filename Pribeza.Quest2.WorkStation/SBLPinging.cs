/*
 * Runs a background thread that pings through an IPing on every timeout. When the result is
 * SBLIsntFound it closes the workstation through WSContext.CloseWS. Queued commands are accepted
 * and ignored.
 */
namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Summary description for SBLPinging.
	/// </summary>
	public class SBLPinging : Pribeza.Quest2.CommonLibrary.Classes.SimpleThreadWithQueue
	{
		private Pribeza.Quest2.CommonLibrary.Interface.IPing iping = null;

		public SBLPinging(Pribeza.Quest2.CommonLibrary.Interface.IPing iping, int period, string threadName) : base(threadName)
		{
			this.iping		 = iping;
			this.TimeoutPeriod = period;
		}

		protected override void TreatTimeout()
		{
			// Any other result type, including other failures, is ignored.
			Pribeza.Quest2.CommonLibrary.OperationResult oResult = this.iping.Ping("");
			if ( oResult.ResultType == Pribeza.Quest2.CommonLibrary.OperationResultType.SBLIsntFound  )
				WSContext.CloseWS(oResult);
		}

		protected override bool TreatCommand(object cmd)
		{
			return true;
		}
	}
}

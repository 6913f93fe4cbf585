/*
 * Wraps remoting proxies of the logic server so that device server code can send events through
 * them without handling exceptions, since any failure in the call comes back as an OperationResult
 * built from the exception. The general wrapper also logs the failure. The Quest wrapper stamps
 * the event with the device server signature before forwarding it and does not log.
 */
using System;
using Pribeza.Quest2.CommonLibrary.Interface;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;
using Pribeza.Quest2.CommonLibrary.Classes.Devices;
using System.Runtime.Remoting;

namespace Pribeza.Quest2.DeviceServer
{
	public class WrapperLSforDS : ILogicServerForDeviceServer, ILogicServerForSendEvent
	{
		private ILogicServerForDeviceServer RemotingLSforDS = null;

		public WrapperLSforDS(ILogicServerForDeviceServer remotingLSforDS)
		{
			RemotingLSforDS = remotingLSforDS;
		}

		#region Реализация интерфейса ILogicServerForSendEvent

		public OperationResult SendEvent(Event eventObj)
		{
			OperationResult operationResult = null;

			try
			{
				// If the stored proxy does not implement ILogicServerForSendEvent, the as cast
				// yields null and the resulting exception becomes an error result.
				operationResult = (RemotingLSforDS as ILogicServerForSendEvent).SendEvent(eventObj);
			}
			catch (Exception ex)
			{
				operationResult = new OperationResult(ex);
				Quest2Logger.Write(ex);
			}

			return operationResult;
		}

		#endregion
	}

	public class WrapperLSforDS_Quest : ILogicServerForDeviceServer_Quest
	{
		private ILogicServerForDeviceServer_Quest RemotingLSforDS_Quest = null;

		public WrapperLSforDS_Quest(ILogicServerForDeviceServer_Quest remotingLSforDS_Quest)
		{
			RemotingLSforDS_Quest = remotingLSforDS_Quest;
		}

		public OperationResult SendEvent(QuestEvent ev_q)
		{
			try
			{
				// The caller's own event object is modified here, before the remote call.
				ev_q.signature = DeviceServerContext.signature;
				return RemotingLSforDS_Quest.SendEvent(ev_q);
			}
			catch (Exception exc)
			{
				return new OperationResult(exc);
			}
		}
	}
}

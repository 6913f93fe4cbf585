/*
 * Runs a queue worker thread, inherited from the base class, that passes each command to a
 * caller-supplied delegate and tracks the link state from the results. When the idle timeout fires
 * with an empty queue, a ping built by a second delegate is queued, so the link is probed
 * regularly. The state moves among Normal, Resend and Disconnect, and each state sets its own
 * TimeoutPeriod. A third delegate is told, with ds_id, when the link comes up or goes down. The
 * constructor starts the thread, so the period and count properties should be set before the first
 * timeout if they are to change.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	public class QueueOrderForDM : SimpleThreadWithQueue
	{
		public delegate object DCreatePingCommand();
		public delegate OperationResult DTreatComand(object cmd, object ids, QueueOrderForDM order);
		public delegate void DSendConnectStateEvent(bool connect, int ds);
		public enum en_State
		{
			Normal,
			Resend,
			Disconnect,
			Busy
		};
		protected object ids = null;
		protected DTreatComand treatComandDelegat = null;
		protected DCreatePingCommand createPingComandDelegat = null;
		protected DSendConnectStateEvent sendConnectStateEvent = null;

		protected int timePeriod_Normal = 10*1000;
		public int TimePeriod_Normal
		{
			get { return timePeriod_Normal; }
			set { timePeriod_Normal=value; }
		}
		protected int timePeriod_Resend = 5*1000;
		public int TimePeriod_Resend
		{
			get { return timePeriod_Resend; }
			set { timePeriod_Resend=value; }
		}
		protected int timePeriod_Disconnect = 45*1000;
		public int TimePeriod_Disconnect
		{
			get { return timePeriod_Disconnect; }
			set { timePeriod_Disconnect=value; }
		}
		protected int resendCount = 2;
		public int ResendCount
		{
			get { return resendCount; }
			set { resendCount=value; }
		}
		protected int resendNumber = -1;
		/// <summary>
		/// Starts in Resend, so the first success only moves to Normal. The next success in Normal
		/// raises the connected event, because first_send is still true.
		/// </summary>
		protected en_State state = en_State.Resend;
		public en_State State
		{
			get { return state; }
		}
		
		public int ds_id = -1;
		/// <summary>
		/// Makes the Normal state raise the connected event at most once for the first successful
		/// command; the disconnect and reconnect branches clear it.
		/// </summary>
		private bool first_send = true;
		
		public QueueOrderForDM(DTreatComand treat_comand, DCreatePingCommand create_command, 
			DSendConnectStateEvent send_event, object ids, int ds_id, string threadName)	
			: base (threadName)
		{
			// Taken from resendCount at construction; a later change to ResendCount applies only
			// from the next reset.
			resendNumber = resendCount;
			treatComandDelegat = treat_comand;
			createPingComandDelegat = create_command;
			sendConnectStateEvent = send_event;
			this.ids = ids;
			this.ds_id = ds_id;
			TimeoutPeriod = timePeriod_Normal;
			Start();
		}
		protected override void TreatTimeout()
		{
			// Pings only while nothing else is waiting, so real commands also serve as
			// connectivity checks.
			if(commandQueue.Count == 0)
			{
				object cmd = createPingComandDelegat();
				AddCommand( cmd );
			}
		}

		protected override bool TreatCommand (Object cmd)
		{
			// The order itself is passed in, so the delegate can read State and ds_id.
			OperationResult result = treatComandDelegat(cmd, ids, this);
			switch(state)
			{
				case en_State.Normal:
					if(result == true)
					{
						if(first_send)
						{
							sendConnectStateEvent(true,ds_id);		// связь с DM при запуске появилась
							first_send = false;
						}
					}
					else
						if(result.ResultType == OperationResultType.DSNotInitialized)
							break;
						else
						{
							state = en_State.Resend;
							resendNumber = resendCount;
							TimeoutPeriod = timePeriod_Resend;
						}
					break;
				case en_State.Resend:
					if(result == true)
					{
						state = en_State.Normal;
					}
					else
						if(result.ResultType == OperationResultType.DSNotFoud)
							if(resendNumber-- < 0)
							{
								state = en_State.Disconnect;
								TimeoutPeriod = timePeriod_Disconnect;
								sendConnectStateEvent(false,ds_id);		// связь с DM пропала
								first_send = false;
							}
					break;
				case en_State.Disconnect:
					// Failures are ignored while disconnected; the first success restores Normal,
					// the normal period and the connected event.
					if(result == true)
					{
						state = en_State.Normal;
						TimeoutPeriod = timePeriod_Normal;
						sendConnectStateEvent(true,ds_id);	// связь с DM появилась
						first_send = false;
					}
					break;

			}
			return result;
		}
	}
}

/*
 * Base for a worker thread that drains a command queue. AddCommand appends a command under a mutex
 * and signals the thread. The thread passes each queued item to TreatCommand, removes it when the
 * call returns true, and keeps it for a later pass when the call returns false. The same thread
 * calls TreatTimeout when its wait times out or ForceTimeout is signalled, and then drains the
 * queue. Stop sets a manual-reset request and waits for the acknowledgement. Start resets both
 * events and starts the thread, which can happen only once per instance.
 */
using System;
using System.Threading;
using System.Collections;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	public abstract class SimpleThreadWithList : IDisposable
	{
		Thread thread = null;

		/// <summary>
		/// Synchronized, but every access from this class also takes mutQueue so the loop's index
		/// stays consistent.
		/// </summary>
		protected ArrayList commandQueue = ArrayList.Synchronized (new ArrayList ());

		protected AutoResetEvent commandQueueEvent = new AutoResetEvent (false);

		#region main thread
		public SimpleThreadWithList (string threadName)
		{
			thread = new Thread (new ThreadStart (Run));
			thread.Name = threadName;
		}

		/// <summary>
		/// A second call throws, because a Thread object cannot be restarted.
		/// </summary>
		public bool Start ()
		{
			stopAcknowledge.Reset ();
			stopRequest.Reset ();
			thread.Start ();
			return true;
		}
		public bool Stop (int stopTimeout)
		{
			// A thread that was never started or has already finished needs no signal, so this
			// returns true at once.
			if ((thread.ThreadState & (ThreadState.Stopped | ThreadState.Unstarted)) != 0)
			{
				return true;
			}
			stopRequest.Set ();
			// Returns false if the thread does not acknowledge within stopTimeout milliseconds.
			return (stopAcknowledge.WaitOne (stopTimeout, false));
		}
		public bool Stop ()
		{
			return Stop (System.Threading.Timeout.Infinite);
		}

		Mutex mutQueue = new Mutex ();

		protected AutoResetEvent forcedTimeoutEvent = new AutoResetEvent (false);
		
		/// <summary>
		/// Infinite by default, so the thread wakes only on events until TimeoutPeriod is set.
		/// </summary>
		private int timeout = System.Threading.Timeout.Infinite;
		private void Run ()
		{
			stopAcknowledge.Reset ();

			// The array order sets WaitAny's result: 0 is stop, 1 is new commands and 2 is a
			// forced timeout.
			WaitHandle[] handles = new WaitHandle [] {stopRequest, commandQueueEvent, forcedTimeoutEvent};
			int waitResult = 0;
			int i = 0;
			while (true)
			{
				// The timeout is re-read on each pass, so a changed TimeoutPeriod applies to the
				// next wait.
				waitResult = WaitHandle.WaitAny (handles, timeout, false);
				switch (waitResult)
				{
					case 0:
						// The acknowledgement is set before OnStop runs, so Stop can return while
						// OnStop is still running.
						stopAcknowledge.Set();
						OnStop();
						return;
					case 1:
						// The mutex is released around TreatCommand so AddCommand can append
						// meanwhile. After removing an item, i-- keeps the next one from being
						// skipped. Example: for queue [a,b], if a returns true it is removed at 0,
						// i becomes -1 and then 0, and b is treated next.
						mutQueue.WaitOne();
						for (i = 0; i < commandQueue.Count; i++)
						{
							object cmd = commandQueue[i];
							mutQueue.ReleaseMutex();
							if (TreatCommand(cmd))
							{
								mutQueue.WaitOne();
								commandQueue.RemoveAt(i);
								i--;
								// A pending stop is checked after each removed command, and the
								// mutex is released before jumping to the stop case.
								if (stopRequest.WaitOne(0, false))
								{
									mutQueue.ReleaseMutex();
									goto case 0;
								}
							}
							else
								mutQueue.WaitOne();
						}
						mutQueue.ReleaseMutex();
						break;
					// Runs the timeout work and then drains the queue unless a stop was requested.
					case 2:
						TreatTimeout();
						if(stopRequest.WaitOne(0, false))
							goto case 0;
						goto case 1;
					// WaitHandle.WaitTimeout is 258, which equals 2|0x100, so a real timeout lands
					// here and is handled like a forced one.
					case 2 | 0x100:
						TreatTimeout();
						if(stopRequest.WaitOne(0, false))
							goto case 0;
						goto case 1;
				}
			}
		}

		/// <summary>
		/// Runs on the caller's thread and bypasses both the queue and the mutex.
		/// </summary>
		public bool TreatCommandImmediately (object cmd)
		{
			return TreatCommand (cmd);
		}
		protected abstract void TreatTimeout ();
		protected abstract bool TreatCommand (object cmd);

		/// <summary>
		/// Both events start signalled. Start resets both of them, and Run resets stopAcknowledge
		/// again.
		/// </summary>
		protected ManualResetEvent stopRequest = new ManualResetEvent (true);
		protected ManualResetEvent stopAcknowledge = new ManualResetEvent (true);
		
		protected virtual void OnStop () {}
		#endregion

		public void AddCommand (object cmd)
		{
			mutQueue.WaitOne ();
			commandQueue.Add (cmd);
			mutQueue.ReleaseMutex ();

			// Signalling after releasing the mutex lets the worker take the lock as soon as it
			// wakes.
			commandQueueEvent.Set();
		}

		/// <summary>
		/// Waits with no time limit for the worker to acknowledge the stop.
		/// </summary>
		public void Dispose ()
		{
			Stop ();
		}

		#region SetGet
		public int TimeoutPeriod
		{
			get { return timeout; }
			// Setting the period also wakes the thread, so the new value is used without waiting
			// out the old one.
			set { timeout = value;commandQueueEvent.Set();}
		}
		public void ForceTimeout ()
		{
			forcedTimeoutEvent.Set ();
		}

		public string Name
		{
			get
			{
				return thread.Name;
			}
			set
			{
				// Only assigns while the name is still null. The constructor already sets it, so
				// this takes effect only if null was passed there.
				if (thread.Name == null)
					thread.Name = value;
			}
		}
		#endregion
	}
}

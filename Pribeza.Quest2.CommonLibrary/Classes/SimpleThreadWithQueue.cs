using System;
using System.Windows.Forms;
using System.Threading;
using System.Collections;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	public abstract class SimpleThreadWithQueue: IDisposable
	{
		//абстрактная процедура для обработки таймаута
		protected abstract void TreatTimeout();
		//абстрактная процедура для обработки команды со стека
		protected abstract bool TreatCommand(Object cmd);

		//поток, 
		private Thread thread = null;

		protected Queue commandQueue = Queue.Synchronized(new Queue());//стек команд
		protected AutoResetEvent commandQueueEvent = new AutoResetEvent(false);//признак поступление новой команды в очередь
		protected AutoResetEvent forcedTimeoutEvent = new AutoResetEvent(false);//принудительное вызова обработки таймаута

		/// <summary>
		/// Both start signalled, so waiting on them before Start returns at once.
		/// </summary>
		protected ManualResetEvent stopRequest = new ManualResetEvent(true);//запрос на остановку потока
		protected ManualResetEvent stopAcknowledge = new ManualResetEvent(true);//подтверждение остановке
		
		private int timeout = -1;//период таймаута, если не было событий в течении этого периода - то происходит вызов TreatTimeout()


		public SimpleThreadWithQueue(string threadName)
		{
			thread = new Thread(new ThreadStart(Run));
			thread.Name = threadName;
		}

		public bool Start()
		{
			// Cleared before the thread runs so Run sees no stale stop request. A Thread cannot be
			// started twice, so Start works once per instance.
			stopAcknowledge.Reset();
			stopRequest.Reset();
			thread.Start();
			return true;
		}

		//stopTimeout : -1  - бесконечно ожидать остановки потока

		public bool Stop(int stopTimeout)
		{
			// Nothing to wait for if the thread never started or has already ended.
			if(((thread.ThreadState & System.Threading.ThreadState.Unstarted) != 0)
				|| ((thread.ThreadState & System.Threading.ThreadState.Stopped) != 0)
				)
			{
				return true;
			}
			stopRequest.Set();
			return stopAcknowledge.WaitOne(stopTimeout, false);
		}

		public bool Stop()
		{
			return Stop(-1);
		}

		public bool Suspend()
		{
			thread.Suspend();
			return true;
		}

		public bool Resume()
		{
			thread.Resume();
			return true;
		}

		//Запускается из другого треда
		private void Run()
		{
			//Если поток запустился, то не нужно ожидать запрос остановки
			stopAcknowledge.Reset();

			// WaitAny returns the lowest signalled index, so a stop request wins over queued
			// commands.
			WaitHandle[] cs = {stopRequest, commandQueueEvent, forcedTimeoutEvent};
			bool stop = false;
			
			while(!stop)
			{
				// With timeout -1 this waits without limit, and TreatTimeout then runs only
				// through ForceTimeout.
				int n = WaitHandle.WaitAny(cs, this.timeout, false);
				bool treatQueue = false;
				switch(n)
				{
					//запрос остановки
					case 0:
						stop = true;
						break;
					//команда поступила в очередь
					case 1:
						treatQueue = true;
						break;
					//длительное неизменение состояния или принудительный вызов
					case 2:
					case WaitHandle.WaitTimeout:
						TreatTimeout();
						//чтобы не занимать Queue при остановке треда
						if(stopRequest.WaitOne(0, false))
							stop = true;
						else
							treatQueue = true;
						break;
				}
		
				//обработка команде из очереди
				while(treatQueue && commandQueue.Count != 0)
				{
					// Peek, not Dequeue: a command stays queued until TreatCommand returns true.
					object cmd = commandQueue.Peek();
					if(!TreatCommand(cmd))
						break;
					commandQueue.Dequeue();
					if(stopRequest.WaitOne(0, false))
					{
						stop = true;
						break;
					}
				}
			}
			// Set before OnStop, so Stop may return while OnStop is still running.
			stopAcknowledge.Set();
			OnStop();
		}//Run

		public bool TreatCommandImmediately(object cmd)
		{
			return this.TreatCommand(cmd);
		}

		//вызывается при остановке потока
		protected virtual void OnStop()
		{
		}

		//функия добавления команды в очередь
		public virtual void AddCommand(object cmd)
		{
			commandQueue.Enqueue(cmd);
			commandQueueEvent.Set();
		}
		public void Dispose()
		{
			this.Stop();
		}
		//функия  доступа к  timeout
		public int TimeoutPeriod
		{
			get
			{
				return timeout;
			}
			set
			{
				timeout = value;
				//обеспечит вызов TreatTimeout если после Stop не пришло сообщение
				commandQueueEvent.Set();
			}
		}
		
		public void ForceTimeout()
		{
			this.forcedTimeoutEvent.Set();
		}

		public string Name
		{
			get
			{
				return thread.Name;
			}
			set
			{
				// The constructor already names the thread, so a non-null name there makes this
				// setter ignore new values.
				if(thread.Name == null)
					thread.Name = value;
			}
		}
	}
}

using System;
using System.Windows.Forms;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	public class QueueEventForSBLModel : SimpleThreadWithQueue
	{
		#region Delegate
		public delegate OperationResult DTreatEvent(Pribeza.Quest2.CommonLibrary.Classes.Event ev);
		#endregion
		//процедура вызывается потоком очереди для обработки сообщения с SBL
		protected DTreatEvent treatComandDelegat = null;

		public QueueEventForSBLModel(DTreatEvent treat_comand, string threadName):base(threadName) 
		{
			treatComandDelegat = treat_comand;
			// Starts the worker thread at once, so the delegate must be assigned before this call.
			Start();
		}
		//абстрактная процедура для обработки таймаута
		protected override void TreatTimeout()
		{
			Quest2Logger.Write("QueueEventForSBLModel.TreatTimeout: this is wrong", LogEventCategory.Errors);
		}
		//абстрактная процедура для обработки команды со стека
		protected override bool TreatCommand(Object obj)
		{
			Pribeza.Quest2.CommonLibrary.Classes.Event ev = obj as Pribeza.Quest2.CommonLibrary.Classes.Event;
			if(ev == null)
			{
				Quest2Logger.Write("QueueEventForSBLModel.TreatCommand: ev == null", LogEventCategory.Errors);
				// A non-Event item is reported as handled so the queue drops it instead of
				// retrying it.
				return true;
			}
			// False leaves the event at the head of the queue to be retried on the next wakeup.
			return (bool) treatComandDelegat(ev);
		}
	}
}

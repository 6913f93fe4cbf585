/*
 * Runs a named worker thread through SimpleThreadWithQueue and calls the supplied DEventRequest
 * delegate whenever the base class invokes TreatTimeout; queued commands do nothing else.
 */
using System.Windows;
using System.Windows.Forms;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	public class EventRequestThread:SimpleThreadWithQueue

    {
        /// <summary>
        /// May be null, in which case timeouts have no effect.
        /// </summary>
        protected DEventRequest loaderDelegate = null;
        public EventRequestThread(DEventRequest loaderDelegate, string threadName)
            : base(threadName)
        {
            this.loaderDelegate = loaderDelegate;
        }

        protected override void TreatTimeout()
        {
            if (loaderDelegate != null)
            {
                loaderDelegate();
            }
        }

        /// <summary>
        /// Every command is accepted with true and no other action.
        /// </summary>
        protected override bool TreatCommand(object cmd)
        {
            return true;
        }
    }
}

/*
 * Forwards quest events from the device server to the logic server on a worker thread, and runs
 * quest commands on a second thread. DSQuestThread handles each queued QuestEvent: it first
 * honours a stop request raised on DSQuest, then sends the event. After a connection has been
 * made, repeated send failures make it stop DSQuest and ask for a restart. When the queue is empty
 * at a timeout it enqueues a Ping, so the link is polled even with no real events.
 * DSQuestThreadCmd hands each command straight to DSQuest.TreatCommand.
 */
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.Devices;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;

namespace Pribeza.Quest2.DeviceServer
{
    public class DSQuestThread : SimpleThreadWithQueue
    {
        public DSQuestThread(string threadName) : base(threadName)
        {
            TimeoutPeriod = 5000;
        }

        protected override bool TreatCommand(object oCmd)
        {
            // check for Stop Reguest
            if (DSQuest.stopRequest.WaitOne(0, false))
            {
                stopRequest.Set();
                DSQuest.Stop(false);
                return true;
            }

            QuestEvent qEvent = oCmd as QuestEvent;
            if (qEvent == null)
                return true;

            // Send Event to logic server
            string sLog = "= LS<-DS E " + qEvent.ToString();
            if (qEvent.eventCode != QuestEventCode.Ping) // no log for polling
                Quest2Logger.Write(sLog, LogEventCategory.General, LogEventPriority.Often);
            OperationResult orEvent = DeviceServerContext.LSforDS_Quest.SendEvent(qEvent);
            if (orEvent.Result == true)
            {
                // A successful send resumes polling and clears the failure count, so only
                // consecutive failures lead to a restart.
                DSQuest.stopPolling = false;

                if (!isConnected)
                    isConnected = true;
                retryCounter = 0;
                return true;
            }

            if (orEvent.ResultType == OperationResultType.DSNotFoud)
            {
                DSQuest.Stop(false);
                return false;
            }

            // catch new assembly exception 
            if (orEvent.ResultType == OperationResultType.IncorrectComponentVersion)
            {
                System.Reflection.Assembly asmCaller = System.Reflection.Assembly.GetCallingAssembly();
                System.Reflection.AssemblyName nName = asmCaller.GetName();
                // A version mismatch is fatal: DSQuest is stopped with true and the whole
                // application exits.
                Quest2Logger.Write(CommonLibraryContext.lsResourse.Quest2LoggerMsg_IncorrectComponentVersion_DS_Quest_ForDS, LogEventType.Information);

                DSQuest.Stop(true);
                System.Windows.Forms.Application.Exit();
                return false;
            }

            Quest2Logger.Write("= SendEvent failed! = " + orEvent.ToString(), LogEventCategory.General, LogEventType.Error, LogEventPriority.Often);
            // Failures before the first successful send are only logged; counting starts once a
            // send has succeeded.
            if (isConnected)
            {
                DSQuest.stopPolling = true;

                // outside retry to Start
                if (++retryCounter > retryCounterMax)
                {
                    isConnected = false;
                    retryCounter = 0;
                    DSQuest.Stop(false);
                    DSQuest.SendStartRequest();
                }
            }
            return false;
        }

        protected override void TreatTimeout()
        {
            // A ping is added only when the queue is empty, so pings never pile up behind pending
            // events.
            if (commandQueue.Count != 0)
            {
                return;
            }

            QuestEvent queueEvent = new QuestEvent();
            queueEvent.eventCode = QuestEventCode.Ping;
            AddCommand(queueEvent);
        }
        protected override void OnStop()
        {
            DSQuest.stopAcknowledge.Set();
        }
        private bool isConnected = false;
        private int retryCounter = 0;
        private int retryCounterMax = 3;
    }
    
    public class DSQuestThreadCmd : SimpleThreadWithList
    {
        public DSQuestThreadCmd(string threadName) : base(threadName)
        {
        }
        protected override bool TreatCommand(object cmd)
        {
            return DSQuest.TreatCommand(cmd as QuestCommand);
        }
        protected override void TreatTimeout()
        {
        }
    }    
}

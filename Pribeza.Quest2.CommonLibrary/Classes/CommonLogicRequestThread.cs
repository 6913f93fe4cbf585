/*
 * Checks the hardware key in the background on a timer. On each timeout it calls the updateHasp
 * delegate and tracks consecutive failures in monitoringStay. After two missing-key results in a
 * row, or at once on a key or licence change, it logs an error and calls stopServer. While the key
 * is fine, the next timeout is set to a random period from 30 seconds to just under 60.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
    public class CommonLogicRequestThread : SimpleThreadWithQueue
    {
        #region [Запуск]
        public CommonLogicRequestThread(DLogicServerStop stopServer, DCommonLogicRequest updateHasp, string threadName)
            : base(threadName)
        {
            this.stopServer = stopServer;
            this.updateHasp = updateHasp;
            TimeoutPeriod = timeOutMin;
            // The seed comes from the low 32 bits of the clock ticks, so threads started at
            // different moments get different timeout sequences.
            rnd = new Random((int)DateTime.Now.Ticks);
        }
        #endregion [Запуск]

        #region [Класс - Счетчик состояний]
        private enum MonitoringStay
        {
            Ok = 1,     // Все хорошо.
            FirstMiss,  // Первый непорядолк.
            Missed,     // Второй непорядок.
        }
        #endregion [Класс - Счетчик состояний]

        #region [Проверка железа]
        public void CheckHaspImmediatelly()
        {
            ForceTimeout();
        }

        protected override void TreatTimeout()
        {
            OperationResult haspResult = updateHasp();
            // Result types other than these three leave monitoringStay unchanged.
            switch (haspResult.ResultType)
            {
                case OperationResultType.HaspDoesntPresent:
                    switch (monitoringStay)
                    {
                        case MonitoringStay.Ok:
                            monitoringStay = MonitoringStay.FirstMiss;
                            break;
                        case MonitoringStay.FirstMiss:
                            monitoringStay = MonitoringStay.Missed;
                            break;
                        case MonitoringStay.Missed:
                            monitoringStay = MonitoringStay.Missed;
                            break;
                    }
                    break;
                case OperationResultType.HaspOrLicenceHasBeenChanged:
                    monitoringStay = MonitoringStay.Missed;
                    break;
                case OperationResultType.OK:
                    monitoringStay = MonitoringStay.Ok;
                    break;
            }
            // In the Missed state the period is left as it is, and stopServer is called again on
            // each later timeout that still finds the state Missed, until an OK result resets it.
            if (monitoringStay == MonitoringStay.Missed)
            {
                // Проблемы с доступом к ключу.
                Quest2Logger.Write(CommonLibraryContext.lsResourse.Message_HaspProblem, LogEventType.Error);
                if (stopServer != null)
                {
                    stopServer(haspResult.ResultType);
                }
            }
            else
            {
                // Прерывание случайное.
                TimeoutPeriod = timeOutMin + rnd.Next(0, timeOutMin);
                this.commandQueueEvent.Reset();
            }
        }

        protected override bool TreatCommand(object cmd)
        {
            // Queued commands are accepted and ignored; only the timeout path does work in this
            // class.
            return true;
        }
        #endregion [Проверка железа]

        #region [Данные]
        protected DCommonLogicRequest updateHasp = null;
        protected DLogicServerStop stopServer = null;
        protected Random rnd = null;
        protected int timeOutMin = 30000; // 30c.
        private MonitoringStay monitoringStay = MonitoringStay.Ok;
        #endregion [Данные]
    }
}

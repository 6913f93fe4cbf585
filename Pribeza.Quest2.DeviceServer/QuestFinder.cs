/*
 * Scans one serial port for controllers by querying each bus address from numberFirst to
 * numberLast at one or both baud rates, as chosen by the port's access rate. For each rate the
 * QuestCtrl is opened, every address is sent the same two-byte query, and each answering address
 * is decoded into a ControllerInfo and appended to boardsInfo. Callers read boardsInfo once the
 * finished event is set. Search resets that event and clears the list at entry, so each run
 * discards earlier results. The shared stopLongOperation event can cut the scan short.
 */
using System.Runtime.Remoting.Messaging;
using System.Collections;
using System.Threading;
using Pribeza.Quest2.CommonLibrary.Interface;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;
using Pribeza.Quest2.DeviceClassQuestCtrl;

namespace Pribeza.Quest2.DeviceServer
{
    class QuestFinder
    {
        /// <summary>
        /// One controller object is reused for every baud rate; Search sets its Port and BaudRate
        /// before each Start and calls Stop after the address loop.
        /// </summary>
        protected QuestCtrl refCtrl = new QuestCtrl();
        /// <summary>
        /// The address range is inclusive, so the defaults query 63 addresses per baud rate and
        /// RateAuto makes up to 126 queries.
        /// </summary>
        public int numberFirst = 1;
        public int numberLast = 63;
        public PortInfo portInfo = new PortInfo();
        public int priority = 0;
        /// <summary>
        /// priority, repeat and timeout are passed unchanged to every Send call.
        /// </summary>
        public int repeat = 3;
        public int timeout = 300;
        public ArrayList boardsInfo = new ArrayList();
        public ManualResetEvent finished = new ManualResetEvent(false);
        /// <summary>
        /// Only the port number and access rate are copied from the given info into this finder's
        /// own PortInfo.
        /// </summary>
        public QuestFinder(PortInfo info)
        {
            portInfo.portNumber = info.portNumber;
            portInfo.accessRate = info.accessRate;
        }
        public void Search()
        {
            // В списке boardsInfo - результат работы
            finished.Reset();
            boardsInfo.Clear();
            ArrayList list = new ArrayList();
            // Any access rate other than the three listed leaves the list empty, so no port is
            // opened and finished is set with no boards.
            switch (portInfo.accessRate)
            {
                case PortInfo.AccessRate.RateAuto:
                    list.Add(19200);
                    list.Add(57600);
                    break;
                case PortInfo.AccessRate.Rate19200:
                    list.Add(19200);
                    break;
                case PortInfo.AccessRate.Rate57600:
                    list.Add(57600);
                    break;
            }

            foreach (int rBaudRate in list)
            {
                refCtrl.Port = portInfo.portNumber;
                refCtrl.BaudRate = rBaudRate;
                // If Start fails, that baud rate is skipped without sending any query.
                if (refCtrl.Start())
                {
                    for (int i = numberFirst; i <= numberLast; i++)
                    {
                        // The event is polled without waiting. The break leaves only the address
                        // loop, so Stop still runs; if the event stays set, each later baud rate
                        // is opened and stopped again without sending any query.
                        if (DSQuest.stopLongOperation.WaitOne(0, false))
                            break;

                        int stat;
                        int j = 0;
                        byte[] lpCommand = { (byte)i, 0x09 };
                        byte[] rCommand;
                        // обновление состояния (state) сделал автомат 1 - BUSY
                        do
                            stat = refCtrl.Send(lpCommand, priority, repeat, timeout, out rCommand, j);
                        while (stat == 1);
                        // Any other status means no usable answer at this address, and nothing is
                        // recorded.
                        if (stat == 0)
                        {
                            ControllerInfo info = new ControllerInfo();
                            info.controllerType = ControllerInfo.ControllerType.Normal;
                            // The high nibble of reply byte 2 gives the bank layout. For example,
                            // 0x0A gives bankSize 0x0A - 0x08 = 2 (APB), and 0x0C gives (0x0C -
                            // 0x0A) * 4 = 8 (APB).
                            byte size = (byte)(rCommand[2] >> 4);
                            switch (size)
                            {
                                case 0x01:
                                case 0x02:
                                case 0x04:
                                case 0x08:
                                    // базовый управлятель, один контрольный банк
                                    info.bankSize = size;
                                    break;
                                case 0x09:
                                case 0x0A:
                                    // расширенный
                                    info.bankSize = (byte)(size - 0x08);
                                    info.controllerType = ControllerInfo.ControllerType.APB;
                                    break;
                                case 0x0B:
                                case 0x0C:
                                    info.bankSize = (byte)((size - 0x0A) * 4);
                                    info.controllerType = ControllerInfo.ControllerType.APB;
                                    break;
                                default:
                                    info.bankSize = -1;
                                    info.controllerType = ControllerInfo.ControllerType.Unknown;
                                    break;
                            }

                            // Bit 0x08 of reply byte 4 selects which nibble of byte 3 holds the
                            // reader code: the low nibble when the bit is clear, the high nibble
                            // when it is set.
                            if ((rCommand[4] & 0x08) == 0)
                            {
                                info.readerType = (ControllerInfo.ReaderType)(rCommand[3] & 0x0F);
                            }
                            else
                            {
                                info.readerType = (ControllerInfo.ReaderType)((rCommand[3] & 0xF0)>>4);
                            }

                            // Only codes 0, 1 and 2 map to known reader types; any other code
                            // becomes Unknown.
                            switch ((byte)(info.readerType))
                            {
                                case 0:
                                    info.readerType = ControllerInfo.ReaderType.Magnetic;
                                    break;
                                case 1:
                                    info.readerType = ControllerInfo.ReaderType.Dallas;
                                    break;
                                case 2:
                                    info.readerType = ControllerInfo.ReaderType.Proximity;
                                    break;
                                default:
                                    info.readerType = ControllerInfo.ReaderType.Unknown;
                                    break;
                            }

                            // The address records the port, the baud rate that answered and the
                            // bus number, so an address that answers at both rates is added twice.
                            info.address.portNumber = refCtrl.Port;
                            info.address.baudRate = rBaudRate;
                            info.address.number = i;
                            boardsInfo.Add(info);
                        }
                    }
                    refCtrl.Stop();
                }
            }
            finished.Set();
        }
    }
}

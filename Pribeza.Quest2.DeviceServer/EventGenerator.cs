/*
 * Sends a test event for device server 1 to the logic server in a loop, pausing Interval
 * milliseconds between sends, until Terminated is set.
 */
using System;
using System.Threading;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.Devices;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;

namespace Pribeza.Quest2.DeviceServer
{	
    public class EventGenerator
    {
        public EventGenerator()
        {            
        }

        public void Generate()
        {
            try
            {
                // Terminated is read once per pass, so after it is set the loop can still sleep up
                // to a full interval before it ends.
                while (!terminated)
                {
                    Pribeza.Quest2.CommonLibrary.Classes.Event querEvent =  
                        new Event(EventTypeEnum.Test,SubEventTypeEnum.Device_Quest,null);
                    querEvent.DeviceServerId = 1;
                                        
                    // send event to Logic Server
                    DeviceServerContext.LSforDS.SendEvent(querEvent);
                    
                    Thread.Sleep(interval);
                }
            }
            catch (Exception e)
            {
                // Any exception ends the loop for good; it is logged and Generate returns.
                Quest2Logger.Write(e);
            }
        }

        public bool Terminated
        {
            get { return terminated; }
            set { terminated = value; }
        }
        
        public int Interval
        {
            get { return interval; }
            set { interval = value; }
        }
        
        private bool terminated = false;
        private int  interval = 10000;
    }
}

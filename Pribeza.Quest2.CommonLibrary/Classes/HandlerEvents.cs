/*
 * Dispatches events to callbacks registered per EventTypeEnum. AddTreatEventFunction keeps one
 * multicast delegate per event type in a Hashtable. TreatEvent looks up the event's type and
 * invokes every callback chained on it. Types with no entry are reported through a failed
 * OperationResult rather than an exception.
 */
using System;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes.Devices.Quest;
using Pribeza.Quest2.CommonLibrary.Interface;
using System.Collections;


namespace Pribeza.Quest2.CommonLibrary.Classes
{
    [Serializable]
    public class HandlerEvents
	{
        /// <summary>
        /// Not serialized, so a deserialized handler has a null owner.
        /// </summary>
        [NonSerialized()]
        protected DatabaseObject obj = null;

        public delegate void DTreatEvent(Event ev, DatabaseObject.TreatEventResult res);

        [Serializable]
        public class TreatEventFunctions
        {
            /// <summary>
            /// Delegates are not serialized either, so after deserialization the type entries
            /// remain but carry no callbacks.
            /// </summary>
            [NonSerialized()]
            public DTreatEvent treatEvent = null;                
        }

        protected Hashtable treatEventTable = new Hashtable();
        
		public HandlerEvents(DatabaseObject obj)
		{
            this.obj = obj;

		}

        /// <summary>
        /// Registering a second function for the same type adds it to the existing chain instead of
        /// replacing the first.
        /// </summary>
        public void AddTreatEventFunction(EventTypeEnum ev_type, DTreatEvent func)
        {
            TreatEventFunctions tef = treatEventTable[ev_type] as TreatEventFunctions;

            if (tef == null)
            {
                tef = new TreatEventFunctions();
                treatEventTable.Add(ev_type, tef);
            }

            tef.treatEvent += func;
        }

        public virtual OperationResult TreatEvent(Event ev, DatabaseObject.TreatEventResult res)
        {
            if (treatEventTable[ev.EventType] == null)
                return new OperationResult(false, "This handler doesnt support this event-type");

            TreatEventFunctions tef = treatEventTable[ev.EventType] as TreatEventFunctions ;

            if (tef == null)
                return new OperationResult(false, "hash-table has been corrupted");

            // An entry whose chain is empty still yields a successful result.
            if (tef.treatEvent != null)
                tef.treatEvent(ev, res);
          
			return new OperationResult(true);
		}

		
    }
}

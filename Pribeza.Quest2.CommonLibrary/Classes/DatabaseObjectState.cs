/*
 * Base class for state machines that each track one aspect of a database object. Each subclass
 * fills treatEventTable with one entry per event type it handles. An entry holds a handler that
 * updates the state and sets flags on the result, and an optional fill callback. TreatEvent looks
 * up the event's type, runs the handler, and runs the fill callback only when the handler's result
 * asks for journaling. The delegate fields and the owner reference are not serialized, so a
 * deserialized instance keeps its table entries but their delegates are null.
 */
using System;
using System.Collections;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	[Serializable]
	public abstract class DatabaseObjectState
	{
		[NonSerialized]
		protected Pribeza.Quest2.CommonLibrary.Classes.DatabaseObject obj = null;

		public DatabaseObjectState(Pribeza.Quest2.CommonLibrary.Classes.DatabaseObject obj)
		{
			this.obj = obj;
		}

		/// <summary>
		/// Keyed by EventTypeEnum; each value is a TreatEventFunctions added by a subclass
		/// constructor.
		/// </summary>
		protected Hashtable treatEventTable = new Hashtable ();
	
		public Pribeza.Quest2.CommonLibrary.Classes.DatabaseObjectState.TreatEventFunctions GetTreatEventFunctions(
			EventTypeEnum ev_type)
		{
			return treatEventTable[ev_type] as TreatEventFunctions;
		}

		/// <summary>
		/// An unregistered event type returns a failed result and leaves res untouched.
		/// </summary>
		public virtual OperationResult TreatEvent(Event ev, DatabaseObject.TreatEventResult res)
		{
			if (treatEventTable[ev.EventType] == null)
				return new OperationResult (false, "This State doesnt support this event-type");
			TreatEventFunctions f = treatEventTable[ev.EventType] as TreatEventFunctions;
			if (f == null)
				return new OperationResult (false, "hash-table has been corrupted");
			if (f.treatEvent != null)
				f.treatEvent (ev, res);
			// The fill callback runs only after the handler, and only if res then has both treated
			// and journal set to true.
			if (f.fillEvent != null && res.treated == true && res.journal == true)
				f.fillEvent (ev);
			return new OperationResult(true);
		}

		public abstract string GetCurrentStateName();
		#region callbak-delegates

		public delegate void DTreatEvent (Event ev, DatabaseObject.TreatEventResult res);
		public delegate void DFillEvent (Event ev);
		#endregion
		#region TreatEventFunctions
		[Serializable]
		public class TreatEventFunctions
		{
			/// <summary>
			/// Delegates are not serialized, so after a round trip both are null and TreatEvent
			/// skips them.
			/// </summary>
			[NonSerialized]
			public DTreatEvent treatEvent = null;
			[NonSerialized]
			public DFillEvent fillEvent = null;
		}
	
		#endregion
	}
}

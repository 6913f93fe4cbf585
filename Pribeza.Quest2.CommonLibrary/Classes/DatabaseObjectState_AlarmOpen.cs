/*
 * Tracks a door's alarm-open state from three event types, all registered without a fill callback.
 * A successful AlarmOpenDoor or CancelAlarmOpenDoor command switches the state between Open and
 * Normal and asks for journaling when the state changes. A state report copies the alarm_open
 * value carried in the event's payload. A disconnect resets the state to Unknown. Neither of the
 * last two sets any result flag.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	[Serializable]
	public class DatabaseObjectState_AlarmOpen : DatabaseObjectState
	{
		public enum State
		{
			Unknown = 0,
			Open = 1,
			Normal = 2
		}

		public State CurrentState
		{
			get {return state;}
			set {state = value;}
		}

		protected State state = State.Unknown;

		public DatabaseObjectState_AlarmOpen (DatabaseObject obj) : base (obj)
		{
			DatabaseObjectState.TreatEventFunctions f = new TreatEventFunctions();
			f.treatEvent = new DTreatEvent (TreatEvent_CommandDone);
			f.fillEvent = null;
			treatEventTable.Add (EventTypeEnum.CommandDone, f);
			
			f = new TreatEventFunctions();
			f.treatEvent = new DTreatEvent (TreatEvent_State);
			f.fillEvent = null;
			treatEventTable.Add (EventTypeEnum.State, f);
			f = new TreatEventFunctions();
			f.treatEvent = new DTreatEvent (TreatEvent_Disconnect);
			f.fillEvent = null;
			treatEventTable.Add (EventTypeEnum.Disconnect, f);
		}

		protected virtual void TreatEvent_State (Event ev, DatabaseObject.TreatEventResult res)
		{
			// Returns early only when the type is not State and the subtype is also not Taken. A
			// payload that is not a StateTaken_Description leaves the state as it is.
			if (ev.EventType != EventTypeEnum.State && ev.SubEventType != SubEventTypeEnum.Taken)
				return;
			Event.StateTaken_Description des = ev.Additional as Event.StateTaken_Description;
			if (des == null)
				return;
			CurrentState = des.alarm_open;
		}
		/// <summary>
		/// The state becomes Unknown, but treated and journal stay as they were, so the event is
		/// not journaled through this path.
		/// </summary>
		protected virtual void TreatEvent_Disconnect (Event ev, DatabaseObject.TreatEventResult res)
		{
			if (ev.EventType != EventTypeEnum.Disconnect)
				return;
			CurrentState = State.Unknown;
		}

		/// <summary>
		/// Only Ok completions of the two door orders count; errors and other orders return before
		/// any flag is set. Example: from Normal, an AlarmOpenDoor with Ok moves the state to Open
		/// and sets both flags. The same command again returns early with neither flag set.
		/// </summary>
		protected virtual void TreatEvent_CommandDone (Event ev, DatabaseObject.TreatEventResult res)
		{
			if (ev.EventType != EventTypeEnum.CommandDone || ev.SubEventType != SubEventTypeEnum.Ok)
				return;
			switch (ev.OrderType)
			{
				case Order.en_Type.AlarmOpenDoor:
					if (CurrentState == State.Open)
						return;
					CurrentState = State.Open;
					break;
				case Order.en_Type.CancelAlarmOpenDoor:
					if (CurrentState == State.Normal)
						return;
					CurrentState = State.Normal;
					break;
				default:
					return;
			}
			res.treated = true;
			res.journal = true;
		}
		/// <summary>
		/// Normal yields an empty string. Unknown and out-of-range values share the unknown label.
		/// </summary>
		public override string GetCurrentStateName()
		{
			switch (CurrentState)
			{
				case State.Unknown:
					return CommonLibraryContext.lsResourse.AlarmOpenState_Unknown;
				case State.Normal:
					return "";
				case State.Open:
					return CommonLibraryContext.lsResourse.AlarmOpenState_Open;
				default:
					return CommonLibraryContext.lsResourse.AlarmOpenState_Unknown;
			}
		}
	}
}

/*
 * Tracks whether an object is in alarm. Alarm events move it to Alarm and Reset events move it to
 * Normal, and both handlers share the caller's fill callback. Each handler marks its event
 * treated, but sets journal only on a real change, so a repeated alarm is journaled and filled
 * once.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	[Serializable]
	public class DatabaseObjectState_Alarm : DatabaseObjectState
	{
		public enum State
		{
			Unknown = 0,
			Normal = 1,
			Alarm = 2
		}

		public State CurrentState
		{
			get {return state;}
			set {state = value;}
		}
		protected State state = State.Unknown;

		/// <summary>
		/// Registers the same fill_event for both event types; a null fill_event means the base
		/// never fills the event.
		/// </summary>
		public DatabaseObjectState_Alarm (DatabaseObject obj, DatabaseObjectState.DFillEvent fill_event) : base (obj)
		{
			DatabaseObjectState.TreatEventFunctions f = new TreatEventFunctions();
			f.treatEvent = new DTreatEvent (TreatEvent_Alarm);
			f.fillEvent = fill_event;
			treatEventTable.Add (EventTypeEnum.Alarm, f);
			f = new TreatEventFunctions();
			f.treatEvent = new DTreatEvent (TreatEvent_Reset);
			f.fillEvent = fill_event;
			treatEventTable.Add (EventTypeEnum.Reset, f);
		}

		/// <summary>
		/// Example: from Unknown, a first Alarm sets the state to Alarm with treated and journal
		/// true. A second Alarm sets only treated, so the base skips the fill.
		/// </summary>
		protected virtual void TreatEvent_Alarm (Event ev, DatabaseObject.TreatEventResult res)
		{
			if (ev.EventType != EventTypeEnum.Alarm)
				return;
			res.treated = true;
			if (CurrentState == State.Alarm)
				return;
			CurrentState = State.Alarm;
			res.journal = true;
		}
		protected virtual void TreatEvent_Reset (Event ev, DatabaseObject.TreatEventResult res)
		{
			if (ev.EventType != EventTypeEnum.Reset)
				return;
			res.treated = true;
			if (CurrentState == State.Normal)
				return;
			CurrentState = State.Normal;
			res.journal = true;

		}

		/// <summary>
		/// Normal yields an empty string, so only abnormal states show a label. Unknown and any
		/// out-of-range value share the unknown text.
		/// </summary>
		public override string GetCurrentStateName()
		{
			switch (CurrentState)
			{
				case State.Unknown:
					return CommonLibraryContext.lsResourse.AlarmState_Unknown;
				case State.Normal:
					return "";
				case State.Alarm:
					return CommonLibraryContext.lsResourse.AlarmState_Break;
				default:
					return CommonLibraryContext.lsResourse.AlarmState_Unknown;
			}
		}

	}
}

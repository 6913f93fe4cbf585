/*
 * Tracks whether an object is connected. Connect and Disconnect events set the matching state, and
 * both handlers use the caller's fill callback. An event always sets treated, but journal is set
 * only when the state actually changes.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	[Serializable]
	public class DatabaseObjectState_Connect : DatabaseObjectState
	{
		public enum State
		{
			Unknown = 0,
			Connect = 1,
			Disconnect = 2
		}

		public State CurrentState
		{
			get {return state;}
			set {state = value;}
		}

		/// <summary>
		/// Starts at -1 and is exposed through CurrentStateType. No handler shown here reads or
		/// changes it.
		/// </summary>
		protected int stateType = -1;

		public int CurrentStateType
		{
			get {return stateType;}
			set {stateType = value;}
		}

		protected State state = State.Unknown;

		/// <summary>
		/// A null fill_event registers no fill step for either event type.
		/// </summary>
		public DatabaseObjectState_Connect (DatabaseObject obj, DatabaseObjectState.DFillEvent fill_event) : base (obj)
		{
			DatabaseObjectState.TreatEventFunctions f = new TreatEventFunctions();
			f.treatEvent = new DTreatEvent (TreatEvent_Connect);
			f.fillEvent = fill_event;
			treatEventTable.Add (EventTypeEnum.Connect, f);
			f = new TreatEventFunctions();
			f.treatEvent = new DTreatEvent (TreatEvent_Disconnect);
			f.fillEvent = fill_event;
			treatEventTable.Add (EventTypeEnum.Disconnect, f);
		}

		/// <summary>
		/// Example: from Unknown, a Connect event sets the state to Connect with both flags set. A
		/// second Connect sets only treated, so nothing is filled.
		/// </summary>
		protected virtual void TreatEvent_Connect (Event ev, DatabaseObject.TreatEventResult res)
		{
			if (ev.EventType != EventTypeEnum.Connect)
				return;
			res.treated = true;
			if (CurrentState == State.Connect)
				return;
			CurrentState = State.Connect;
			res.journal = true;

		}
		/// <summary>
		/// Same pattern as Connect: the event is always treated and journaled only on a change.
		/// </summary>
		protected virtual void TreatEvent_Disconnect (Event ev, DatabaseObject.TreatEventResult res)
		{
			if (ev.EventType != EventTypeEnum.Disconnect)
				return;
			res.treated = true;
			if (CurrentState == State.Disconnect)
				return;
			CurrentState = State.Disconnect;
			res.journal = true;
		}

		/// <summary>
		/// Connect is the normal case and yields an empty string.
		/// </summary>
		public override string GetCurrentStateName()
		{
			switch (CurrentState)
			{
				case State.Unknown:
					return CommonLibraryContext.lsResourse.ConnectState_Unknown;
				case State.Connect:
					return "";
				case State.Disconnect:
					return CommonLibraryContext.lsResourse.ConnectState_Disconnect;
				default:
					return CommonLibraryContext.lsResourse.ConnectState_Unknown;
			}
		}
	}
}

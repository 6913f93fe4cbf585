/*
 * Tracks whether an object needs a reload. A NeedLoad event sets the state to Need. A completed
 * load command, LoadConfig for a DeviceServer owner and LoadTables for any other owner, clears the
 * need when it succeeds. Neither handler registers a fill callback.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	[Serializable]
	public class DatabaseObjectState_NeedLoad : DatabaseObjectState
	{
		public enum State
		{
			Unknown = 0,
			NotNeed = 1,
			Need = 2
		}

		public State CurrentState
		{
			get {return state;}
			set {state = value;}
		}

		protected State state = State.Unknown;

		public DatabaseObjectState_NeedLoad (DatabaseObject obj) : base (obj)
		{
			DatabaseObjectState.TreatEventFunctions f = new TreatEventFunctions();
			f.treatEvent = new DTreatEvent (TreatEvent_CommandDone);
			f.fillEvent = null;
			treatEventTable.Add (EventTypeEnum.CommandDone, f);
			
			f = new TreatEventFunctions();
			f.treatEvent = new DTreatEvent (TreatEvent_NeedLoad);
			f.fillEvent = null;
			treatEventTable.Add (EventTypeEnum.NeedLoad, f);
		}
		protected virtual void TreatEvent_CommandDone (Event ev, DatabaseObject.TreatEventResult res)
		{
			if (ev.EventType != EventTypeEnum.CommandDone)
				return;
			// Chooses the expected order by the owner's type. A completion of any other order
			// returns without setting any flag.
			if (obj is DeviceServer)
			{
				if (ev.OrderType != Order.en_Type.LoadConfig)
					return;

			}
			else
			{
				if (ev.OrderType != Order.en_Type.LoadTables)
					return;

			}
			res.treated = true;
			
			// Error keeps the state, and only Ok clears the need. Journal is set after the switch
			// for every sub-type, so each matching completion is journaled even when the state
			// does not change.
			switch (ev.SubEventType)
			{
				case SubEventTypeEnum.Error:
					break;
				case SubEventTypeEnum.Ok:
					if (CurrentState != State.NotNeed)
						CurrentState = State.NotNeed;
					break;
			}
			res.journal = true;
		}
		protected virtual void TreatEvent_NeedLoad (Event ev, DatabaseObject.TreatEventResult res)
		{
			if (ev.EventType != EventTypeEnum.NeedLoad)
				return;
			res.treated = true;
			// Unlike the other handlers, a repeat here clears journal explicitly, overriding any
			// value res already had.
			if (CurrentState == State.Need)
			{
				res.journal = false;
				return;
			}
			CurrentState = State.Need;
			res.journal = true;
		}

		/// <summary>
		/// NotNeed yields an empty string. Unknown and out-of-range values give the unknown label.
		/// </summary>
		public override string GetCurrentStateName()
		{
			switch (CurrentState)
			{
				case State.Unknown:
					return CommonLibraryContext.lsResourse.NeedLoadState_Unknown;
				case State.NotNeed:
					return "";
				case State.Need:
					return CommonLibraryContext.lsResourse.NeedLoadState_Need;
				default:
					return CommonLibraryContext.lsResourse.NeedLoadState_Unknown;
			}
		}
	}
}

/*
 * Tracks an object's configuration status from Config events, keyed on the event's sub-type. The
 * states are Ok, Error and NeedRestartDS. For Error, configType keeps the error type, so a new
 * kind of error counts as a change. Config events are always marked treated, but journaled only
 * when the state or error type changes. The handler has no fill callback.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	[Serializable]
	public class DatabaseObjectState_Config : DatabaseObjectState
	{
		public enum State
		{
			Unknown = 0,
			Ok = 1,
			Error = 2,
			NeedRestartDS = 3
		}

		public State CurrentState
		{
			get {return state;}
			set {state = value;}
		}

		/// <summary>
		/// The ConfigErrorType of the current Error state. It is -1 in any other state and at
		/// start.
		/// </summary>
		protected int configType = -1;

		protected State state = State.Unknown;

		public DatabaseObjectState_Config (DatabaseObject obj) : base (obj)
		{
			DatabaseObjectState.TreatEventFunctions f = new TreatEventFunctions();
			f.treatEvent = new DTreatEvent (TreatEvent_Config);
			f.fillEvent = null;
			treatEventTable.Add (EventTypeEnum.Config, f);
		}
		
		protected virtual void TreatEvent_Config (Event ev, DatabaseObject.TreatEventResult res)
		{
			if (ev.EventType != EventTypeEnum.Config)
				return;
			res.treated = true;
			switch (ev.SubEventType)
			{
				case SubEventTypeEnum.Error:
					// A repeat Error is skipped only when its error type matches the stored one.
					// Example: errors with type 3 and then type 5 are both journaled, while 3
					// followed by 3 is journaled once.
					if (CurrentState == State.Error && configType == ev.ConfigErrorType)
						return;
					CurrentState = State.Error;
					configType = ev.ConfigErrorType;
					break;				
				case SubEventTypeEnum.Ok:
					if (CurrentState == State.Ok)
						return;
					CurrentState = State.Ok;
					configType = -1;
					break;
				case SubEventTypeEnum.NeedRestartDS:
					if (CurrentState == State.NeedRestartDS)
						return;
					CurrentState = State.NeedRestartDS;
					configType = -1;
					break;
			}
			// Sub-types outside the three cases reach this line with the state unchanged, so they
			// are journaled too.
			res.journal = true;
		}

		/// <summary>
		/// Ok yields an empty string. Unknown and unlisted values give the unknown label.
		/// </summary>
		public override string GetCurrentStateName()
		{
			switch (CurrentState)
			{
				case State.Unknown:
					return CommonLibraryContext.lsResourse.ConfigState_Unknown;
				case State.Ok:
					return "";
				case State.Error:
					return CommonLibraryContext.lsResourse.ConfigState_Error;
				case State.NeedRestartDS:
					return CommonLibraryContext.lsResourse.ConfigState_NeedRestartDS;
				default:
					return CommonLibraryContext.lsResourse.ConfigState_Unknown;
			}
		}
	}
}

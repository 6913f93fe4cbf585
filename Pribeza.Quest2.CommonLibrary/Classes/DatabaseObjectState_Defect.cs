/*
 * Holds a defect state with a label for it. The constructor registers no handlers, so the base
 * TreatEvent rejects every event type and the state changes only through CurrentState.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	[Serializable]
	public class DatabaseObjectState_Defect : DatabaseObjectState
	{
		public enum State
		{
			Unknown = 0,
			Normal = 1,
			Defect = 2
		}

		public State CurrentState
		{
			get {return state;}
			set {state = value;}
		}

		protected State state = State.Unknown;

		public DatabaseObjectState_Defect (DatabaseObject obj) : base (obj)
		{
		}

		/// <summary>
		/// Normal yields an empty string. Unknown and out-of-range values give the unknown label.
		/// </summary>
		public override string GetCurrentStateName()
		{
			switch (CurrentState)
			{
				case State.Unknown:
					return CommonLibraryContext.lsResourse.DefectState_Unknown;
				case State.Normal:
					return "";
				case State.Defect:
					return CommonLibraryContext.lsResourse.DefectState_Defect;
				default:
					return CommonLibraryContext.lsResourse.DefectState_Unknown;
			}
		}

	}
}

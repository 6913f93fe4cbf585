/*
 * Serializable value type describing a time-control report: its type, the target object kind and
 * id, a date range, an optional time-of-day filter, an absence type and an interval.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	[Serializable]
	public struct TimeControlReport
	{
		public en_TimeControlReportType		type;
        
        public en_WTReportObject    object_type;
		public int					object_id;
		/// <summary>
		/// Fields marked NonSerialized are skipped by the runtime formatters. After a round trip,
		/// only type, object_type and object_id keep their values; the rest return as defaults.
		/// </summary>
		[NonSerialized]
        public DateTime       		dateBegin;
		[NonSerialized]
        public DateTime       		dateEnd;

		[NonSerialized]
        public bool                 day_time_filtering;
		[NonSerialized]
        public DateTime             timeFilterBegin;
		[NonSerialized]
        public DateTime             timeFilterEnd;

		[NonSerialized]
        public int               	absenceTypeId;

		[NonSerialized]
        public en_WTReportInterval	interval_type;
	}
}

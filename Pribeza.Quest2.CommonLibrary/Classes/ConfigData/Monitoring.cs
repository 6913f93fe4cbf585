namespace Pribeza.Quest2.CommonLibrary.Classes.ConfigData
{
	public abstract class Monitoring
	{
		public enum EventsJournalLimitingType
		{
			NotLimiting = 1,
			CountLimiting,
			DayPeriodLimiting,
			MaximumNumberOfStoredEvents = CountLimiting,
			TimeIntervalForStoringEvents = DayPeriodLimiting
		}

		private int monitoringRequestIntrval = 1000; //in millisec

		private Monitoring.EventsJournalLimitingType limitingType = Monitoring.EventsJournalLimitingType.CountLimiting;
		private int maxEventsCount = 500;
		private int maxDaysCount = 1;

		/// <summary>
		/// Í‡ÒÚÓÈÍË ÔÂËÓ‰‡ Á‡ÔÓÒ‡ ÒÓ·˚ÚËÈ
		/// </summary>
		public int MonitoringRequestIntrval
		{
			get { return monitoringRequestIntrval; }
			set { monitoringRequestIntrval = value; }
		}
		/// <summary>
		/// ÒÔÓÒÓ· ÓÍ‡ÌˇÌËˇ ÊÛÌ‡Î‡ ÒÓ·˚ÚËÈ
		/// </summary>
		public Monitoring.EventsJournalLimitingType LimitingType
		{
			get { return limitingType; }
			set { limitingType = value; }
		}
		/// <summary>
		/// Ï‡ÍÒËÏ‡Î¸ÌÓÂ ÍÓÎËˇÒÚ‚Ó ÒÓ·˚ÚËÈ AccessPoint EventsJournal éé‡
		/// </summary>
		public int MaxEventsCount
		{
			get { return maxEventsCount; }
			set { maxEventsCount = value; }
		}
		/// <summary>
		/// ÚÓ˜ÌÓÒÚ¸ ‚˚Ó‡ÌËˇ ‡ı˛˘ÂÏÂÈÒˇ ÒÓ·˚ÚËÈ
		/// </summary>
		public int MaxDaysCount
		{
			get { return maxDaysCount; }
			set { maxDaysCount = value; }
		}
	}
}

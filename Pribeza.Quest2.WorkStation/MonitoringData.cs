namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Summary description for MonitoringData.
	/// </summary>
	public class MonitoringData : CommonLibrary.Classes.ConfigData.Monitoring
	{
		/// <summary>
		/// This class adds nothing of its own; all its state is inherited from
		/// CommonLibrary.Classes.ConfigData.Monitoring.
		/// </summary>
		public MonitoringData ()
		{
		}
	}
}

namespace Pribeza.Quest2.CommonLibrary.Classes.ConfigData
{
	public class VersionComponentsData
	{
		/// <summary>
		/// DB
		/// </summary>
		private VersionComponent versionDB = new VersionComponent("DB", 0, 0, 0, 0);
		/// <summary>
		/// DB
		/// </summary>
		public VersionComponent VersionDB
		{
			get { return versionDB; }
			set { versionDB = value; }
		}
		/// <summary>
		/// WS
		/// </summary>
		private VersionComponent versionWS = new VersionComponent("WS", 0, 0, 0, 0);
		/// <summary>
		/// WS
		/// </summary>
		public VersionComponent VersionWS
		{
			get { return versionWS; }
			set { versionWS = value; }
		}
		/// <summary>
		/// DS_Quest
		/// </summary>
		private VersionComponent versionDS_Quest = new VersionComponent("DS_Quest", 0, 0, 0, 0);
		/// <summary>
		/// DS_Quest
		/// </summary>
		public VersionComponent VersionDS_Quest
		{
			get { return versionDS_Quest; }
			set { versionDS_Quest = value; }
		}
	}
}

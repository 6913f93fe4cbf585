using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Формирование отчета учета рабочего времени по проходам журнала и графикам работы
	/// </summary>
	public class cl_TimeControlResource
	{
		private ModelBase model;
		private int queryTimeout;
		private TimeControlParams settings;

		public cl_TimeControlResource(ModelBase model, int queryTimeout)
		{
			this.model = model;
			this.queryTimeout = queryTimeout;
		}

		public TimeControlParams Settings
		{
			get { return settings; }
			set { settings = value; }
		}

		public OperationResult MakeReport(TimeControlReport report)
		{
			throw new NotImplementedException("cl_TimeControlResource.MakeReport");
		}
	}
}

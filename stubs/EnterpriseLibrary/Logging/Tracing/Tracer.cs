// Stand-in for Enterprise Library 1.x Logging: a Tracer logs the start and the end of an activity.
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Tracing
{
	public class Tracer : IDisposable
	{
		readonly string category;

		public Tracer(string category) : this(category, Guid.NewGuid().ToString()) { }

		public Tracer(string category, string activityId)
		{
			this.category = category;
			Logger.Write("Start trace " + activityId, category, 5, 1, Severity.Information, "Tracer", null);
		}

		public void Dispose()
		{
			Logger.Write("End trace", category, 5, 1, Severity.Information, "Tracer", null);
		}
	}
}

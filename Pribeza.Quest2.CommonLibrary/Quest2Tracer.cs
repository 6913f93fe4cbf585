/*
 * A Tracer that always uses the Trace category name, optionally with an activity string passed to
 * the base Tracer.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging.Tracing;

namespace Pribeza.Quest2.CommonLibrary
{
    public class Quest2Tracer :  Tracer 
    {
        public Quest2Tracer() : base(LogEventCategory.Trace.ToString())
        {}

        public Quest2Tracer(string activity) : base(LogEventCategory.Trace.ToString(), activity)
        {}
    }
}

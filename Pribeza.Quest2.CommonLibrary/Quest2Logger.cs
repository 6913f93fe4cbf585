/*
 * Routes logging to the Enterprise Library Logger through one private InnerWrite. The public Write
 * overloads fill in category, priority, event id and severity from defaults where the caller omits
 * them. Exceptions are logged with their source and stack trace in a property table, at top
 * priority and Error severity. A failed logger call is caught, and a second attempt reports the
 * failure under the Trace category. Any error in that second attempt is discarded, so Write does
 * not propagate exceptions from the logger calls.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Collections;
using System.ComponentModel;

namespace Pribeza.Quest2.CommonLibrary
{
    /// <summary>
    /// Priority numbers handed to the logger as ints. Always is Int32.MaxValue, the same value that
    /// the start/stop and exception writes pass directly.
    /// </summary>
    public enum LogEventPriority {
        Never = 0,
        Seldom = 10,
        Sometimes = 20,
        Often = 30,
        Always = Int32.MaxValue
    }

    /// <summary>
    /// Event ids; only 0 exists, and every write uses it.
    /// </summary>
    public enum LogEventId {_0 = 0}

    /// <summary>
    /// Category names reach the logger through ToString(). Error is an alias with the same value as
    /// Errors.
    /// </summary>
    public enum LogEventCategory {General, Trace, Errors, Error = Errors }
    public enum LogEventStandart { Start, Stop }

    /// <summary>
    /// The Write overloads cast these numerically to the Enterprise Library Severity. The cast
    /// keeps the number, so each value means what its name says only while it equals the Severity
    /// member of the same name.
    /// </summary>
    public enum LogEventType
    {
        Unspecified = 0,
        Information = 1,
        Warning = 2,
        Error = 3
    }

	/// <summary>
	/// Summary description for Quest2Logger.
	/// </summary>
	public abstract class Quest2Logger
	{
        /// <summary>
        /// Defaults for overloads that omit these arguments: event id 0, priority Sometimes (20)
        /// and Information severity. The default category is an empty string passed inline.
        /// </summary>
        static private LogEventId defaultEventId = LogEventId._0;
        static private LogEventPriority defaultPriority = LogEventPriority.Sometimes;
        static private Microsoft.Practices.EnterpriseLibrary.Logging.Severity defaultSeverity = Microsoft.Practices.EnterpriseLibrary.Logging.Severity.Information;
        

		static public void Write(object message)
		{
            InnerWrite(message, "", (int)defaultPriority, (int)defaultEventId, defaultSeverity, null);
		}
        
		static public void Write(object message, LogEventPriority priority)
		{
           InnerWrite(message, "", (int)priority, (int)defaultEventId, defaultSeverity, null);
		}

		static public void Write(object message, LogEventType severity)
		{
            InnerWrite(message, "", (int)defaultPriority, (int)defaultEventId, (Microsoft.Practices.EnterpriseLibrary.Logging.Severity)severity, null);
		}

		/// <summary>
		/// Category overloads pass the enum name, so LogEventCategory.Trace becomes "Trace".
		/// </summary>
		static public void Write(object message, LogEventCategory category)
		{
			InnerWrite(message, category.ToString(), (int)defaultPriority, (int)defaultEventId, defaultSeverity, null);
		}

        static public void Write(object message, LogEventType severity, LogEventPriority priority)
        {
            InnerWrite(message, "", (int)priority, (int)defaultEventId, (Microsoft.Practices.EnterpriseLibrary.Logging.Severity)severity, null);
        }

		static public void Write(object message, LogEventCategory category, LogEventPriority priority)
		{
            InnerWrite(message, category.ToString(), (int)priority, (int)defaultEventId, defaultSeverity, null);
		}

		static public void Write(object message, LogEventCategory category, LogEventType severity, LogEventPriority priority)
		{
            InnerWrite(message, category.ToString(), (int)priority, (int)defaultEventId, (Microsoft.Practices.EnterpriseLibrary.Logging.Severity)severity, null);
		}

		/// <summary>
		/// The caller's dictionary is handed to the logger as its extended properties.
		/// </summary>
		static public void Write(object message, LogEventCategory category, IDictionary properties)
		{
			InnerWrite(message, category.ToString(), (int)defaultPriority, (int)defaultEventId, defaultSeverity, properties);
		}

        /// <summary>
        /// Start and Stop write their resource messages at int.MaxValue priority with the default
        /// id and severity. Any other value writes nothing.
        /// </summary>
        static public void Write(LogEventStandart standart)
        {
            switch (standart)
            {
                case LogEventStandart.Start:
                    InnerWrite(CommonLibraryContext.lsResourse.Quest2LoggerStartMsg, "", int.MaxValue, (int)defaultEventId, defaultSeverity, null);
                    break;

                case LogEventStandart.Stop:
                    InnerWrite(CommonLibraryContext.lsResourse.Quest2LoggerStopMsg, "", int.MaxValue, (int)defaultEventId, defaultSeverity, null);
                    break;
            }
        }
        

		/// <summary>
		/// Shorthand that passes showAssert as true.
		/// </summary>
		static public void Write(Exception e)
		{
            Write(e, true);
		}
        
        /// <param name="showAssert">Должно ли показываться окно Assert?</param>
		static public void Write(Exception e, bool showAssert)
		{
			// Attaches the exception's source and stack trace as named properties alongside the
			// exception object itself.
			Hashtable properties = new Hashtable();
			properties.Add("Exception.Source", e.Source);
			properties.Add("Exception.StackTrace", e.StackTrace);
            // Native codes 1500 to 1503 (event log file corrupt, event log can't start, log file
            // full, event log file changed) clear showAssert before the write.
            if (e is Win32Exception)
            {
                switch ((e as Win32Exception).NativeErrorCode)
                {
                    case CommonConst.ERROR_EVENTLOG_FILE_CORRUPT:
                    case CommonConst.ERROR_EVENTLOG_CANT_START:
                    case CommonConst.ERROR_LOG_FILE_FULL:
                    case CommonConst.ERROR_EVENTLOG_FILE_CHANGED:
                        showAssert = false;
                        break;
                }
            }
            // The exception object itself is the message. It is logged under the Errors category
            // name at int.MaxValue priority with Error severity.
            InnerWrite(e, LogEventCategory.Errors.ToString(), int.MaxValue, (int)defaultEventId, Microsoft.Practices.EnterpriseLibrary.Logging.Severity.Error, properties, showAssert);
        }
		
		/// <summary>
		/// Path for non-exception writes, which passes showAssert as true.
		/// </summary>
		static private void InnerWrite(object message, string category, int priority, int eventId, Microsoft.Practices.EnterpriseLibrary.Logging.Severity severity, IDictionary properties)
		{
            InnerWrite(message, category, priority, eventId, severity, properties, true);
        }

        /// <summary>
        /// Writes through Logger.Write with an empty title. If that throws, it tries once to log a
        /// text built from the failure and the original message, under Trace at int.MaxValue
        /// priority. Any failure in that attempt is swallowed, including a null message whose
        /// ToString() throws.
        /// </summary>
        static private void InnerWrite(object message, string category, int priority, int eventId, Microsoft.Practices.EnterpriseLibrary.Logging.Severity severity, IDictionary properties, bool showAssert)
        {
            try
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(message, category, priority, eventId, severity, "", properties);
            }
            catch(Exception ex)
            {
                try
                {
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(CommonLibraryContext.lsResourse.Quest2LoggerExceptionInWrite(ex.ToString(), message.ToString()), LogEventCategory.Trace.ToString(), int.MaxValue, eventId, Microsoft.Practices.EnterpriseLibrary.Logging.Severity.Error, "", properties);
                }
                catch
                {}
            }
		}
	}
}

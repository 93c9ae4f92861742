/*
 * Declares the logging contract that the shared code writes to, so each program can supply its own
 * file and event-log sinks. Initialize takes the log directory and file options. Disposal comes
 * from IDisposable, so the owner of an instance must dispose it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Intel.DSA.CommonCore.Interfaces
{
    /// <summary>
    /// Logging behind an interface, so each program can route trace and event log calls its own way.
    /// </summary>
    public interface ILogging : IDisposable
    {
        /// <summary>
        /// Lets callers check whether the logger is active before they log.
        /// </summary>
        bool IsActive { get; }

        /// <summary>
        /// Only logDirectory is required. Omitted arguments default to no file name, an unshared
        /// log and rolling logs.
        /// </summary>
        void Initialize(string logDirectory, string fileName = null, bool sharedLog = false, bool rollingLogs = true);

        void SaveLogFile(string contents, string fileName);

        void SaveLogFile(XmlDocument document, string fileName);

        void SaveLogFileNoBackup(string contents, string fileName);

        /// <summary>
        /// When callingMemberName is left out, the compiler fills in the name of the calling
        /// member. The type tells which class the entry comes from.
        /// </summary>
        void TraceError(string message, Type type, [CallerMemberName] string callingMemberName = "");

        /// <summary>
        /// Overloads that take data carry an extra text beside the message.
        /// </summary>
        void TraceError(string message, string data, Type type, [CallerMemberName] string callingMemberName = "");

        /// <summary>
        /// Overloads that take an exception pass the exception object itself, not only its message.
        /// </summary>
        void TraceError(Exception ex, Type type, [CallerMemberName] string callingMemberName = "");

        void TraceError(Exception ex, string data, Type type, [CallerMemberName] string callingMemberName = "");

        void TraceError(string message, Exception ex, Type type, [CallerMemberName] string callingMemberName = "");

        void TraceError(string message, Exception ex, string data, Type type, [CallerMemberName] string callingMemberName = "");

        void TraceInformation(string message, Type type, [CallerMemberName] string callingMemberName = "");

        void TraceInformation(string message, string data, Type type, [CallerMemberName] string callingMemberName = "");

        void TraceWarning(string message, Type type, [CallerMemberName] string callingMemberName = "");

        void TraceWarning(string message, string data, Type type, [CallerMemberName] string callingMemberName = "");

        void TraceWarning(Exception ex, Type type, [CallerMemberName] string callingMemberName = "");

        void TraceWarning(string message, Exception ex, Type type, [CallerMemberName] string callingMemberName = "");

        void TraceWarning(string message, Exception ex, string data, Type type, [CallerMemberName] string callingMemberName = "");

        /// <summary>
        /// The three event-log methods take one message each, sorted by level: error, info and
        /// warning.
        /// </summary>
        void WriteErrorToEventLog(string errorMessage, Type type, [CallerMemberName] string callingMemberName = "");

        void WriteInfoToEventLog(string infoMessage, Type type, [CallerMemberName] string callingMemberName = "");

        void WriteWarningToEventLog(string warningMessage, Type type, [CallerMemberName] string callingMemberName = "");
    }
}

using Intel.DSA.CommonCore.Interfaces;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using WixToolset.BootstrapperApplicationApi;

/*
 Note: the intent of this class and the utilities is to simplify usage of ILogging in the WiX bundle.
 The vast majority of needs is as simple as routing messages to IEngine.Log, so that's the focus of this class.
 It will not provide as complete a set of functionality as the actual ILogging.
 */

namespace BootstrapperUI.Controllers
{
    /// <summary>
    /// Reduced ILogging that routes trace calls to IEngine.Log as single lines. File saving,
    /// initialization and event log members do nothing.
    /// </summary>
    class InstallerLoggingController : ILogging
    {
        private IEngine _engine;

        /// <summary>
        /// Counts as active only when an engine was supplied.
        /// </summary>
        bool ILogging.IsActive => _engine != null;

        public InstallerLoggingController(IEngine bootstrapperEngine)
        {
            _engine = bootstrapperEngine;
        }

        /// <summary>
        /// Holds no resources of its own, so there is nothing to release.
        /// </summary>
        public void Dispose()
        { }

        /// <summary>
        /// Empty on purpose. The engine decides where its log goes, so directory and rolling
        /// settings are ignored.
        /// </summary>
        public void Initialize(string logDirectory, string fileName = null, bool sharedLog = false, bool rollingLogs = true)
        { }

        public void SaveLogFile(string contents, string fileName)
        { }

        public void SaveLogFile(XmlDocument document, string fileName)
        { }

        public void SaveLogFileNoBackup(string contents, string fileName)
        { }

        /// <summary>
        /// Writes the error to the log file
        /// </summary>
        /// <param name="message">An informational message about the error</param>
        /// <param name="type">The class name where the error occurred</param>
        /// <param name="callingMemberName">The method name where the error occurred</param>
        public void TraceError(string message, Type type, [CallerMemberName] string callingMemberName = "")
        {
            // callingMemberName is accepted for interface compatibility but is not written to the
            // log.
            Log(LogLevel.Error, type, message);
        }

        /// <summary>
        /// Writes the error to the log file
        /// </summary>
        /// <param name="data">additional info to the exception</param>
        /// <param name="message">An informational message about the error</param>
        /// <param name="type">The class name where the error occurred</param>
        /// <param name="callingMemberName">The method name where the error occurred</param>
        public void TraceError(string message, string data, Type type, [CallerMemberName] string callingMemberName = "")
        {
            Log(LogLevel.Error, type, message, data);
        }

        /// <summary>
        /// Writes the error to the log file
        /// </summary>
        /// <param name="ex">The exception to write to the log file</param>
        /// <param name="type">The class name where the error occurred</param>
        /// <param name="callingMemberName">The method name where the error occurred</param>
        public void TraceError(Exception ex, Type type, [CallerMemberName] string callingMemberName = "")
        {
            // With no message or data, the line holds only the type and the exception text.
            Log(LogLevel.Error, type, null, null, ex);
        }

        /// <summary>
        /// Writes the error to the log file
        /// </summary>
        /// <param name="ex">the exception</param>
        /// <param name="data">additional info to the exception</param>
        /// <param name="type">The class name where the error occurred</param>
        /// <param name="callingMemberName">The method name where the error occurred</param>
        public void TraceError(Exception ex, string data, Type type, [CallerMemberName] string callingMemberName = "")
        {
            Log(LogLevel.Error, type, null, data, ex);
        }

        /// <summary>
        /// Writes the error to the log file
        /// </summary>
        /// <param name="message">An informational message about the error</param>
        /// <param name="ex">The exception to write to the log file</param>
        /// <param name="type">The class name where the error occurred</param>
        /// <param name="callingMemberName">The method name where the error occurred</param>
        public void TraceError(string message, Exception ex, Type type, [CallerMemberName] string callingMemberName = "")
        {
            Log(LogLevel.Error, type, message, null, ex);
        }

        /// <summary>
        /// Writes the error to the log file
        /// </summary>
        /// <param name="message">An informational message about the error</param>
        /// <param name="ex">the exception</param>
        /// <param name="data">additional info to the exception</param>
        /// <param name="type">The class name where the error occurred</param>
        /// <param name="callingMemberName">The method name where the error occurred</param>
        public void TraceError(string message, Exception ex, string data, Type type, [CallerMemberName] string callingMemberName = "")
        {
            Log(LogLevel.Error, type, message, data, ex);
        }

        /// <summary>
        /// Writes information to the log file
        /// </summary>
        /// <param name="message">An informational message to write to the log file</param>
        /// <param name="type">The class name where the information message occurred</param>
        /// <param name="callingMemberName">The method name where the information message occurred</param>
        public void TraceInformation(string message, Type type, [CallerMemberName] string callingMemberName = "")
        {
            // Information maps to LogLevel.Standard.
            Log(LogLevel.Standard, type, message);
        }

        /// <summary>
        /// Writes information to the log file
        /// </summary>
        /// <param name="message">An informational message to write to the log file</param>
        /// <param name="data">additional info to the exception</param>
        /// <param name="type">The class name where the information message occurred</param>
        /// <param name="callingMemberName">The method name where the information message occurred</param>
        public void TraceInformation(string message, string data, Type type, [CallerMemberName] string callingMemberName = "")
        {
            Log(LogLevel.Standard, type, message, data);
        }

        /// <summary>
        /// Writes warnings to the log file
        /// </summary>
        /// <param name="message">An informational message about the warning</param>
        /// <param name="type">The class name where the warning occurred</param>
        /// <param name="callingMemberName">The method name where the warning occurred</param>
        public void TraceWarning(string message, Type type, [CallerMemberName] string callingMemberName = "")
        {
            // Warnings are also logged at LogLevel.Standard, so the level alone does not tell them
            // apart from information.
            Log(LogLevel.Standard, type, message);
        }

        /// <summary>
        /// Writes warnings to the log file
        /// </summary>
        /// <param name="message">An informational message about the warning</param>
        /// <param name="data">additional info to the exception</param>
        /// <param name="type">The class name where the warning occurred</param>
        /// <param name="callingMemberName">The method name where the warning occurred</param>
        public void TraceWarning(string message, string data, Type type, [CallerMemberName] string callingMemberName = "")
        {
            Log(LogLevel.Standard, type, message, data);
        }

        /// <summary>
        /// Writes warnings to the log file
        /// </summary>
        /// <param name="ex">The exception to write to the log file</param>
        /// <param name="type">The class name where the warning occurred</param>
        /// <param name="callingMemberName">The method name where the warning occurred</param>
        public void TraceWarning(Exception ex, Type type, [CallerMemberName] string callingMemberName = "")
        {
            Log(LogLevel.Standard, type, null, null, ex);
        }

        /// <summary>
        /// Writes warnings to the log file
        /// </summary>
        /// <param name="message">An informational message about the warning</param>
        /// <param name="ex">The exception to write to the log file</param>
        /// <param name="type">The class name where the warning occurred</param>
        /// <param name="callingMemberName">The method name where the warning occurred</param>
        public void TraceWarning(string message, Exception ex, Type type, [CallerMemberName] string callingMemberName = "")
        {
            Log(LogLevel.Standard, type, message, null, ex);
        }

        /// <summary>
        /// Writes warnings to the log file
        /// </summary>
        /// <param name="message">An informational message about the warning</param>
        /// <param name="data">additional info to the exception</param>
        /// <param name="ex">the exception</param>
        /// <param name="type">The class name where the warning occurred</param>
        /// <param name="callingMemberName">The method name where the warning occurred</param>
        public void TraceWarning(string message, Exception ex, string data, Type type, [CallerMemberName] string callingMemberName = "")
        {
            Log(LogLevel.Standard, type, message, data, ex);
        }

        /// <summary>
        /// Writes the error to the Windows event log
        /// </summary>
        /// <param name="errorMessage">An error message to write to the Windows event log</param>
        /// <param name="type">The class name where the event log information occurred</param>
        /// <param name="callingMemberName">The method name where the event log information occurred</param>
        public void WriteErrorToEventLog(string errorMessage, Type type, [CallerMemberName] string callingMemberName = "")
        { }

        /// <summary>
        /// Writes information to the Windows event log
        /// </summary>
        /// <param name="infoMessage">An information message to write to the Windows event log</param>
        /// <param name="type">The class name where the event log information occurred</param>
        /// <param name="callingMemberName">The method name where the event log information occurred</param>
        public void WriteInfoToEventLog(string infoMessage, Type type, [CallerMemberName] string callingMemberName = "")
        { }

        /// <summary>
        /// Writes a warning to the Windows event log
        /// </summary>
        /// <param name="warningMessage">An warning message to write to the Windows event log</param>
        /// <param name="type">The class name where the event log information occurred</param>
        /// <param name="callingMemberName">The method name where the event log information occurred</param>
        public void WriteWarningToEventLog(string warningMessage, Type type, [CallerMemberName] string callingMemberName = "")
        { }

        /// <summary>
        /// Builds "&lt;type&gt;: &lt;message&gt; &lt;data&gt; &lt;exception&gt;" and skips null or
        /// empty parts. For example, type Foo with message "x" and nothing else gives "Foo: x".
        /// </summary>
        private void Log(LogLevel level, Type type, string message = null, string data = null, Exception ex = null)
        {
            // Every exception is swallowed, including a null engine, so a logging problem cannot
            // end setup.
            try
            {
                StringBuilder builder = new StringBuilder();

                // A null type still writes the colon, because interpolation renders null as empty.
                builder.Append($"{type}:");

                if (!string.IsNullOrEmpty(message))
                {
                    builder.Append($" {message}");
                }

                if (!string.IsNullOrEmpty(data))
                {
                    builder.Append($" {data}");
                }

                if (ex != null)
                {
                    // Exception.ToString adds the stack trace and inner exceptions, so one entry
                    // can span many lines.
                    builder.Append($" {ex.ToString()}");
                }

                _engine.Log(level, builder.ToString());
            }
            catch
            {
                // Logging failures are ignored instead of crashing.
            }
        }
    }
}

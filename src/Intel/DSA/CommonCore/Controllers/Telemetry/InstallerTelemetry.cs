using Intel.DSA.CommonCore.Helpers;
using Intel.DSA.CommonCore.Models.Telemetry;
using System.Diagnostics;

namespace Intel.DSA.CommonCore.Controllers.Telemetry
{
    /// <summary>
    /// Allows the caller to write event telemetry.
    /// </summary>
    public class InstallerTelemetry : Interfaces.ITelemetryWriter
    {
        /// <summary>
        /// Writes telemetry data to the event log, if enabled and ready to do so.
        /// </summary>
        /// <param name="eventData">XML-encoded string containing the data.</param>
        /// <param name="telemetryEventId">The type of telemetry event.</param>
        /// <devdoc>
        /// Does nothing outside of production builds.
        /// </devdoc>
        public void WriteEvent(string eventData, TelemetryEventIds telemetryEventId)
        {
            // Non-production builds write nothing, not even to the event log.
            if (!Helpers.Common.IsProdBuild())
            {
                return;
            }

            if (null == eventData)
            {
                return;
            }

            // Writing needs the "DSAInstaller" event source to exist or be creatable; any failure
            // is swallowed so telemetry never breaks the install.
            try
            {
                using (EventLog eventLogger = new EventLog() { Source = "DSAInstaller" })
                {
                    // Log as an informational event.
                    eventLogger.WriteEntry(eventData, EventLogEntryType.Information,
                        (int)telemetryEventId);
                }
            }
            catch
            {
                // Do not throw an error, if telemetry fails that is a soft failure
            }
        }
    }
}

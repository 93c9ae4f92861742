using Intel.DSA.CommonCore.Helpers;
using Intel.DSA.CommonCore.Models;
using Intel.DSA.CommonCore.Models.Telemetry;
using Microsoft.Win32;
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace Intel.DSA.CommonCore.Controllers.Telemetry
{
    /// <summary>
    /// Helper class for logging telemetry within DSA.
    /// </summary>
    public class TelemetryController : Interfaces.ITelemetry
    {
        #region Inter-instance methods.

        private readonly Interfaces.ITelemetryWriter _telemetryWriter;

        private string _dsaVersion;

        /// <summary>
        /// C'tor. Stores the telemetry writer and the version string.
        /// </summary>
        public TelemetryController(Interfaces.ITelemetryWriter telemetryWriter, string dsaVersion)
        {
            _telemetryWriter = telemetryWriter;
            _dsaVersion = dsaVersion;
        }

        #endregion // Inter-instance methods.

        #region Event Construction.

        /// <summary>
        /// Matches a percent sign followed by digits, e.g. "%12"; the captured digits are kept by
        /// the replacement below.
        /// </summary>
        private static readonly Regex _illegalEventDataPattern = new Regex(@"%(?<num>\d+)",
            RegexOptions.Multiline | RegexOptions.Compiled);

        /// <summary>
        /// Performs event type construction and then builds an event safe XML string based on the event.
        /// </summary>
        /// <param name="telemetryObject">The telemetry object to convert to XML.</param>
        /// <returns>The XML string (as safe for event data as possible), or `null`</returns>
        public static string ConvertTelemetryObjectToEventSafeXml(TelemetryEventBase telemetryObject)
        {
            try
            {
                // To make it easier to do string preservation, this section of the code makes
                // the more naive assumption that there is a one-to-one mapping of properties from
                // a suitable class representing an event to its inputs.
                XmlSerializer serializer = new XmlSerializer(telemetryObject.GetType());
                XmlWriterSettings settings = new XmlWriterSettings() { OmitXmlDeclaration = true };
                StringWriter writer = null;

                try
                {
                    writer = new StringWriter();
                    using (XmlWriter xml = XmlWriter.Create(writer, settings))
                    {
                        // Write the event validation data out.
                        serializer.Serialize(xml, telemetryObject);
                        string resultXml = writer.ToString();

                        // IE11/Windows 10 Event Log defect: Can't roundtrip percent-encoded strings
                        //
                        // The event viewer, for all cases, including the new Windows 10 versions of Event Viewer,
                        // don't play well with the basic form of event log messages. Look for strings of the form
                        // "%nnnn" which appear to be references to a string in the Windows binary for localization
                        // purposes and then replace the "%" with its '$' equivalent -- they will then cease to be
                        // seen by the event log viewer as anything special. Writers of monitoring agents will also
                        // be able to see these as being natural "%" at the number level.
                        resultXml = _illegalEventDataPattern.Replace(resultXml, "$$${num}");

                        // If the event is too big, then we should bail out.
                        if (resultXml.Length > 31839)
                        {
                            return null;
                        }

                        return resultXml;
                    }
                }
                finally
                {
                    // If the StringWriter constructor threw, writer is still null here and Dispose
                    // raises an exception that the outer catch absorbs.
                    writer.Dispose();
                }
            }
            catch
            {
            }

            return null;
        }

        #endregion // Event Construction.

        /// <summary>
        /// Insert a DSA Installed event into the EventLog.
        /// </summary>
        /// <param name="installResult">The result of the install operation (Pass, Fail or "Not Tried")</param>
        /// <param name="source">The source of the install operation</param>
        public void RecordAppInstall(string installResult, TelemetryInstallerType source)
        {
            if (string.IsNullOrWhiteSpace(installResult))
            {
                return;
            }

            // Build the event...
            TelemetryEventAppInstall appInstallEvent = new TelemetryEventAppInstall(installResult, source, this._dsaVersion);
            string eventXml = ConvertTelemetryObjectToEventSafeXml(appInstallEvent);

            // Let the writer decide whether or not to write out the event and how.
            _telemetryWriter.WriteEvent(eventXml, appInstallEvent.EventId);
        }

        /// <summary>
        /// Insert a DSA Uninstalled event into the EventLog.
        /// </summary>
        /// <param name="uninstallResult">The result of the uninstall operation (Pass or Fail)</param>
        /// <param name="source">The source of the uninstall operation</param>
        public void RecordAppUninstall(string uninstallResult, TelemetryInstallerType source)
        {
            if (string.IsNullOrWhiteSpace(uninstallResult))
            {
                return;
            }

            // Build the event...
            TelemetryEventAppUninstall appUninstallEvent = new TelemetryEventAppUninstall(uninstallResult, source, this._dsaVersion);
            string eventXml = ConvertTelemetryObjectToEventSafeXml(appUninstallEvent);

            // Let the writer decide whether or not to write out the event and how.
            _telemetryWriter.WriteEvent(eventXml, appUninstallEvent.EventId);
        }

        /// <summary>
        /// Insert a DSA Upgraded event into the EventLog.
        /// </summary>
        /// <param name="upgradeResult">The result of the upgrade operation (Pass or Fail)</param>
        /// <param name="previousVersion">The DSA version before upgrading</param>
        /// <param name="source">The source of the upgrade operation</param>
        public void RecordAppUpgrade(string upgradeResult, string previousVersion, TelemetryInstallerType source)
        {
            if (string.IsNullOrWhiteSpace(upgradeResult) || string.IsNullOrWhiteSpace(previousVersion))
            {
                return;
            }

            // Make sure that this is an upgrade and not a restart
            if (previousVersion == this._dsaVersion)
            {
                // This is a restart. Do not record any telemetry
                return;
            }

            // Build the event...
            TelemetryEventAppUpgrade appUpgradeEvent = new TelemetryEventAppUpgrade(previousVersion, upgradeResult, source, this._dsaVersion);
            string eventXml = ConvertTelemetryObjectToEventSafeXml(appUpgradeEvent);

            // Let the writer decide whether or not to write out the event and how.
            _telemetryWriter.WriteEvent(eventXml, appUpgradeEvent.EventId);
        }
    }
}

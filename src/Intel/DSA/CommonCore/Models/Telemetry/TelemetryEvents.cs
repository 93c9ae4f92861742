/*
 * Defines the install, uninstall and upgrade telemetry events as XML-serializable classes under
 * one abstract base, which gives each event its log id from TelemetryEventIds. A caller builds an
 * event with its full constructor, passing the result string, the installer type and the installed
 * DSA version. Each EventId matches the TelemetryEventIds value that ITelemetryWriter.WriteEvent
 * takes alongside the event data. The parameterless constructors exist for XmlSerializer.
 */
using System.Xml.Serialization;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    /// <summary>
    /// A telemetry event. Each public read/write property of a derived event is one of its inputs
    /// and is serialized to the event XML; the event id is not.
    /// </summary>
    public abstract class TelemetryEventBase
    {
        [XmlIgnore]
        public abstract TelemetryEventIds EventId { get; }
    }

    public class TelemetryEventAppInstall : TelemetryEventBase
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. An event built this way keeps
        /// null strings and a Source of 0, which names no TelemetryInstallerType member.
        /// </summary>
        public TelemetryEventAppInstall()
        {
        }

        public TelemetryEventAppInstall(string installResult, TelemetryInstallerType source, string dsaVersion)
        {
            InstallResult = installResult;
            Source = source;
            DsaVersion = dsaVersion;
        }

        public override TelemetryEventIds EventId => TelemetryEventIds.AppInstall;

        public string InstallResult { get; set; }

        /// <summary>
        /// XmlSerializer writes an enum by its member name, for example ForceUpgrade, not by its
        /// number.
        /// </summary>
        public TelemetryInstallerType Source { get; set; }

        public string DsaVersion { get; set; }
    }

    public class TelemetryEventAppUninstall : TelemetryEventBase
    {
        public TelemetryEventAppUninstall()
        {
        }

        public TelemetryEventAppUninstall(string uninstallResult, TelemetryInstallerType source, string dsaVersion)
        {
            UninstallResult = uninstallResult;
            Source = source;
            DsaVersion = dsaVersion;
        }

        public override TelemetryEventIds EventId => TelemetryEventIds.AppUninstall;

        public string UninstallResult { get; set; }

        public TelemetryInstallerType Source { get; set; }

        public string DsaVersion { get; set; }
    }

    public class TelemetryEventAppUpgrade : TelemetryEventBase
    {
        public TelemetryEventAppUpgrade()
        {
        }

        /// <summary>
        /// This takes previousVersion before upgradeResult, the reverse of the order in
        /// ITelemetry.RecordAppUpgrade. Both are strings, so swapped arguments still compile.
        /// </summary>
        public TelemetryEventAppUpgrade(string previousVersion, string upgradeResult, TelemetryInstallerType source, string dsaVersion)
        {
            PreviousVersion = previousVersion;
            UpgradeResult = upgradeResult;
            Source = source;
            DsaVersion = dsaVersion;
        }

        public override TelemetryEventIds EventId => TelemetryEventIds.AppUpgrade;

        public string PreviousVersion { get; set; }

        public string UpgradeResult { get; set; }

        public TelemetryInstallerType Source { get; set; }

        public string DsaVersion { get; set; }
    }
}

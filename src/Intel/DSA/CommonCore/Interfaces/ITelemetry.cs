using Intel.DSA.CommonCore.Models.Telemetry;

namespace Intel.DSA.CommonCore.Interfaces
{
    /// <summary>
    /// Records the DSA install, uninstall and upgrade events.
    /// </summary>
    public interface ITelemetry
    {
        void RecordAppInstall(string installResult, TelemetryInstallerType source);

        void RecordAppUninstall(string uninstallResult, TelemetryInstallerType source);

        void RecordAppUpgrade(string upgradeResult, string previousVersion, TelemetryInstallerType source);
    }
}

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    /// <summary>
    /// The installer program that recorded an event, numbered as TelemetryInvokedProgramName.
    /// </summary>
    public enum TelemetryInstallerType
    {
        Installer = 1,
        ForceUpgrade,
        Wrapped,
        Uninstaller
    }
}

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    /// <summary>
    /// Event log ids of the telemetry events.
    /// </summary>
    public enum TelemetryEventIds
    {
        AppInstall = 1,
        AppUninstall,
        AppUpgrade
    }
}

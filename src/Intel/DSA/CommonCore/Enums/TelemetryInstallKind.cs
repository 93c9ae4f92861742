namespace Intel.DSA.CommonCore.Enums
{
    /// <summary>
    /// What an installer run does to DSA.
    /// </summary>
    public enum TelemetryInstallKind
    {
        Install,
        Upgrade,
        Uninstall
    }
}

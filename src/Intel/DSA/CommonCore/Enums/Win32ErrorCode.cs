namespace Intel.DSA.CommonCore.Enums
{
    /// <summary>
    /// Win32 error codes the installers act on.
    /// </summary>
    public enum Win32ErrorCode
    {
        Cancelled = 1223,
        InstallCanceledByUser = 1602,
        InstallAlreadyRunning = 1618,
        InstallSecureList = 1625
    }
}

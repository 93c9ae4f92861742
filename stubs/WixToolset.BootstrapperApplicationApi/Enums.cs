// Stands in for the WixToolset.BootstrapperApplicationApi package: the enum members this project names.
namespace WixToolset.BootstrapperApplicationApi
{
    /// <summary>
    /// These enums number their members from zero. WiX's LogLevel, Display and LaunchAction start
    /// with other members, so the numbers differ.
    /// </summary>
    public enum LogLevel
    {
        Standard,
        Verbose,
        Error
    }

    public enum Display
    {
        None,
        Passive,
        Full
    }

    public enum LaunchAction
    {
        Install,
        Uninstall,
        Repair
    }

    public enum Result
    {
        Ok,
        Cancel,
        TryAgain
    }

    public enum PackageState
    {
        Absent,
        Present,
        Obsolete,
        Superseded
    }

    public enum RelatedOperation
    {
        None,
        MinorUpdate,
        MajorUpgrade
    }

    public enum RelatedBundlePlanType
    {
        None,
        Downgrade
    }

    public enum ApplyRestart
    {
        None,
        RestartRequired,
        RestartInitiated
    }

    public enum CacheResolveOperation
    {
        None,
        Download
    }

    public enum ErrorType
    {
        Elevate,
        WindowsInstaller,
        HttpServerAuthentication,
        HttpProxyAuthentication
    }
}

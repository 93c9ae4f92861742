/*
 * Stages the bootstrapper interface can be in; view models choose their texts from it.
 */
namespace BootstrapperUI
{
    public enum InstallState
    {
        EverythingElse,
        CancellationPending,
        Cancelled,
        Installing,
        Repairing,
        Uninstalling,
        Finished,
        Error,
        OlderVersion,
        Unknown,
    }
}

/*
 * Process exit codes reported to telemetry: zero for success and a distinct negative value for
 * each failure kind. -7 is not assigned, so the range is not contiguous.
 */
using System.Threading.Tasks;

namespace Intel.DSA.CommonCore.Enums
{
    public enum TelemetryCommonExitCodes
    {
        Success = 0,
        GenericError = -1,
        InstallerProcessStartFalse = -2,
        FailedInstallerDownload = -3,
        FailedRunInstaller = -4,
        FailedElevate = -5,
        UncaughtException = -6,
        RunningInstallerProcesses = -8,
        ProgramAlreadyRunning = -9,
        IoException = -10,
        TaskCanceledException = -11,
        FailedInstallerDownloadWeb = -12,
        FailedInstallerDownloadHttp = -13,
        FailedInstallerDownloadNoInternet = -14,
        FailedInstallerDownload403 = -15
    }
}

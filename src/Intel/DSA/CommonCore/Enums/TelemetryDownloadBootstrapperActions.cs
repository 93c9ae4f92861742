/*
 * Flags recording which steps and failures happened during one download-bootstrapper run, combined
 * with OR into a single 64-bit telemetry value. Each member is a distinct bit, and bits 0 and 5
 * are unassigned.
 */
using System;

namespace Intel.DSA.CommonCore.Enums
{
    /// <summary>
    /// Because of Flags, DownloadInstaller (4) OR RunDownloadedInstaller (8) gives 12, and ToString
    /// lists both names.
    /// </summary>
    [Flags]
    public enum TelemetryDownloadBootstrapperActions : ulong
    {
        None = 0,
        HashMismatch = 1L << 1,
        DownloadInstaller = 1L << 2,
        RunDownloadedInstaller = 1L << 3,
        FailedToGetHash = 1L << 4,
        HashMatch = 1L << 6,
        FailedToCalcHash = 1L << 7,
        NoPreviouslyDownloadedInstaller = 1L << 8,
        FailedToGetPreviouslyDownloadedInstallersFileList = 1L << 9,
        FailedToGetHashHeader = 1L << 10,
        NoRunningInstallerProcesses = 1L << 11,
        FoundRunningInstallerProcesses = 1L << 12,
        BootstrapperAlreadyRunningTimeout = 1L << 13,
        BootstrapperAlreadyRunningException = 1L << 14,
        MutexAcquired = 1L << 15,
        DownloadBootstrapperMainAsyncException = 1L << 16,
        DownloadBootstrapperMainAsyncTaskAggregateException = 1L << 17,
        DownloadBootstrapperMainAsyncTaskException = 1L << 18,
        DownloadBootstrapperMainNullResult = 1L << 19,
        SendTelemetryAsyncException = 1L << 20,
        SendTelemetryAsyncTaskAggregateException = 1L << 21,
        SendTelemetryAsyncTaskException = 1L << 22,
        FailedToGetHash403 = 1L << 23,
        FailedToGetHashNetwork = 1L << 24,
        FailedToGetHashNoInternet                           = 1L << 25
    }
}

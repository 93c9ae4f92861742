/*
 * Flags recording the steps, results and exceptions of one force-upgrade run, combined with OR
 * into a single 64-bit telemetry value. Bits 0 through 40 are all assigned, one per member. The
 * uninstall strategies each come as an attempt, Failed and Succeeded triple, and the process
 * checks come as Before and After pairs.
 */
using System;

namespace Intel.DSA.CommonCore.Enums
{
    /// <summary>
    /// With Flags, combining RunEmbeddedInstaller (2) and MutexAcquired (1 &lt;&lt; 29) gives
    /// 536870914, and each set bit can be tested on its own with HasFlag or a mask.
    /// </summary>
    [Flags]
    public enum TelemetryForceUpgradeInstallerActions : ulong
    {
        None = 0,
        SaveEmbeddedInstaller                               = 1L << 0,
        RunEmbeddedInstaller                                = 1L << 1,
        /// <summary>
        /// Five strategies follow, each as three consecutive bits: attempt, Failed, Succeeded. For
        /// example, the lookup strategy's bits are 4, 8 and 16.
        /// </summary>
        UpgradeCodeLookupUninstall                          = 1L << 2,
        UpgradeCodeLookupUninstallFailed                    = 1L << 3,
        UpgradeCodeLookupUninstallSucceeded                 = 1L << 4,
        UpgradeCodeSearchUninstall                          = 1L << 5,
        UpgradeCodeSearchUninstallFailed                    = 1L << 6,
        UpgradeCodeSearchUninstallSucceeded                 = 1L << 7,
        DisplayNameSearchUninstall                          = 1L << 8,
        DisplayNameSearchUninstallFailed                    = 1L << 9,
        DisplayNameSearchUninstallSucceeded                 = 1L << 10,
        OrphanDisplayNameSearchUninstall                    = 1L << 11,
        OrphanDisplayNameSearchUninstallFailed              = 1L << 12,
        OrphanDisplayNameSearchUninstallSucceeded           = 1L << 13,
        DependentOrphanDisplayNameSearchUninstall           = 1L << 14,
        DependentOrphanDisplayNameSearchUninstallFailed     = 1L << 15,
        DependentOrphanDisplayNameSearchUninstallSucceeded  = 1L << 16,
        UninstallServiceSuccess                             = 1L << 17,
        UninstallServiceFailure                             = 1L << 18,
        UninstallUpdateServiceSuccess                       = 1L << 19,
        UninstallUpdateServiceFailure                       = 1L << 20,
        UninstallServicesFailure                            = 1L << 21,
        ProgramFilesDirExists                               = 1L << 22,
        OldProgramFilesDirExists                            = 1L << 23,
        /// <summary>
        /// From here on, Before and After members pair up by name, so one run can report the same
        /// check at both points as two separate bits.
        /// </summary>
        FoundRunningInstallerProcessesBefore                = 1L << 24,
        FoundRunningInstallerProcessesAfter                 = 1L << 25,
        KilledRunningInstallerProcessesPartialBefore        = 1L << 26,
        KilledRunningInstallerProcessesPartialAfter         = 1L << 27,
        InstallCleanupFailure                               = 1L << 28,
        MutexAcquired                                       = 1L << 29,
        ForceUpgradeAlreadyRunningTimeout                   = 1L << 30,
        ForceUpgradeAlreadyRunningException                 = 1L << 31,
        /// <summary>
        /// Values from this point on need more than 32 bits. Because 1L is a long, 1L &lt;&lt; 32
        /// is 4294967296. An int literal would have its shift count masked to 0 and give 1, which
        /// would collide with SaveEmbeddedInstaller.
        /// </summary>
        SendTelemetryAsyncException                         = 1L << 32,
        SendTelemetryAsyncTaskAggregateException            = 1L << 33,
        SendTelemetryAsyncTaskException                     = 1L << 34,
        KilledAllRunningInstallerProcessesBefore            = 1L << 35,
        KilledAllRunningInstallerProcessesAfter             = 1L << 36,
        KilledRunningInstallerWin32ExceptionBefore          = 1L << 37,
        KilledRunningInstallerWin32ExceptionAfter           = 1L << 38,
        KilledRunningInstallerExceptionBefore               = 1L << 39,
        KilledRunningInstallerExceptionAfter                = 1L << 40,
    }
}

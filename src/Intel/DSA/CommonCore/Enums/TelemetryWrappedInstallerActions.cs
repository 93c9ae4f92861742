/*
 * Flags for the steps and failures of one wrapped-installer run, combined with OR into a 64-bit
 * telemetry value. Bits 0 through 9 are used contiguously. For example, SaveEmbeddedInstaller OR
 * RunEmbeddedInstaller is 1 OR 2, which gives 3.
 */
using System;

namespace Intel.DSA.CommonCore.Enums
{
    [Flags]
    public enum TelemetryWrappedInstallerActions : ulong
    {
        None = 0,
        SaveEmbeddedInstaller				            = 1L << 0,
        RunEmbeddedInstaller				            = 1L << 1,
        FoundRunningInstallerProcesses		            = 1L << 2,
        NoRunningInstallerProcesses			            = 1L << 3,
        WrappedInstallerAlreadyRunningTimeout           = 1L << 4,
        WrappedInstallerAlreadyRunningException         = 1L << 5,
        MutexAcquired                                   = 1L << 6,
        SendTelemetryAsyncException                     = 1L << 7,
        SendTelemetryAsyncTaskAggregateException        = 1L << 8,
        SendTelemetryAsyncTaskException                 = 1L << 9
    }
}

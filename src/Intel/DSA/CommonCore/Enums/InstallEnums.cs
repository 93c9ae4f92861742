using System;

namespace Intel.DSA.CommonCore.Enums
{
	/// <summary>
	/// Kind of item being installed
	/// </summary>
	public enum InstallKind
	{
		/// <summary>
		/// Driver is 0, so it is the default kind.
		/// </summary>
		Driver = 0,
		Software,
		Bios,
		Firmware,
		Reg
	}

	/// <summary>
	/// Install mode enum
	/// </summary>
	public enum InstallMode
	{
		Default = 0,
		Clean,
		Express,
		Custom
	}

	/// <summary>
	/// Installation status enum
	/// </summary>
	public enum InstallationStatus
	{
		/// <summary>
		/// Success is 0. Values count up in order, so Unknown is 9.
		/// </summary>
		Success = 0,
		Failed,
		AwaitingReboot,
		Canceled,
		Unstarted,
		Installing,
		ImmediateReboot,
		PendingResult,
		SystemCanceled,
		Unknown
	}

	/// <summary>
	/// Installer stage enum
	/// </summary>
	public enum InstallerStage
	{
		/// <summary>
		/// Unknown is 0, the default before any stage has been reported.
		/// </summary>
		Unknown = 0,
		Closing,
		Error,
		PlanComplete,
		ApplyComplete,
		ExecuteProgress,
		Progress,
		DetectComplete
	}

	/// <summary>
	/// Error codes when reading the install history
	/// </summary>
	public enum GetInstallHistoryErrorCodes
	{
		/// <summary>
		/// NoError is 0. Any nonzero value is an error.
		/// </summary>
		NoError = 0,
		InvalidIndex,
		InvalidSize,
		IndexOutOfRange,
		GetFailed
	}

	/// <summary>
	/// Reboot reason flags
	/// </summary>
	[Flags]
	public enum RebootReason : ulong
	{
		/// <summary>
		/// Flags can be combined. RestartInitiated | RestartRequired is 3.
		/// </summary>
		None = 0,
		RestartInitiated = 1L << 0,
		RestartRequired = 1L << 1
	}
}

using System.ComponentModel;
namespace Intel.DSA.CommonCore.Enums
{
	/// <summary>
	/// Event kinds for telemetry
	/// </summary>
	public enum TelemetryEventTypes
	{
		/// <summary>
		/// None is 0, the default for an unset event type.
		/// </summary>
		None = 0,
		Info = 1,
		Exception = 2
	}

	/// <summary>
	/// Program that's calling APIs. Used by bridge and OEM
	/// </summary>
	public enum TelemetryResource
	{
		/// <summary>
		/// Unknown is -1. Real values start at 1 and count up, so DownloadBootstrapper is 7.
		/// </summary>
		[Description("Unknown")]
		Unknown = -1,
		[Description("Install")]
		Install = 1,
		[Description("Uninstall")]
		Uninstall,
		[Description("ForceUpgrade")]
		ForceUpgrade,
		[Description("Wrapped")]
		Wrapped,
		[Description("Uninstaller")]
		Uninstaller,
		[Description("Repair")]
		Repair,
		[Description("DownloadBootstrapper")]
		DownloadBootstrapper
	}

	/// <summary>
	/// Program that's calling APIs. 
	/// </summary>
	public enum TelemetryInvokedProgramName
	{
		/// <summary>
		/// Starts at 1, so 0 is not a valid program name; Unknown is -1.
		/// </summary>
		[Description("Unknown")]
		Unknown = -1,
		[Description("Installer")]
		Installer = 1,
		[Description("ForceUpgrade")]
		ForceUpgrade,
		[Description("Wrapped")]
		Wrapped,
		[Description("Uninstaller")]
		Uninstaller,
		[Description("Download")]
		Download

	}

	/// <summary>
	/// Program that's calling APIs. Used by bridge and OEM
	/// </summary>
	public enum TelemetryRequestInitiator
	{
		/// <summary>
		/// Unknown is -1 and User is 1. The rest follow, so Msiexec is 6.
		/// </summary>
		[Description("Unknown")]
		Unknown = -1,
		[Description("User")]
		User = 1,
		[Description("Bridge")]
		Bridge,
		[Description("Web")]
		Web,
		[Description("UpdateService")]
		UpdateService,
		[Description("Service")]
		Service,
		[Description("Msiexec")]
		Msiexec
	}
}

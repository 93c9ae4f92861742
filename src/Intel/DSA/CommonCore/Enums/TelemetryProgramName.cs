using System.ComponentModel;
namespace Intel.DSA.CommonCore.Enums
{
	/// <summary>
	/// Program that's calling APIs. Used by bridge and OEM
	/// </summary>
	public enum TelemetryProgramName
	{
		/// <summary>
		/// Starts at 1. Description is the name reported in telemetry.
		/// </summary>
		[Description("DSAService")]
		DSAService = 1,
		[Description("DSAUpdateService")]
		DSAUpdateService,
		[Description("DSAInstaller")]
		DSAInstaller,
		[Description("DSAForceUpgrade")]
		DSAForceUpgrade,
		[Description("DSAWrappedInstaller")]
		DSAWrappedInstaller,
		[Description("DSAUninstaller")]
		DSAUninstaller,
		[Description("DSADownloadBootstrapper")]
		DSADownloadBootstrapper
	}
}

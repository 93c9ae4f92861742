/*
 * Names of telemetry command-line arguments. Each Description repeats the member name exactly, so
 * text taken from the attribute equals the name.
 */
using System.ComponentModel;

namespace Intel.DSA.CommonCore.Enums
{
	public enum TelemetryCommandLineArg
	{
		[Description("DsaInstalledVersion")]
		DsaInstalledVersion,
		[Description("DsaInstallationId")]
		DsaInstallationId,
		[Description("DsaResource")]
		DsaResource,
		[Description("DsaAction")]
		DsaAction,
		[Description("DsaSourceEnvironment")]
		DsaSourceEnvironment,
		[Description("DsaInvokedProgramName")]
		DsaInvokedProgramName,
		[Description("DsaRequestInitiator")]
		DsaRequestInitiator,
		[Description("DsaToVersion")]
		DsaToVersion
	}
}

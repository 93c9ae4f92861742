/*
 * Telemetry outcome kinds with explicit values and matching Description names; 1 is unassigned,
 * and Error is -1.
 */
using System.ComponentModel;
namespace Intel.DSA.CommonCore.Enums
{
	/// <summary>
	/// Event types for telemetry
	/// </summary>
	public enum TelemetryAction
	{
		[Description("Error")]
		Error = -1,

		[Description("Success")]
		Success = 0,

		[Description("Cancel")]
		Cancel = 2,
		[Description("SystemError")]
		SystemError = 3,
		[Description("SystemBlock")]
		SystemBlock = 4
	}
}

using Intel.DSA.CommonCore.Enums;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    /// <summary>
    /// Telemetry details handed to an installer on its command line. A detail not given stays null.
    /// </summary>
    public class InstallationTelemetryDetails
    {
        public SourceEnvironment? SourceEnvironment { get; set; }

        public TelemetryInvokedProgramName? InvokedProgramName { get; set; }

        public TelemetryRequestInitiator? RequestInitiator { get; set; }
    }
}

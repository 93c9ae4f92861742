using Intel.DSA.CommonCore.Models.Telemetry;

namespace Intel.DSA.CommonCore.Interfaces
{
    /// <summary>
    /// Writes a telemetry event built by TelemetryController.
    /// </summary>
    public interface ITelemetryWriter
    {
        void WriteEvent(string eventData, TelemetryEventIds telemetryEventId);
    }
}

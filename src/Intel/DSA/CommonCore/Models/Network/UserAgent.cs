namespace Intel.DSA.CommonCore.Models.Network
{
    /// <summary>
    /// The User-Agent sent with telemetry requests.
    /// </summary>
    public class UserAgent
    {
        public string ProgramName { get; set; }

        public string ProgramVersion { get; set; }

        public string InvokedProgram { get; set; }

        public string RequestInitiator { get; set; }

        public string InstalledDsaVersion { get; set; }

        public string InstallationId { get; set; }

        /// <summary>
        /// The header value, for example "DSAInstaller/1.0 (id; 1; 1; 2.0)"; a null field is left empty.
        /// </summary>
        public override string ToString()
        {
            return $"{ProgramName}/{ProgramVersion} ({InstallationId}; {InvokedProgram}; {RequestInitiator}; {InstalledDsaVersion})";
        }
    }
}

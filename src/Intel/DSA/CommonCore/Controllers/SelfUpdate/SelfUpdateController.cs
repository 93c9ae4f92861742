using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Intel.DSA.CommonCore.Controllers.SelfUpdate
{
    /// <summary>
    /// Finds other running DSA installers.
    /// </summary>
    public static class SelfUpdateController
    {
        private const string IDSA_INSTALLER_PROCESS_NAME = "Intel-Driver-and-Support-Assistant-Installer";

        /// <summary>
        /// Running installers, less the current process and those in filters.
        /// </summary>
        public static List<Process> GetFilteredRunningIdsaInstallers(int currentProcessId, List<int> filters)
        {
            return Process.GetProcessesByName(IDSA_INSTALLER_PROCESS_NAME)
                .Where(process => process.Id != currentProcessId && !filters.Contains(process.Id))
                .ToList();
        }

        /// <summary>
        /// The count, then each process id, joined with '_', for example "2_100_200"; "0" for none.
        /// </summary>
        public static string GetResultDetailsFromRunningIdsaInstallerProcesses(List<Process> processes)
        {
            return string.Join("_", processes.Select(process => process.Id).Prepend(processes.Count));
        }
    }
}

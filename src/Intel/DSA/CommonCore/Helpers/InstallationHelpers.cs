using System;
using System.Collections.Generic;
using System.Linq;

namespace Intel.DSA.CommonCore.Helpers
{
    /// <summary>
    /// Command-line and error helpers for the installers.
    /// </summary>
    public static class InstallationHelpers
    {
        private const int ERROR_HANDLE_DISK_FULL = 39;
        private const int ERROR_DISK_FULL = 112;

        /// <summary>
        /// The member's number as text; the telemetry enums report their numbers as codes.
        /// </summary>
        public static string GetInstallationTelemetryDescription(this Enum value)
        {
            return value.ToString("D");
        }

        /// <summary>
        /// The value of the first name=value argument, the name matched ignoring case; null when absent.
        /// </summary>
        public static string GetArgValue(string name, string[] args)
        {
            return args.Select(arg => GetValue(name, arg)).FirstOrDefault(value => value != null);
        }

        /// <summary>
        /// Every name=value value in the command line split on spaces.
        /// </summary>
        public static List<string> GetCommandLineValues(string name, string commandLine)
        {
            return commandLine.Split(' ').Select(arg => GetValue(name, arg)).Where(value => value != null).ToList();
        }

        /// <summary>
        /// The HRESULTs of the exception and its inner exceptions, outermost first, for example
        /// "0x80004005_0x80070002".
        /// </summary>
        public static string GetErrorCodes(Exception ex)
        {
            List<string> codes = new List<string>();
            for (Exception current = ex; current != null; current = current.InnerException)
            {
                codes.Add($"0x{current.HResult:X8}");
            }

            return string.Join("_", codes);
        }

        public static bool IsDiskFullExitCode(int exitCode)
        {
            return exitCode == ERROR_DISK_FULL || exitCode == ERROR_HANDLE_DISK_FULL
                || exitCode == (unchecked((int)0x80070000) | ERROR_DISK_FULL)
                || exitCode == (unchecked((int)0x80070000) | ERROR_HANDLE_DISK_FULL);
        }

        private static string GetValue(string name, string arg)
        {
            int separator = arg.IndexOf('=');
            if (separator < 0 || !string.Equals(arg.Substring(0, separator), name, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            return arg.Substring(separator + 1);
        }
    }
}

/*
 * Writes two OS facts into the bootstrapper engine as the string variables "true" or "false":
 * whether the WMI operating-system SKU equals a fixed value, and whether the OS is 64-bit. Both
 * setters use the static engine captured in OnCreate, so they must run after that.
 */
namespace BootstrapperUI
{
    using System;
    using System.Management;

    public static class Helpers
    {
        public static void SetIsLtsc()
        {
            if (IsLtsc())
            {
                BootstrapperUI.Engine.SetVariableString("IsLTSC", "true", false);
            }
            else
            {
                BootstrapperUI.Engine.SetVariableString("IsLTSC", "false", false);
            }
        }

        public static void SetOsBitness()
        {
            if (Environment.Is64BitOperatingSystem)
            {
                BootstrapperUI.Engine.SetVariableString("IsWin64Bit", "true", false);
            }
            else
            {
                BootstrapperUI.Engine.SetVariableString("IsWin64Bit", "false", false);
            }
        }

        private static bool IsLtsc()
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher(
                           "SELECT OperatingSystemSKU FROM win32_operatingsystem"))
                {
                    using var information = searcher.Get();
                    foreach (var os in information)
                    {
                        // A null SKU property fails the string comparison and counts as no match.
                        if (os["OperatingSystemSKU"]?.ToString() == "125")
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }

            // Reached when no row matches or the WMI query throws, so any failure yields "false".
            return false;
        }
    }
}

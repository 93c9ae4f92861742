using System;

namespace Intel.DSA.CommonCore.Helpers
{
    /// <summary>
    /// Constants shared by the DSA programs.
    /// </summary>
    public static class CommonConstants
    {
        public const string IDSA_SETTINGS_KEY = @"SOFTWARE\Intel\Driver and Support Assistant\Settings";

        /// <summary>
        /// The 32-bit Program Files folder, where DSA is installed.
        /// </summary>
        public static readonly string ProgramFilesDir = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
    }
}

/*
 * Removes a user-chosen DSA directory and then its registry setting under HKLM, without letting
 * any failure reach the caller. CleanUp first reads the DsaDirectory value and treats it as custom
 * only when it differs, ignoring case, from the ProgramData and Windows Temp defaults. A custom
 * directory is passed to FileSystemSafetyController for deletion. The registry value is then
 * deleted whether or not the directory deletion succeeded, because CleanDirectories catches its
 * own exceptions.
 */
using Intel.DSA.CommonCore.Controllers.Computer;
using Intel.DSA.CommonCore.Interfaces;
using Microsoft.Win32;
using System;
using System.IO;

namespace BootstrapperUI_V2
{
    public class FileCleaner
    {
        private const string DSA_DIRECTORY_SETTING_NAME = "DsaDirectory";
        private readonly FileSystemSafetyController _safetyController;
        private readonly ILogging _loggingController;
        private readonly BaseRegistryController _registryController = new BaseRegistryController();
        private const string IDSA_SETTINGS_KEY = @"SOFTWARE\Intel\Driver and Support Assistant\Settings";

        public FileCleaner(ILogging logging)
        {
            _loggingController = logging;

            // Deletion goes through the safety controller, which wraps a plain
            // FileSystemController and shares this class's logger.
            _safetyController = new FileSystemSafetyController(new FileSystemController(), _loggingController);
        }

        public void CleanUp()
        {
            try
            {
                // Must run before DeleteRegistryValue, because the directory path comes from the
                // registry value that step removes.
                CleanDirectories();
                DeleteRegistryValue();
            }
            catch
            {
                // Clean-up failure should not break the installer.
            }
        }

        private void CleanDirectories()
        {
            try
            {
                string customDirectory = GetCustomDsaDirectory();

                // No custom directory set
                if (string.IsNullOrEmpty(customDirectory))
                {
                    return;
                }

                // A false result and an exception both end in a log entry only; nothing is
                // retried.
                bool successfulDelete = _safetyController.SafeDeleteDsaDirectory(customDirectory);

                if (successfulDelete)
                {
                    _loggingController.TraceError("Cleaned custom DSA directory.", GetType());
                }
                else
                {
                    _loggingController.TraceError("Failed to clean custom DSA directory.", GetType());
                }
            }
            catch (Exception e)
            {
                _loggingController.TraceError("Failed to clean custom DSA directory.", e, GetType());
            }
        }

        private string GetCustomDsaDirectory()
        {
            try
            {
                // GetValue yields "" rather than null when the key or value is missing; "" matches
                // no default path, so it comes back unchanged and CleanDirectories stops at its
                // empty check.
                string customDsaDirectory = GetValue(RegistryHive.LocalMachine, IDSA_SETTINGS_KEY, DSA_DIRECTORY_SETTING_NAME);

                // Default directories are not custom
                if (customDsaDirectory == null || !IsCustomDsaDirectory(customDsaDirectory))
                {
                    return null;
                }

                return customDsaDirectory;
            }
            catch
            {
                return null;
            }
        }

        private void DeleteRegistryValue()
        {
            try
            {
                DeleteRegistryValueInternal(RegistryHive.LocalMachine, IDSA_SETTINGS_KEY, DSA_DIRECTORY_SETTING_NAME);
            }
            catch (Exception e)
            {
                _loggingController.TraceError("Failed to delete custom DSA directory from registry.", e, GetType());
            }
        }

        private string GetValue(RegistryHive hive, string key, string value)
        {
            var baseKey = _registryController.OpenBaseKey(hive);
            using (var keyResult = baseKey.OpenSubKey(key, true))
            {
                // A missing subkey gives null, and a missing or non-string value gives "", so
                // callers never receive null.
                return keyResult?.GetValue(value, "") as string ?? "";
            }
        }

        public bool DeleteRegistryValueInternal(RegistryHive hive, string subkey, string valueName)
        {
            var baseKey = _registryController.OpenBaseKey(hive);
            using (var keyResult = baseKey.OpenSubKey(subkey, true))
            {
                // Returns false without throwing when the subkey or value is absent; DeleteValue
                // runs only on a value known to exist.
                if (keyResult?.GetValue(valueName) != null)
                {
                    keyResult.DeleteValue(valueName);
                    return true;
                }
            }
            return false;
        }

        private bool IsCustomDsaDirectory(string path)
        {
            string commonApplicationDataFolderPath = GetCommonApplicationDataFolder();
            // For example C:\ProgramData\Intel\DSA.
            string defaultCommonApplicationDataDsaDirectory = Path.Combine(commonApplicationDataFolderPath, "Intel", "DSA");

            string systemRoot = Environment.ExpandEnvironmentVariables("%SystemRoot%");
            string defaultTempDefaultDsaDirectory = Path.Combine(systemRoot, "Temp", "Intel", "DSA");

            // A plain string match ignoring case only, so a trailing separator or another spelling
            // of the same folder counts as custom.
            if (path.Equals(defaultCommonApplicationDataDsaDirectory, StringComparison.OrdinalIgnoreCase) ||
                path.Equals(defaultTempDefaultDsaDirectory, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            return true;
        }

        private string GetCommonApplicationDataFolder()
        {
            // Kept as the result if GetFolderPath throws.
            string commonApplicationDataFolderPath = "C:\\ProgramData";

            try
            {
                commonApplicationDataFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            }
            catch { }

            return commonApplicationDataFolderPath;
        }
    }
}

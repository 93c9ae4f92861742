/*
 * Reads the telemetry source environment from the DSA settings key in HKLM through an injected
 * IRegistry, serving only two ISettingsRead members. The DataEnvironment value acts as a gate:
 * only when a string value with that name exists is SourceEnvironment read, parsed as an integer
 * and mapped onto the enum. A missing gate returns Production silently, while a missing,
 * unparsable or undefined SourceEnvironment or a registry error is logged and also gives
 * Production. Every other ISettingsRead member throws NotSupportedException.
 */
using Intel.DSA.CommonCore.Interfaces;
using System;
using Intel.DSA.CommonCore.Helpers;
using Intel.DSA.CommonCore.Enums;
using Intel.DSA.Common.Rules.Enums;
using Microsoft.Win32;

namespace Intel.DSA.CommonCore.Controllers.Telemetry
{
    public class TelemetrySettingsReadController : ISettingsRead
    {
        private readonly IRegistry _registryController;
        private readonly ILogging _logging;

        public const string SOURCE_ENVIRONMENT_SETTING_NAME = "SourceEnvironment";
        public const string DATA_ENVIRONMENT_SETTING_NAME = "DataEnvironment";

        /// <summary>
        /// A null registry controller is accepted; calls on it then throw inside the try blocks, so
        /// the getters log and return false or Production.
        /// </summary>
        public TelemetrySettingsReadController(ILogging logging, IRegistry registryController)
        {
            _logging = logging ?? throw new ArgumentNullException(nameof(logging));

            _registryController = registryController;
        }
        
        /// <summary>
        /// True only when DataEnvironment exists as a string value; its contents are never read.
        /// Registry errors are logged and count as false.
        /// </summary>
        public bool GetDataEnvironmentFlag()
        {
            try
            {
                return _registryController.DoesValueExist(RegistryHive.LocalMachine, CommonConstants.IDSA_SETTINGS_KEY, DATA_ENVIRONMENT_SETTING_NAME, RegistryValueKind.String, out _);
            }
            catch (Exception e)
            {
                _logging.TraceError($"Unable to get DataEnvironment setting", e, GetType());
                return false;
            }
        }

        /// <summary>
        /// For example, with DataEnvironment present and SourceEnvironment "2", this returns
        /// (SourceEnvironment)2 if that number is defined. "abc" or a missing value throws into the
        /// catch and gives Production, as does a number with no enum member, which is logged
        /// without an exception.
        /// </summary>
        public SourceEnvironment GetSourceEnvironment()
        {
            if (!GetDataEnvironmentFlag())
            {
                return SourceEnvironment.Production;
            }

            try
            {
                var sourceEnvironmentRegistryValue = _registryController.GetStringValue(RegistryHive.LocalMachine, CommonConstants.IDSA_SETTINGS_KEY, SOURCE_ENVIRONMENT_SETTING_NAME);
                if (sourceEnvironmentRegistryValue == null)
                {
                    // Thrown only to reach the shared catch, which logs and returns Production.
                    throw new ArgumentOutOfRangeException("No value for SourceEnvironment in registry");
                }

                int sourceEnvironmentIntValue;
                // The setting must be stored as a decimal string holding the enum number; an enum
                // name such as Production fails to parse.
                if (!Int32.TryParse(sourceEnvironmentRegistryValue, out sourceEnvironmentIntValue))
                {
                    throw new ArgumentOutOfRangeException("Failed to parse an int from SourceEnvironment");
                }

                // Needed because a C# cast accepts any int, so an undefined number would otherwise
                // pass through as an unnamed enum value.
                if (!Enum.IsDefined(typeof(SourceEnvironment), sourceEnvironmentIntValue))
                {
                    _logging.TraceError($"{sourceEnvironmentIntValue} is not a valid {SOURCE_ENVIRONMENT_SETTING_NAME} setting", GetType());
                    return SourceEnvironment.Production;
                }

                return (SourceEnvironment)sourceEnvironmentIntValue;
            }
            catch (Exception e)
            {
                _logging.TraceError($"Unable to get SourceEnvironment setting", e, GetType());
                return SourceEnvironment.Production;
            }
        }

        #region Unsupported (not implemented) methods from ISettingsRead

        /// <summary>
        /// Callers holding this object as ISettingsRead may use only GetDataEnvironmentFlag and
        /// GetSourceEnvironment; any member from here down fails at run time.
        /// </summary>
        public bool GetAutoDownload()
        {
            throw new NotSupportedException();
        }

        public string GetAvailableUpdateIds()
        {
            throw new NotSupportedException();
        }

        public bool GetBetaOptIn()
        {
            throw new NotSupportedException();
        }

        public bool GetDisableAutoSelfUpdate()
        {
            throw new NotSupportedException();
        }

        public string GetDsaDataDirectory()
        {
            throw new NotSupportedException();
        }

        public string GetDsaDirectory()
        {
            throw new NotSupportedException();
        }

        public bool GetDsaDirectoryFallback()
        {
            throw new NotSupportedException();
        }

        public string GetDsaDirectoryNoFallback()
        {
            throw new NotSupportedException();
        }

        public string GetDownloadsDirectory()
        {
            throw new NotSupportedException();
        }

        public bool GetDownloadsDirectoryFallback()
        {
            throw new NotSupportedException();
        }

        public bool IsCustomDownloadsDirectory()
        {
            throw new NotSupportedException();
        }

        public string GetDownloadsDirectoryBase()
        {
            throw new NotSupportedException();
        }

        public string GetDsaInstallsLogDirectory()
        {
            throw new NotSupportedException();
        }

        public string GetDsaLocalLogDirectory()
        {
            throw new NotSupportedException();
        }

        public string GetDsaLogDirectory()
        {
            throw new NotSupportedException();
        }

        public string GetDsaServiceLogDirectory()
        {
            throw new NotSupportedException();
        }

        public LanguageSetting GetLanguageSetting()
        {
            throw new NotSupportedException();
        }

        public NotificationFrequencyEnum GetNotificationFrequency()
        {
            throw new NotSupportedException();
        }

        public int GetNumberUpdatesAvailable()
        {
            throw new NotSupportedException();
        }

        public bool GetOverrideIntelDetection()
        {
            throw new NotSupportedException();
        }

        public int GetResultsRefreshCount()
        {
            throw new NotSupportedException();
        }

        public long GetResultsRefreshTicks()
        {
            throw new NotSupportedException();
        }

        public UserLanguage GetSystemDefaultLanguage()
        {
            throw new NotSupportedException();
        }

        public bool IsLanguageSettingValid()
        {
            throw new NotSupportedException();
        }

        public void LogSettings(ILogging logging)
        {
            throw new NotSupportedException();
        }

        public GraphicsDriverType GetGraphicsDriverType()
        {
            throw new NotSupportedException();
        }

        public bool GetSelectableGraphicsFlag()
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}

/*
 * Declares read-only access to DSA settings: folders, language, notification and update options,
 * and refresh counters.
 */
using Intel.DSA.Common.Rules.Enums;
using Intel.DSA.CommonCore.Enums;

namespace Intel.DSA.CommonCore.Interfaces
{
    /// <summary>
    /// Read access to the DSA settings.
    /// </summary>
    public interface ISettingsRead
    {
        bool GetDataEnvironmentFlag();
        SourceEnvironment GetSourceEnvironment();
        bool GetAutoDownload();
        string GetAvailableUpdateIds();
        bool GetBetaOptIn();
        bool GetDisableAutoSelfUpdate();
        string GetDsaDataDirectory();
        string GetDsaDirectory();
        bool GetDsaDirectoryFallback();
        string GetDsaDirectoryNoFallback();
        string GetDownloadsDirectory();
        bool GetDownloadsDirectoryFallback();
        bool IsCustomDownloadsDirectory();
        string GetDownloadsDirectoryBase();
        string GetDsaInstallsLogDirectory();
        string GetDsaLocalLogDirectory();
        string GetDsaLogDirectory();
        string GetDsaServiceLogDirectory();
        LanguageSetting GetLanguageSetting();
        NotificationFrequencyEnum GetNotificationFrequency();
        int GetNumberUpdatesAvailable();
        bool GetOverrideIntelDetection();
        int GetResultsRefreshCount();
        /// <summary>
        /// The refresh time is returned as a long tick count, not as a DateTime.
        /// </summary>
        long GetResultsRefreshTicks();
        UserLanguage GetSystemDefaultLanguage();
        bool IsLanguageSettingValid();
        /// <summary>
        /// The logger is passed in instead of stored, so the caller chooses where the settings are
        /// written.
        /// </summary>
        void LogSettings(ILogging logging);
        GraphicsDriverType GetGraphicsDriverType();
        bool GetSelectableGraphicsFlag();
    }
}

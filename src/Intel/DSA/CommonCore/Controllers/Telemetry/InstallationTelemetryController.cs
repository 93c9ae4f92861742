/*
 * Gathers installation telemetry context and sends telemetry events as HTTP GET requests.
 * Command-line arguments are parsed into source environment, invoked program and request initiator
 * details. An installation ID GUID is read from, or generated and written to, HKLM
 * Software\Intel\Driver and Support Assistant, and a user agent built from such values is handed
 * to TelemetryNetworkController. RecordEvent builds a URI whose path segments encode resource,
 * action, version and result under an environment-specific base, then sends it. Most public
 * methods log failures and return defaults, but GetInstallationId throws when the ID is missing or
 * invalid.
 */
using Intel.DSA.Common.Helpers;
using Intel.DSA.CommonCore.Interfaces;
using Intel.DSA.CommonCore.Controllers.Computer;
using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CommonCore.Helpers;
using Intel.DSA.CommonCore.Models.Network;
using Intel.DSA.CommonCore.Models.Telemetry;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Win32;
using Intel.DSA.CommonCore.Controllers.Network;

namespace Intel.DSA.CommonCore.Controllers.Telemetry
{
    public class InstallationTelemetryController
    {
        private readonly ILogging _logging;
        /// <summary>
        /// Not readonly so SetRegistryController can replace it after construction.
        /// </summary>
        private IRegistry _registryController;
        private readonly TelemetryNetworkController _networkController;

        public InstallationTelemetryController(ILogging logging)
        {
            if (logging == null)
            {
                throw new ArgumentNullException(nameof(logging));
            }

            _logging = logging;
            _registryController = new RegistryController();
            _networkController = new TelemetryNetworkController(logging);
        }

        /// <summary>
        /// Splits on single spaces, so consecutive spaces yield empty entries; a null command line
        /// throws inside the try, which is logged, and an empty details object is returned.
        /// </summary>
        public InstallationTelemetryDetails GetDetailsFromCommandLine(string commandLine)
        {
            var details = new InstallationTelemetryDetails();

            try
            {
                details = GetDetailsFromArgs(commandLine.Split(' '));
            }
            catch (Exception e)
            {
                _logging.TraceError($"Failed to acquire telemetry detail args", e, GetType());
            }

            return details;
        }

        /// <summary>
        /// Looks up each TelemetryCommandLineArg by its description text; absent args leave their
        /// property unset, and a bad value for one arg is logged without stopping the others.
        /// </summary>
        public InstallationTelemetryDetails GetDetailsFromArgs(string[] args)
        {
            var details = new InstallationTelemetryDetails();

            try
            {
                var telemetryArgs = new Dictionary<TelemetryCommandLineArg, object>();
                var telemetryArgValues = Enum.GetValues(typeof(TelemetryCommandLineArg));

                foreach (TelemetryCommandLineArg telemetryArg in telemetryArgValues)
                {
                    try
                    {
                        var telemetryArgString = telemetryArg.GetDescription();
                        var telemetryArgContent = InstallationHelpers.GetArgValue(telemetryArgString, args);
                        if (telemetryArgContent == null)
                        {
                            continue;
                        }

                        PopulateDetail(telemetryArg, telemetryArgContent, details);
                    }
                    catch (Exception e)
                    {
                        _logging.TraceError($"Error telemetry detail arg {telemetryArg}", e, GetType());
                    }
                }
            }
            catch (Exception e)
            {
                _logging.TraceError($"Failed to acquire telemetry detail args", e, GetType());
            }

            return details;
        }

        /// <summary>
        /// Checks the key, then the string value, then the GUID format, each failure throwing its
        /// own message. The value is reparsed and reformatted, so the result is the lowercase
        /// hyphenated "D" form.
        /// </summary>
        public string GetInstallationId()
        {
            if (!_registryController.DoesKeyExist(RegistryHive.LocalMachine, "Software\\Intel\\Driver and Support Assistant"))
            {
                throw new Exception("Software\\Intel\\Driver and Support Assistant registry key does not exist");     
            }

            if (!_registryController.DoesValueExist(
                RegistryHive.LocalMachine, 
                "Software\\Intel\\Driver and Support Assistant", 
                "InstallationId", 
                RegistryValueKind.String, 
                out _))
            {
                throw new Exception("InstallationId registry value does not exist");
            }

            var installationIdString = _registryController.GetStringValue(
                RegistryHive.LocalMachine, 
                "Software\\Intel\\Driver and Support Assistant", 
                "InstallationId");

            if (string.IsNullOrEmpty(installationIdString) || !IsValidInstallationId(installationIdString))
            {
                throw new Exception($"{installationIdString} is not a valid installation ID");
            }

            return FormatGuid(new Guid(installationIdString));
        }

        /// <summary>
        /// Any failure of GetInstallationId, including a malformed stored value, makes this
        /// generate a new GUID and write it over the registry value. The new ID is returned even if
        /// that write fails, since SetInstallationIdInternal only logs.
        /// </summary>
        public string GetOrGenerateInstallationId()
        {
            string installationId;

            try
            {
                installationId = GetInstallationId();
            }
            catch (Exception e)
            {
                _logging.TraceError(e, GetType());

                var guid = Guid.NewGuid();
                SetInstallationIdInternal(guid);
                installationId = FormatGuid(guid);
            }

            return installationId;
        }

        public UserAgent GetUserAgent()
        {
            return _networkController.GetUserAgent();
        }

        /// <summary>
        /// A null sourceEnvironment means Production, as GetRequest decides. A false result from
        /// SendGetRequest and any exception are both only logged, so awaiting this never throws.
        /// </summary>
        public async Task RecordEvent(TelemetryResource resource, TelemetryAction action, SourceEnvironment? sourceEnvironment, string toVersion = null, string result = null, string resultDetail = null)
        {
            try
            {
                var requestUri = GetRequest(resource, action, sourceEnvironment, toVersion, result, resultDetail);
                if (!(await _networkController.SendGetRequest(requestUri)))
                {
                    _logging.TraceError("Failed to record event", GetType());
                }
            }
            catch (Exception e)
            {
                _logging.TraceError("Failed to record event", e, GetType());
            }
        }

        /// <summary>
        /// Needs no instance; optional enums left null produce null fields rather than
        /// descriptions.
        /// </summary>
        public static UserAgent CreateUserAgent(TelemetryProgramName programName, string programVersion,
            string installationId, TelemetryInvokedProgramName? invokedProgram = null,
            TelemetryRequestInitiator? requestInitiator = null, string installedDsaVersion = null)
        {
            return new UserAgent()
            {
                ProgramName = programName.GetDescription(),
                ProgramVersion = programVersion,
                InvokedProgram = invokedProgram?.GetInstallationTelemetryDescription(),
                RequestInitiator = requestInitiator?.GetInstallationTelemetryDescription(),
                InstalledDsaVersion = installedDsaVersion,
                InstallationId = installationId
            };
        }

        /// <summary>
        /// False means either the network controller declined, logged as already set, or an
        /// exception occurred.
        /// </summary>
        public bool SetUserAgent(UserAgent userAgent)
        {
            var result = false;

            try
            {
                result = _networkController.SetUserAgent(userAgent);
                if (!result)
                {
                    _logging.TraceWarning("Failed to set user agent, already set previously", GetType());
                }
            }
            catch (Exception e)
            {
                _logging.TraceError("Failed to set user agent", e, GetType());
            }

            return result;
        }

        /// <summary>
        /// Returns true without writing when the stored ID already matches, ignoring case. If
        /// reading the stored ID throws (missing key, missing value or invalid GUID), this returns
        /// false and writes nothing, so it cannot create a first ID; GetOrGenerateInstallationId
        /// covers that case.
        /// </summary>
        public bool SetInstallationId(string installationId)
        {
            try
            {
                if (string.Compare(GetInstallationId(), installationId, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                _logging.TraceError("Failed to set installation id", e, GetType());
                return false;
            }

            SetInstallationIdInternal(installationId);
            return true;
        }

        public static string FormatGuid(Guid guid)
        {
            // For example 3f2504e0-4f89-11d3-9a0c-0305e82c3301: 32 lowercase hex digits in
            // 8-4-4-4-12 groups.
            return guid.ToString("D");
        }

        /// <summary>
        /// Probes DSATray.exe directly under the install folder, then under its x86 subfolder; each
        /// probe swallows its own errors, and null means neither file was found or both reads
        /// failed.
        /// </summary>
        public static string GetInstalledDsaVersion()
        {
            try
            {
                var dsaTrayProductPath =
                    Path.Combine(CommonConstants.ProgramFilesDir, "Intel\\Driver and Support Assistant", "DSATray.exe");
                if (File.Exists(dsaTrayProductPath))
                {
                    var versionInfo = FileVersionInfo.GetVersionInfo(dsaTrayProductPath);
                    return versionInfo.ProductVersion;
                }

            }
            catch { }

            try
            {
                var dsaTrayProductPath =
                    Path.Combine(CommonConstants.ProgramFilesDir, "Intel\\Driver and Support Assistant\\x86", "DSATray.exe");
                if (File.Exists(dsaTrayProductPath))
                {
                    var versionInfo = FileVersionInfo.GetVersionInfo(dsaTrayProductPath);
                    return versionInfo.ProductVersion;
                }
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Replaces the registry access used by all later ID reads and writes.
        /// </summary>
        internal void SetRegistryController(IRegistry registryController)
        {
            _registryController = registryController;
        }

        internal static bool IsValidInstallationId(string installationId)
        {
            // Only the hyphenated 36-character "D" form passes; braced, parenthesized or bare
            // 32-digit forms are rejected.
            if (!Guid.TryParseExact(installationId, "D", out _))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The path grows as base/resource/action[/toVersion][/result[/resultDetail]], and
        /// resultDetail is dropped when result is empty. Resource R, action A, version 1.2 and no
        /// result give base/R/A/1.2. Segments are inserted without escaping.
        /// </summary>
        internal Uri GetRequest(TelemetryResource resource, TelemetryAction action, SourceEnvironment? sourceEnvironment, 
            string toVersion = null, string result = null, string resultDetail = null)
        {
            var stringBuilder = new StringBuilder();

            if (sourceEnvironment == null)
            {
                sourceEnvironment = SourceEnvironment.Production;
            }

            var resourceString = resource.GetInstallationTelemetryDescription();
            var actionString = action.GetInstallationTelemetryDescription();

            // The cast cannot fail because null was replaced with Production above.
            stringBuilder.Append($"{GetRequestBase((SourceEnvironment)sourceEnvironment)}/{resourceString}/{actionString}");

            if (!string.IsNullOrEmpty(toVersion))
            {
                stringBuilder.Append($"/{toVersion}");
            }

            if (!string.IsNullOrEmpty(result))
            {
                stringBuilder.Append($"/{result}");
                if (!string.IsNullOrEmpty(resultDetail))
                {
                    stringBuilder.Append($"/{resultDetail}");
                }
            }

            return new Uri(stringBuilder.ToString());
        }

        private void SetInstallationIdInternal(Guid installationId)
        {
            SetInstallationIdInternal(FormatGuid(installationId));
        }

        /// <summary>
        /// Validates before touching the registry so an invalid string is never stored, and creates
        /// the key if needed before writing. Errors are logged, not thrown, so callers cannot tell
        /// whether the write happened.
        /// </summary>
        private void SetInstallationIdInternal(string installationId)
        {
            try
            {
                if (!IsValidInstallationId(installationId))
                {
                    throw new Exception($"The provided installation ID {installationId} is invalid");
                }

                _registryController.CreateKeyIfNotExist(RegistryHive.LocalMachine, "Software\\Intel\\Driver and Support Assistant");
                _registryController.SetStringValue(
                    RegistryHive.LocalMachine, 
                    "Software\\Intel\\Driver and Support Assistant",
                    "InstallationId", 
                    installationId);
            }
            catch (Exception e)
            {
                _logging.TraceError("Failed to set installation ID in registry", e, GetType());
            }
        }

        /// <summary>
        /// Any enum value not listed falls through to the production base.
        /// </summary>
        private string GetRequestBase(SourceEnvironment sourceEnvironment)
        {
            switch (sourceEnvironment)
            {
                case SourceEnvironment.Dev:
                    return "https://telemetry-dev.example/v2";
                case SourceEnvironment.Qa:
                    return "https://telemetry-qa.example/v2";
                case SourceEnvironment.Staging:
                    return "https://telemetry-preprod.example/v2";
                case SourceEnvironment.Production:
                default:
                    return "https://telemetry.example/v2";
            }
        }

        /// <summary>
        /// Enum names are parsed ignoring case, and Enum.Parse also accepts numeric strings. Any
        /// other arg kind throws, which GetDetailsFromArgs logs for that arg alone.
        /// </summary>
        private void PopulateDetail(TelemetryCommandLineArg telemetryArg, string argContent, InstallationTelemetryDetails telemetryDetails)
        {
            switch (telemetryArg)
            {
                case TelemetryCommandLineArg.DsaSourceEnvironment:
                    telemetryDetails.SourceEnvironment = (SourceEnvironment)Enum.Parse(typeof(SourceEnvironment), argContent, true);
                    break;
                case TelemetryCommandLineArg.DsaInvokedProgramName:
                    telemetryDetails.InvokedProgramName = (TelemetryInvokedProgramName)Enum.Parse(typeof(TelemetryInvokedProgramName), argContent, true);
                    break;
                case TelemetryCommandLineArg.DsaRequestInitiator:
                    telemetryDetails.RequestInitiator = (TelemetryRequestInitiator)Enum.Parse(typeof(TelemetryRequestInitiator), argContent, true);
                    break;
                default:
                    throw new Exception($"Unsupported arg {telemetryArg}");
            }
        }
    }
}

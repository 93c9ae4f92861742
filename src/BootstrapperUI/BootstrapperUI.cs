using BootstrapperUI.Controllers;
using Intel.DSA.CommonCore.Models.Telemetry;
using Intel.DSA.CommonCore.Models.Network;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition;
using Bootstrapper.Models.Util;
using System.Reflection;
using Intel.DSA.CommonCore.Interfaces;
using Intel.DSA.CommonCore.Helpers;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Windows;
using WixToolset.BootstrapperApplicationApi;
using Intel.DSA.CommonCore.Controllers.Computer;
using Intel.DSA.CommonCore.Controllers.Telemetry;
using System.Threading.Tasks;
using BootstrapperUI.ViewModels;
using Intel.DSA.CommonCore.Enums;
using System;
using BootstrapperUI_V2.Resources;

namespace BootstrapperUI
{
    /// <summary>
    /// Custom WiX bootstrapper front-end that also serves the view models as IUIInteractionService.
    /// State is static so telemetry, helpers and view models can reach the engine and the
    /// installation details without an instance.
    /// </summary>
    public class BootstrapperUI : BootstrapperApplication, IUIInteractionService
    {
        public static ILogging WrappedLoggingController;
        /// <summary>
        /// Filled once in Run from every callingProcessId command-line value that parses as an int.
        /// Values that do not parse are skipped.
        /// </summary>
        public static List<int> CallingProcessIdFilters { get; private set; } = new();
        public static Dispatcher? BootstrapperDispatcher { get; private set; }
        /// <summary>
        /// Passed to Engine.Quit when Run ends, so whatever last sets it becomes the bundle exit
        /// code.
        /// </summary>
        public static int Result { get; set; }

        public static IEngine Engine { get; private set; }
        public static IBootstrapperCommand Command { get; private set; }
        public static IntPtr WindowHandle { get; private set; }
        public static TelemetryInstallKind? InstallKind { get; set; }
        public static string? PreviousVersion { get; set; }
        public static string? InstallationId { get; private set; }
        /// <summary>
        /// Stays null until RecordEvent runs, so Run and RecordException use null to mean no event
        /// was ever recorded. Each RecordEvent call replaces the previous task.
        /// </summary>
        public static Task RecordEventTelemetryTask { get; set; } = null;
        public static InstallationTelemetryDetails TelemetryDetails { get; private set; }
        public static readonly Version InstallerVersion = Assembly.GetExecutingAssembly().GetName().Version!;

        private Window _installerMainWindow;

        private static InstallationTelemetryController? _installationTelemetryController = null;

        /// <summary>
        /// Engine and Command must be captured here because Run and every static helper read them.
        /// Logging is not available yet, so a failure goes only to the engine log before being
        /// rethrown.
        /// </summary>
        protected override void OnCreate(CreateEventArgs args)
        {
            base.OnCreate(args);

            try
            {
                Engine = args.Engine;
                Command = args.Command;
            }
            catch (Exception ex)
            {
                // Keeps the Win32 form of the failure so the final Engine.Quit reports it.
                Result = ErrorHelper.HResultToWin32(ex.HResult);
                // At this point, the logging service is not yet set up so no telemetry can be recorded
                args.Engine.Log(LogLevel.Error, ex.ToString());

                throw;
            }
        }

        /// <summary>
        /// Runs the custom Bootstrapper application.
        /// </summary>
        protected override void Run()
        {
            try
            {
                // Handlers are hooked before anything else so crashes during setup are still
                // recorded and the process is taken down.
                AppDomain.CurrentDomain.UnhandledException += this.CurrentDomain_UnhandledException;
                Dispatcher.CurrentDispatcher.UnhandledException += this.Dispatcher_UnhandledException;

                try
                {
                    Engine.Log(LogLevel.Verbose, "Launching custom Bootstrapper UI");

                    // Cache off the current dispatcher as the application dispatcher in case you need marshal calls from background threads or other Windows to this main UI thread
                    BootstrapperDispatcher = Dispatcher.CurrentDispatcher;

                    // Create the logging controller interface so telemetry and logs are available early on
                    WrappedLoggingController = new InstallerLoggingController(Engine);

                    // Create the initial telemetry controller.
                    _installationTelemetryController = new InstallationTelemetryController(WrappedLoggingController);
                    TelemetryDetails = new InstallationTelemetryDetails();

                    // Replaces the placeholder assigned just above. Missing program name and
                    // initiator default to Unknown so the user agent always has a value.
                    TelemetryDetails = _installationTelemetryController.GetDetailsFromCommandLine(Command.CommandLine);
                    TelemetryDetails.InvokedProgramName ??= TelemetryInvokedProgramName.Unknown;
                    TelemetryDetails.RequestInitiator ??= TelemetryRequestInitiator.Unknown;

                    // If we do not get the source environment via the command line, we'll attempt to read it from the registry. (This is normal, for installations that do not launch from DSA)
                    TelemetrySettingsReadController telemetrySettingsReadController = new TelemetrySettingsReadController(WrappedLoggingController, new RegistryController());
                    // Only try to read the value if we didn't get a value for it from the command line
                    TelemetryDetails.SourceEnvironment ??= telemetrySettingsReadController.GetSourceEnvironment();

                    // Telemetry failures are only logged. The install proceeds with whatever
                    // details were gathered.
                    Engine.Log(LogLevel.Verbose, $"Source environment: {TelemetryDetails.SourceEnvironment}");
                    Engine.Log(LogLevel.Verbose, $"Invoked program: {TelemetryDetails.InvokedProgramName}");
                    Engine.Log(LogLevel.Verbose, $"Request initiator: {TelemetryDetails.RequestInitiator}");
                }
                catch (Exception ex)
                {
                    Engine.Log(LogLevel.Error, $"Error acquiring telemetry details: {ex}");
                }

                try
                {
                    List<string> callingProcessIds = InstallationHelpers.GetCommandLineValues("callingProcessId", Command.CommandLine);
                    foreach (string cPidRaw in callingProcessIds)
                    {
                        if (int.TryParse(cPidRaw, out int cPid))
                        {
                            CallingProcessIdFilters.Add(cPid);
                            Engine.Log(LogLevel.Verbose, $"Calling process id filter: {cPid}");
                        }
                    }
                }
                catch (Exception calledProcessFilterHandlingException)
                {
                    Engine.Log(LogLevel.Error, $"Error acquiring calling process id filters: {calledProcessFilterHandlingException}");
                }

                try
                {
                    // If reading the ID fails, a fresh GUID is used for this run. The engine is
                    // also flagged through SetInstallationId and InstallationIdValue so the ID can
                    // be written later.
                    InstallationId = _installationTelemetryController.GetInstallationId();
                    Engine.Log(LogLevel.Verbose, "Acquired installation ID " + InstallationId);
                }
                catch (Exception ex)
                {
                    Engine.Log(LogLevel.Error, $"Failed to read installation ID due to error: {ex}");
                    InstallationId = InstallationTelemetryController.FormatGuid(Guid.NewGuid());
                    // Flag to try to set the installation ID telemetry value later
                    Engine.SetVariableNumeric("SetInstallationId", 1);
                    Engine.SetVariableString("InstallationIdValue", InstallationId, false);
                }

                try
                {
                    // Create the composition container that resolves the main window and its dependencies
                    using (CompositionContainer container = SetupCompositionContainer())
                    {
                        // The window is resolved through MEF so MainWindowVM receives the engine,
                        // this application and IUIInteractionService exported in
                        // SetupCompositionContainer.
                        _installerMainWindow = container.GetExportedValue<Window>("MainWindow");

                        // The handle is created even when the window is never shown, so the engine
                        // has a valid parent window in quiet and silent modes.
                        WindowHandle = new WindowInteropHelper(_installerMainWindow).EnsureHandle();

                        // Detect starts the engine's asynchronous detection. Its callbacks arrive
                        // on the dispatcher loop started below.
                        Engine.Detect();

                        if (this.ShowingUi())
                        {
                            _installerMainWindow.Show();
                        }

                        // Blocks until the window's Closed handler calls InvokeShutdown. The
                        // container is disposed only after the loop exits.
                        Dispatcher.Run();
                    }
                }
                catch (Exception ex)
                {
                    // Keeps the Win32 form of the failure so the final Engine.Quit reports it.
                    Result = ErrorHelper.HResultToWin32(ex.HResult);
                    this.RecordException(ex, TelemetryCommonExitCodes.GenericError);

                    // This does concatenate exception type and result detail, but this is also the best location to capture the whole exception including the stack trace.
                    Engine.Log(LogLevel.Error, $"BootstrapperUI.Run exception: 0x{(uint)ex.HResult:X8} {ex}");
                }

                // Waits for the last telemetry upload so the process does not quit while the event
                // is still being sent.
                try
                {
                    Task.WaitAll(new Task[] { RecordEventTelemetryTask ?? Task.CompletedTask });
                }
                catch (AggregateException aggEx)
                {
                    Engine.Log(LogLevel.Error, "The following exceptions have been thrown by WaitAll() on RecordEventTelemetryTasks:");
                    foreach (Exception ex in aggEx.InnerExceptions)
                    {
                        Engine.Log(LogLevel.Error, ex.ToString());
                    }
                }
                catch (Exception ex)
                {
                    Engine.Log(LogLevel.Error, $"Telemetry failed: {ex.GetType()} {ex.Message}");
                }
            }
            finally
            {
                // Quit always runs, even after failures, so the engine is never left waiting on
                // the UI.
                Engine.Quit(Result);
            }
        }

        public void ShowMessageBox(string message)
        {
            // BeginInvoke marshals to the window's UI thread and returns immediately. The caller
            // does not wait for the dialog.
            _installerMainWindow.Dispatcher.BeginInvoke(new Action(() => MessageBox.Show(message)));
        }

        public void CloseUIAndExit()
        {
            _installerMainWindow.Dispatcher.BeginInvoke(new Action(() => _installerMainWindow.Close()));
        }

        public void RunOnUIThread(Action body)
        {
            _installerMainWindow.Dispatcher.BeginInvoke(body);
        }

        /// <summary>
        /// Used to record installation events to telemetry
        /// </summary>
        /// <param name="telemetryResource">The type of event</param>
        /// <param name="action">The action performed</param>
        /// <param name="result">Textual result of the event</param>
        /// <param name="resultDetail">Additional details about the result of the event</param>
        /// <param name="currentlyInstalledDsaVersion">Installed version of Intel® System Usage Analytics in Add/Remove Programs. May be null or empty if no version of DSA is installed.</param>
        /// <param name="showingUi">Indidication of whether the UI was displayed</param>
        public static void RecordEvent(
            TelemetryResource telemetryResource,
            TelemetryAction action,
            string result,
            string resultDetail,
            string? currentlyInstalledDsaVersion,
            bool showingUi)
        {
            // showingUi is encoded as "1" or "0" for the result detail prefix.
            RecordEvent(telemetryResource, action, result, resultDetail, currentlyInstalledDsaVersion, showingUi ? "1" : "0");
        }

        /// <summary>
        /// Used to record installation events to telemetry
        /// </summary>
        /// <param name="telemetryResource">The type of event</param>
        /// <param name="action">The action performed</param>
        /// <param name="result">Textual result of the event</param>
        /// <param name="resultDetail">Additional details about the result of the event</param>
        /// <param name="currentlyInstalledDsaVersion">Installed version of Intel® System Usage Analytics in Add/Remove Programs. May be null or empty if no version of DSA is installed.</param>
        /// <param name="showingUi">Indidication of whether the UI was displayed</param>
        public static void RecordEvent(
            TelemetryResource telemetryResource,
            TelemetryAction action,
            string result,
            string resultDetail,
            string? currentlyInstalledDsaVersion,
            string showingUi)
        {
            // Events raised before Run creates the controller are silently dropped.
            if (_installationTelemetryController == null)
            {
                return;
            }

            // The user agent is rebuilt on every event, so the currently installed version and
            // details are always the latest ones.
            UserAgent userAgent = InstallationTelemetryController.CreateUserAgent(
                TelemetryProgramName.DSAInstaller,
                InstallerVersion.ToString(),
                InstallationId,
                TelemetryDetails?.InvokedProgramName,
                TelemetryDetails?.RequestInitiator,
                currentlyInstalledDsaVersion ?? string.Empty);

            _installationTelemetryController.SetUserAgent(userAgent);

            //if showingUi is true or false, prepend the showing UI to the result detail field.
            if (resultDetail != null)
            {
                // Example: showingUi "1" and detail "X" give "1/X". A null detail is left null
                // without the prefix.
                resultDetail = showingUi + "/" + resultDetail;
            }

            // For the uninstall telemetry task, the installer version is not sent
            if (telemetryResource == TelemetryResource.Uninstall)
            {
                RecordEventTelemetryTask = Task.Run(async () =>
                {
                    await _installationTelemetryController.RecordEvent(telemetryResource, action, TelemetryDetails?.SourceEnvironment, null, result, resultDetail);
                });
            }
            else
            {
                RecordEventTelemetryTask = Task.Run(async () =>
                {
                    await _installationTelemetryController.RecordEvent(telemetryResource, action, TelemetryDetails?.SourceEnvironment, InstallerVersion.ToString(), result, resultDetail);
                });
            }
        }

        public static void InitializeInstallationId()
        {
           // Called later to persist the ID chosen in Run, whether it was read from the engine or
           // newly generated.
           _installationTelemetryController?.SetInstallationId(InstallationId!);
        }

        private CompositionContainer SetupCompositionContainer()
        {
            AssemblyCatalog catalog = new AssemblyCatalog(Assembly.GetExecutingAssembly());
            CompositionContainer container = new CompositionContainer(catalog);
            // These exports satisfy the imports of MEF parts in this assembly, such as
            // MainWindowVM.
            container.ComposeExportedValue<BootstrapperApplication>(this);
            container.ComposeExportedValue(Engine);
            container.ComposeExportedValue((IUIInteractionService)this);

            return container;
        }

        private static string GetUnhandledExceptionResultDetail(Exception ex, UnhandledExceptionKind unhandledExceptionKind)
        {
            string exResultDetail = GetExceptionResultDetail(ex);
            // Example layout: "<exception type>/<error codes>/<kind as int>".
            return $"{exResultDetail}/{(int)unhandledExceptionKind}";
        }

        private static string GetExceptionResultDetail(Exception ex)
        {
            string exType = $"{ex.GetType()}";
            string exErrorCodes = InstallationHelpers.GetErrorCodes(ex);
            return $"{exType}/{exErrorCodes}";
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            var ex = args.ExceptionObject as Exception;

            if (ex == null)
            {
                Engine.Log(LogLevel.Error, "ExceptionObject is not an Exception");
                // Quit with -1 ends the run even when the thrown object is not an Exception and
                // cannot be recorded.
                Engine.Quit(-1); // be sure to take down the process.
            }
            else
            {
                this.RecordUnhandledException(ex, TelemetryCommonExitCodes.UncaughtException, UnhandledExceptionKind.CurrentDomain);
                Engine.Quit(-1); // be sure to take down the process.
            }
        }

        private void Dispatcher_UnhandledException(object sender, DispatcherUnhandledExceptionEventArgs args)
        {
            this.RecordUnhandledException(args.Exception, TelemetryCommonExitCodes.UncaughtException, UnhandledExceptionKind.Dispatcher);
            Engine.Quit(-1); // be sure to take down the process.
        }

        /// <summary>
        /// This method will generate a result detail for the exception, concat the install stage with that string, and then invoke RecordEvent()
        /// </summary>
        private void RecordException(Exception ex, TelemetryCommonExitCodes commonExitCode)
        {
            // Exceptions are reported only if an event was already recorded in this run.
            if (RecordEventTelemetryTask == null)
            {
                return;
            }

            var exceptionResultDetail = GetExceptionResultDetail(ex);
            this.RecordExceptionCommon(commonExitCode, exceptionResultDetail);
        }

        /// <summary>
        /// This method will generate a result detail for the unhandled exception, concat the install stage with that string, and then invoke RecordEvent()
        /// </summary>
        private void RecordUnhandledException(Exception ex, TelemetryCommonExitCodes commonExitCode, UnhandledExceptionKind unhandledExceptionKind)
        {
            var unhandledExceptionResultDetail = GetUnhandledExceptionResultDetail(ex, unhandledExceptionKind);
            this.RecordExceptionCommon(commonExitCode, unhandledExceptionResultDetail);
        }

        /// <summary>
        /// This method will concat the install stage with the result detail, and then invoke RecordEvent()
        /// </summary>
        private void RecordExceptionCommon(TelemetryCommonExitCodes commonExitCode, string resultDetail)
        {
            try
            {
                // The view model may be missing if the window was never created. Stage and
                // resource then fall back to Unknown. Final detail: "<stage int>/<exception
                // detail>".
                var installerStage = (int)(((MainWindowVM?)_installerMainWindow?.DataContext)?.InstallerStage ?? InstallerStage.Unknown);
                resultDetail = $"{installerStage}/{resultDetail}";
                int result = (int)commonExitCode;
                string? currentlyInstalledDsaVersion = ((MainWindowVM?)_installerMainWindow?.DataContext)?.CurrentlyInstalledDsaVersion;
                TelemetryResource telemetryResource = ((MainWindowVM?)_installerMainWindow?.DataContext)?.TelemetryResource ?? TelemetryResource.Unknown;
                // Any failure while recording is only logged, so the exception handler never
                // throws from inside itself.
                RecordEvent(telemetryResource, TelemetryAction.Error, result.ToString(), resultDetail, currentlyInstalledDsaVersion, ShowingUi());
            }
            catch (Exception ex)
            {
                Engine.Log(LogLevel.Error, $"Exception in exception handler: {ex}");
            }
        }

        /// <summary>
        /// Only Full and Passive display modes count as showing UI.
        /// </summary>
        private bool ShowingUi() =>
            Command.Display == Display.Full || Command.Display == Display.Passive;
    }
}

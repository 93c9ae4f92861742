/*
 * Runs the installer window on top of the WiX bootstrapper engine. It subscribes to the engine's
 * detect, plan, apply, progress and error events, keeps the result in a private InstallState, and
 * swaps the view bound through InstallationUserControl to match. Detection callbacks record which
 * packages and related bundles are present. OnDetectComplete then either offers install, repair or
 * uninstall views, or, without a full or passive UI, plans the requested action itself. A user
 * command calls Engine.Plan, OnPlanComplete calls Apply, and OnApplyComplete picks the final view
 * and the telemetry outcome; every engine event handler sends its exceptions to the bootstrapper
 * dispatcher through Throw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Intel.DSA.CommonCore.Controllers;
using Intel.DSA.CommonCore.Controllers.SelfUpdate;
using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CommonCore.Helpers;
using Intel.DSA.CommonCore.Models.Telemetry;
using WixToolset.BootstrapperApplicationApi;
using BootstrapperUI.Views;

namespace BootstrapperUI.ViewModels
{
    /// <summary>
    /// MEF exports one shared instance per container, so every import of MainWindowVM sees the same
    /// install state and the same engine subscriptions.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class MainWindowVM : ObservableRecipient
    {
        // Fields
        private FrameworkElement _installationUserControl;
        /// <summary>
        /// Backing value for VersionDivider. It is hidden while the install offer or the consent
        /// view is shown, and made visible for every other view set in this class.
        /// </summary>
        private Visibility _versionDivider;

        /// <summary>
        /// Each command wraps one private action and can always execute. The views receive these
        /// instances in their constructors, so what a button does is decided here, and the same
        /// command object is reused across views.
        /// </summary>
        private readonly RelayCommand _launchCommand;
        private readonly RelayCommand _closeCommand;
        private readonly RelayCommand _cancelCommand;
        private readonly RelayCommand _installCommand;
        private readonly RelayCommand _acceptCommand;
        private readonly RelayCommand _declineCommand;
        private readonly RelayCommand _uninstallCommand;
        private readonly RelayCommand _restartCommand;
        private readonly RelayCommand _repairCommand;

        /// <summary>
        /// MEF fills this field after the constructor has run, so the constructor must not use it;
        /// every later use asserts it is non-null. Engine callbacks route their view changes
        /// through RunOnUIThread, and Close and OnClosing end the program through CloseUIAndExit.
        /// </summary>
        [Import] private IUIInteractionService? _interactionService;
        /// <summary>
        /// The engine whose events are handled here; each ProgressView also receives it.
        /// </summary>
        private readonly BootstrapperApplication _bootstrapper;

        /// <summary>
        /// Set when detection reports the DCAInstaller package as absent. Install combines it with
        /// _icipUpdating to decide whether to show the consent view before planning.
        /// </summary>
        private bool _icipPackageAbsent;

        /// <summary>
        /// Sets and gets the InstallationUserControl.
        /// </summary>
        public FrameworkElement InstallationUserControl
        {
            get => _installationUserControl;
            // Raises PropertyChanged on every assignment, even when the same instance is assigned
            // again, so bound views always refresh.
            set {
                _installationUserControl = value;
                OnPropertyChanged(nameof(InstallationUserControl));
            }
        }

        /// <summary>
        /// Gets, shows, and hides the version divider.
        /// </summary>
        public Visibility VersionDivider
        {
            get => _versionDivider;
            // Same pattern as InstallationUserControl: every set raises PropertyChanged regardless
            // of the old value.
            set {
                _versionDivider = value;
                OnPropertyChanged(nameof(VersionDivider));
            }
        }

        /// <summary>
        /// Gets the title of the installer.
        /// </summary>
        public string Title { get; }

        /// <summary>
        /// Gets program name.
        /// </summary>
        public string ProgramName { get; }

        /// <summary>
        /// Gets font size of Title depending on language used.
        /// </summary>
        public int TitleFontSize { get; }

        /// <summary>
        /// Gets the version of the installer.
        /// </summary>
        public string Version { get; }

        /// <summary>
        /// Holds the last related-bundle version reported by OnDetectRelatedBundle until
        /// OnDetectPackageComplete replaces it with the lowest of all detected versions. Null means
        /// no related bundle was found, which marks a fresh install rather than an upgrade. Every
        /// telemetry record sends it.
        /// </summary>
        public string? CurrentlyInstalledDsaVersion { get; set; }
        /// <summary>
        /// Coarse marker of how far the engine has progressed. Engine callbacks set it as they
        /// arrive, and cancel and error telemetry send it as an integer.
        /// </summary>
        public InstallerStage InstallerStage { get; private set; } = InstallerStage.Unknown;
        /// <summary>
        /// Chosen from the main package's detected state, and changed by Repair and by a silent
        /// uninstall; every Record* call sends it as the telemetry resource.
        /// </summary>
        public TelemetryResource TelemetryResource { get; private set; } = TelemetryResource.Unknown;
        /// <summary>
        /// Collects one entry per OnDetectRelatedBundle call, duplicates included, so that
        /// OnDetectPackageComplete can pick the lowest version once all entries have arrived.
        /// </summary>
        private readonly List<string> _installedDsaVersions = new List<string>();

        /// <summary>
        /// Stage captured by the progress handlers just before they switch to ExecuteProgress, so
        /// that a declined cancel prompt can put it back.
        /// </summary>
        private InstallerStage _preCancelInstallerStage = InstallerStage.Unknown;
        /// <summary>
        /// Central state shared by the detect, plan, apply, error and cancel paths. It starts as
        /// EverythingElse until OnDetectPackageComplete sees the main package; OnApplyComplete
        /// snapshots it and then forces Finished, and OnClosing only closes without prompting in
        /// Cancelled, Finished or Error.
        /// </summary>
        private InstallState _installState = InstallState.EverythingElse;
        /// <summary>
        /// State before the first cancel press; HandleCancelRequest restores it when the user
        /// answers No.
        /// </summary>
        private InstallState _preCancelInstallState = InstallState.Unknown;
        /// <summary>
        /// True when detection reports the DCAInstaller MSI as a minor update or a major upgrade.
        /// Install then skips the consent prompt and marks the package selected with a fresh
        /// timestamp.
        /// </summary>
        private bool _icipUpdating = false;
        /// <summary>
        /// Set by OnExecutePackageBegin when the DCAInstaller file fails its hash check or the
        /// check throws. OnApplyComplete appends icipHashFail to the error details and passes the
        /// flag to FailureView.
        /// </summary>
        private bool _icipHashFail = false;

        /// <summary>
        /// MEF calls this with the engine instance. It creates the commands and attaches all engine
        /// handlers, so the detect handlers can fill the shared fields before OnDetectComplete
        /// reads them.
        /// </summary>
        [ImportingConstructor]
        public MainWindowVM(BootstrapperApplication bootstrapper)
        {
            // A failure here does not propagate to MEF. It is handed to Throw and rethrown later
            // on the bootstrapper dispatcher, with whatever fields were already set left in place.
            try
            {
                _bootstrapper = bootstrapper;

                // Create commands
                _installCommand = new RelayCommand(() => { Install(); }, () => true);
                _repairCommand = new RelayCommand(() => { Repair(); }, () => true);
                _uninstallCommand = new RelayCommand(() => { Uninstall(); }, () => true);
                _closeCommand = new RelayCommand(() => { Close(); }, () => true);
                _cancelCommand = new RelayCommand(() => { Cancel(); }, () => true);
                _launchCommand = new RelayCommand(() => { Launch(); }, () => true);
                _acceptCommand = new RelayCommand(() => { AcceptIcip(); }, () => true);
                _declineCommand = new RelayCommand(() => { DeclineIcip(); }, () => true);
                _restartCommand = new RelayCommand(() => { Restart(); }, () => true);

                // Subscribe to engine events
                _bootstrapper.DetectRelatedBundle += OnDetectRelatedBundle;
                _bootstrapper.DetectRelatedMsiPackage += OnDetectRelatedMsiPackage;
                _bootstrapper.DetectPackageComplete += OnDetectPackageComplete;
                _bootstrapper.DetectComplete += OnDetectComplete;
                _bootstrapper.PlanRelatedBundleType += OnPlanRelatedBundleType;
                _bootstrapper.PlanComplete += OnPlanComplete;
                _bootstrapper.ApplyComplete += OnApplyComplete;
                _bootstrapper.CacheAcquireResolving += OnCacheAcquireResolving;
                _bootstrapper.ExecutePackageBegin += OnExecutePackageBegin;
                _bootstrapper.ExecuteProgress += OnExecuteProgress;
                _bootstrapper.Progress += OnProgress;
                _bootstrapper.Error += OnError;

                Title = BootstrapperUI_V2.Resources.Resources.TitleBar;
                ProgramName = BootstrapperUI_V2.Resources.Resources.ProgramName;
                // Spanish UI cultures get a smaller title font. For example, "es-MX" gives
                // TwoLetterISOLanguageName "es" and a size of 22, while "de-DE" gives 24.
                TitleFontSize = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.Equals("es", StringComparison.OrdinalIgnoreCase)
                    ? 22
                    : 24;

                Version = $"{BootstrapperUI_V2.Resources.Resources.Version}: {BootstrapperUI.InstallerVersion}";

                // Set the dev branding
                BuildKindController buildKindController = new BuildKindController();
                // The build kind is read from this executable's assembly and stored globally in
                // Common.BuildKind before the beta and dev checks use it. Beta is tested first, so
                // a build that matches both gets " BETA".
                buildKindController.SetAssembly(Assembly.GetExecutingAssembly());
                Common.BuildKind = buildKindController;
                if (Common.IsBetaBuild())
                {
                    Version += " BETA";
                }
                else if (Common.IsDevBuild())
                {
                    Version += " ALPHA";
                }

                // The divider starts hidden; OnDetectComplete shows it for every outcome except
                // the install offer.
                VersionDivider = Visibility.Hidden;
            }
            catch (Exception ex)
            {
                Throw(ex);
            }
        }

        /// <summary>
        /// Window-closing hook. It closes immediately once the run has reached a terminal state;
        /// otherwise it asks for confirmation and blocks the close unless the user says Yes.
        /// </summary>
        public void OnClosing(CancelEventArgs e)
        {
            try
            {
                // The stage is set before the prompt, so it stays Closing even when the user
                // answers No and installation continues.
                InstallerStage = InstallerStage.Closing;
                // Cancelled, Finished and Error are the only states that skip the prompt.
                // OnApplyComplete always sets Finished, so closing after any apply needs no
                // confirmation.
                if (_installState == InstallState.Cancelled || _installState == InstallState.Finished || _installState == InstallState.Error)
                {
                    _interactionService!.CloseUIAndExit();
                }
                else
                {
                    if (MessageBox.Show(BootstrapperUI_V2.Resources.Resources.CancelQuestion,
                        BootstrapperUI_V2.Resources.Resources.TitleBar, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No)
                        == MessageBoxResult.Yes)
                    {
                        // Telemetry records the cancel with result 0 and the Closing stage. No
                        // engine cancel is requested here; closing the UI ends the program.
                        RecordCancel(0, InstallerStage.Closing);
                        _interactionService!.CloseUIAndExit();
                    }
                    else
                    {
                        // Setting Cancel on the closing event keeps the window open and leaves the
                        // running engine untouched.
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Throw(ex);
            }
        }

        /// <summary>
        /// Called once per related bundle the engine finds. It feeds _installedDsaVersions, from
        /// which OnDetectPackageComplete decides between install and upgrade.
        /// </summary>
        private void OnDetectRelatedBundle(object? sender, DetectRelatedBundleEventArgs e)
        {
            try
            {
                BootstrapperUI.Engine.Log(LogLevel.Standard, $"OnDetectRelatedBundle:{e.BundleTag}:{e.Version}:{e.ProductCode}:{e.RelationType}:{e.PerMachine}");
                // Duplicates are kept. The assignment below is provisional, because
                // OnDetectPackageComplete overwrites it.
                _installedDsaVersions.Add(e.Version);
                CurrentlyInstalledDsaVersion = e.Version;
            }
            catch (Exception ex)
            {
                Throw(ex);
            }
        }

        /// <summary>
        /// Only the DCAInstaller package matters here. A minor update or major upgrade means the
        /// component is already present in some version, which Install treats as prior consent.
        /// </summary>
        private void OnDetectRelatedMsiPackage(object? sender, DetectRelatedMsiPackageEventArgs e)
        {
            try
            {
                BootstrapperUI.Engine.Log(LogLevel.Standard, $"OnDetectRelatedMsiPackage:{e.PackageId}:{e.Version}:{e.Operation}:{e.PerMachine}");
                if (e.PackageId == "DCAInstaller")
                {
                    if (e.Operation == RelatedOperation.MinorUpdate || e.Operation == RelatedOperation.MajorUpgrade)
                    {
                        _icipUpdating = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Throw(ex);
            }
        }

        /// <summary>
        /// Called once per package at the end of its detection. It recomputes the installed version
        /// from every related bundle seen so far, then maps the state of the main package or of
        /// DCAInstaller into the fields that OnDetectComplete and Install read.
        /// </summary>
        private void OnDetectPackageComplete(object? sender, DetectPackageCompleteEventArgs e)
        {
            try
            {
                // With several related bundles detected, the lowest version wins, compared as
                // versions, so "9.0" sorts before "10.0".
                if (_installedDsaVersions.Count == 0)
                    CurrentlyInstalledDsaVersion = null;
                else if (_installedDsaVersions.Count == 1)
                    CurrentlyInstalledDsaVersion = _installedDsaVersions[0];
                else
                    CurrentlyInstalledDsaVersion = _installedDsaVersions.MinBy(v => System.Version.TryParse(v, out Version? parsed) ? parsed : null);

                // Mapping for the main package: Present leads to the repair/uninstall view,
                // Obsolete to uninstall-only or a "newer version" failure, Absent and Superseded
                // to the install view, and anything else also to Installing but with no install
                // kind.
                if (e.PackageId == "DriverSupportAssistantInstaller")
                {
                    switch (e.State)
                    {
                        // This exact version is already installed, so the uninstall view with
                        // repair is offered, and the install kind sent is Uninstall.
                        case PackageState.Present:
                            TelemetryResource = TelemetryResource.Uninstall;
                            _installState = InstallState.Uninstalling;
                            BootstrapperUI.InstallKind = TelemetryInstallKind.Uninstall;
                            break;
                        // OnDetectComplete reads OlderVersion as "a newer version is present". It
                        // allows only an uninstall launch action and otherwise fails with the
                        // NewerVersionInstalled message.
                        case PackageState.Obsolete:
                            TelemetryResource = TelemetryResource.Uninstall;
                            _installState = InstallState.OlderVersion;
                            BootstrapperUI.InstallKind = null;
                            break;
                        case PackageState.Absent:
                            TelemetryResource = TelemetryResource.Install;
                            _installState = InstallState.Installing;
                            // With no related bundle this is a fresh install. With one, it is an
                            // upgrade, and the detected version is passed on as PreviousVersion;
                            // for example, a related bundle at "3.1" gives Upgrade with previous
                            // version "3.1".
                            if (CurrentlyInstalledDsaVersion == null)
                            {
                                BootstrapperUI.InstallKind = TelemetryInstallKind.Install;
                            }
                            else
                            {
                                BootstrapperUI.InstallKind = TelemetryInstallKind.Upgrade;
                                BootstrapperUI.PreviousVersion = CurrentlyInstalledDsaVersion;
                            }
                            BootstrapperUI.Engine.Log(LogLevel.Standard, $"OnDetectPackageComplete (PackageState.Absent): Currently Installed Version:{BootstrapperUI.PreviousVersion}, Install Kind: {BootstrapperUI.InstallKind}");
                            break;
                        // Unlike Absent, Superseded is always reported as an upgrade, even when no
                        // related bundle version was recorded; PreviousVersion is then null.
                        case PackageState.Superseded:
                            TelemetryResource = TelemetryResource.Install;
                            _installState = InstallState.Installing;
                            BootstrapperUI.InstallKind = TelemetryInstallKind.Upgrade;
                            BootstrapperUI.PreviousVersion = CurrentlyInstalledDsaVersion;
                            BootstrapperUI.Engine.Log(LogLevel.Standard, $"OnDetectPackageComplete (PackageState.Superseded): Currently Installed Version:{BootstrapperUI.PreviousVersion}, Install Kind: {BootstrapperUI.InstallKind}");
                            break;
                        default:
                            TelemetryResource = TelemetryResource.Unknown;
                            _installState = InstallState.Installing;
                            BootstrapperUI.InstallKind = null;
                            break;
                    }
                }
                else if (e.PackageId == "DCAInstaller")
                {
                    // Only absence is recorded. Present or other states of DCAInstaller leave
                    // _icipPackageAbsent false, which skips the consent view.
                    if (e.State == PackageState.Absent)
                    {
                        _icipPackageAbsent = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Throw(ex);
            }
        }

        /// <summary>
        /// Runs once detection ends, and splits into an interactive path, which picks a view from
        /// _installState, and a silent path, which plans the command-line action itself or shuts
        /// down.
        /// </summary>
        private void OnDetectComplete(object? sender, DetectCompleteEventArgs e)
        {
            try
            {
                InstallerStage = InstallerStage.DetectComplete;
                // LTSC and bitness detection failures are only logged, so they never block the
                // installer.
                try
                {
                    Helpers.SetIsLtsc();
                    Helpers.SetOsBitness();
                }
                catch (Exception ex)
                {
                    BootstrapperUI.Engine.Log(LogLevel.Standard, $"Error checking LTSC status {ex}");
                }

                if (ShowingUi())
                {
                    // An interactive run with no known initiator is attributed to the user; the
                    // silent uninstall path instead marks it as Msiexec.
                    if (BootstrapperUI.TelemetryDetails.RequestInitiator == null
                       || BootstrapperUI.TelemetryDetails.RequestInitiator == TelemetryRequestInitiator.Unknown)
                    {
                        BootstrapperUI.TelemetryDetails.RequestInitiator = TelemetryRequestInitiator.User;
                    }

                    // Pre-requisites have been met
                    if (e.Status >= 0)
                    {
                        // The state comes from OnDetectPackageComplete; a state not listed here
                        // leaves the current view in place.
                        switch (_installState)
                        {
                            // Fall through is intended
                            case InstallState.Repairing:
                            // Repairing and Uninstalling share the three-command uninstall view,
                            // which adds repair next to close and uninstall.
                            case InstallState.Uninstalling:
                                _interactionService!.RunOnUIThread(() => {
                                    InstallationUserControl = new UninstallView(_closeCommand, _repairCommand, _uninstallCommand);
                                    VersionDivider = Visibility.Visible;
                                });
                                break;

                            case InstallState.OlderVersion:
                                // An uninstall launch can still remove the newer installed
                                // version, so only the close and uninstall commands are offered.
                                if (BootstrapperUI.Command.Action == LaunchAction.Uninstall)
                                {
                                    _interactionService!.RunOnUIThread(() => {
                                        InstallationUserControl = new UninstallView(_closeCommand, _uninstallCommand);
                                        VersionDivider = Visibility.Visible;
                                    });
                                }
                                else
                                {
                                    // Any other launch action is refused. The telemetry detail is
                                    // the LaunchAction as an integer.
                                    _installState = InstallState.Error;
                                    BootstrapperUI.Result = e.Status;
                                    _interactionService!.RunOnUIThread(() => {
                                        InstallationUserControl = new FailureView(BootstrapperUI_V2.Resources.Resources.NewerVersionInstalled, _closeCommand);
                                        VersionDivider = Visibility.Visible;
                                    });
                                    RecordError(e.Status, InstallerStage.DetectComplete, $"{(int)BootstrapperUI.Command.Action}");
                                }
                                break;

                            // The install offer is the only view that hides the divider.
                            case InstallState.Installing:
                                _interactionService!.RunOnUIThread(() => {
                                    InstallationUserControl = new InstallView(_closeCommand, _installCommand);
                                    VersionDivider = Visibility.Hidden;
                                });
                                break;
                        }
                    }
                    else
                    {
                        // Pre-requisite failed - Overriding any existing results from MSI packages
                        _installState = InstallState.Error;
                        // A negative detection status overrides the package-derived state. The
                        // failure view gets an empty message, and the status becomes the
                        // bootstrapper result.
                        BootstrapperUI.Result = e.Status;
                        _interactionService!.RunOnUIThread(() => {
                            InstallationUserControl = new FailureView("", _closeCommand);
                            VersionDivider = Visibility.Visible;
                        });
                        RecordError(e.Status, InstallerStage.DetectComplete);
                    }
                }
                else //Silent one-time action commands passed in to the bootstrapper
                {
                    // Reached for any display mode other than Full or Passive. No view is created,
                    // and the run must end either in Plan or in a dispatcher shutdown.
                    BootstrapperUI.Engine.Log(LogLevel.Standard, "Running in silent mode");
                    // An uninstall request is accepted whether this version is installed, a newer
                    // one is, or nothing is, because Installing is one of the accepted states. The
                    // state is forced to Uninstalling so that OnApplyComplete reports it that way,
                    // and it does not check the detection status.
                    if (LaunchAction.Uninstall == BootstrapperUI.Command.Action &&
                        (_installState == InstallState.Uninstalling || _installState == InstallState.OlderVersion || _installState == InstallState.Installing))
                    {
                        _installState = InstallState.Uninstalling;
                        BootstrapperUI.Engine.Log(LogLevel.Standard, "Invoking automatic plan for silent uninstall");
                        BootstrapperUI.Engine.Plan(LaunchAction.Uninstall);
                        TelemetryResource = TelemetryResource.Uninstall;
                        BootstrapperUI.TelemetryDetails.RequestInitiator = TelemetryRequestInitiator.Msiexec;
                    }
                    else if (e.Status >= 0 && LaunchAction.Install == BootstrapperUI.Command.Action && _installState == InstallState.Installing)
                    {
                        // A silent install needs a successful detection and the Installing state;
                        // a Present, Obsolete or Superseded result falls through to the refusal
                        // below.
                        BootstrapperUI.Engine.Log(LogLevel.Standard, "Invoking automatic plan for silent install");
                        BootstrapperUI.Engine.Plan(LaunchAction.Install);
                    }
                    else
                    {
                        // Refused silent runs end here. When the installed version equals this
                        // installer's version, the run is reported as success with detail
                        // "sameVersion/<action>"; otherwise it is reported as an error with
                        // "badLaunchAction/<action>". Both then stop the dispatcher, which ends
                        // the run.
                        _installState = InstallState.Error;
                        BootstrapperUI.Result = e.Status;
                        if (IsSameVersionInstalled())
                        {
                            RecordSuccess(e.Status, $"sameVersion/{BootstrapperUI.Command.Action}");
                        }
                        else
                        {
                            RecordError(e.Status, InstallerStage.DetectComplete, $"badLaunchAction/{BootstrapperUI.Command.Action}");
                        }
                        BootstrapperUI.BootstrapperDispatcher.InvokeShutdown();
                    }
                }
            }
            catch (Exception ex)
            {
                Throw(ex);
            }
        }

        /// <summary>
        /// Only for silent installs: a related bundle the engine would plan as a downgrade is
        /// dropped from the plan (Type None) and removed at once by UninstallRelatedBundle. That
        /// call blocks this callback until the uninstaller exits or times out.
        /// </summary>
        private void OnPlanRelatedBundleType(object? sender, PlanRelatedBundleTypeEventArgs e)
        {
            try
            {
                if (!ShowingUi() && LaunchAction.Install == BootstrapperUI.Command.Action)
                {
                    if (e.Type == RelatedBundlePlanType.Downgrade)
                    {
                        e.Type = RelatedBundlePlanType.None;
                        BootstrapperUI.Engine.Log(LogLevel.Standard, "Downgrade bundle: " + e.BundleId);
                        UninstallRelatedBundle(e.BundleId);
                    }
                }
            }
            catch (Exception ex)
            {
                Throw(ex);
            }
        }

        /// <summary>
        /// Second step of every planned action: Uninstall, Repair, StartInstall and the silent
        /// paths call Plan, and a successful plan goes straight on to Apply here.
        /// </summary>
        private void OnPlanComplete(object? sender, PlanCompleteEventArgs e)
        {
            try
            {
                InstallerStage = InstallerStage.PlanComplete;
                if (e.Status >= 0)
                {
                    // Apply uses the bootstrapper's window handle; completion arrives through
                    // OnApplyComplete.
                    BootstrapperUI.Engine.Apply(BootstrapperUI.WindowHandle);
                }
                else
                {
                    // A failed plan never reaches Apply, so this is the only place that reports
                    // it: a failure view with the UI, a shutdown without it, and an error record
                    // in both cases.
                    _installState = InstallState.Error;
                    BootstrapperUI.Result = e.Status;
                    if (ShowingUi())
                    {
                        _interactionService!.RunOnUIThread(() => {
                            InstallationUserControl = new FailureView("", _closeCommand);
                            VersionDivider = Visibility.Visible;
                        });
                    }
                    else
                    {
                        BootstrapperUI.BootstrapperDispatcher.InvokeShutdown();
                    }
                    RecordError(e.Status, InstallerStage.PlanComplete);
                }
            }
            catch (Exception ex)
            {
                Throw(ex);
            }
        }

        /// <summary>
        /// Final step of the run. It reports success, classifies known failure codes as system
        /// errors or system blocks, and otherwise records a general error. States already marked
        /// Error or Cancelled are skipped, because OnError, HandleCancelRequest or OnPlanComplete
        /// has already shown and recorded them.
        /// </summary>
        private void OnApplyComplete(object? sender, ApplyCompleteEventArgs e)
        {
            try
            {
                InstallerStage = InstallerStage.ApplyComplete;
                // Snapshot taken before the state is forced to Finished; every later decision uses
                // the snapshot.
                InstallState preApplyCompleteInstallState = _installState;
                bool isInError = _installState == InstallState.Error;
                bool isCancelled = _installState == InstallState.Cancelled;
                bool canceledOrErrored = isCancelled || isInError;
                // Finished lets OnClosing exit without the cancel prompt, whatever the outcome.
                _installState = InstallState.Finished;

                if (ShowingUi())
                {
                    RebootReason reason = RebootReason.None;
                    if (e.Status >= 0)
                    {
                        BootstrapperUI.Result = e.Status;
                        if (e.Restart != ApplyRestart.None)
                        {
                            // Any restart other than None maps to RestartInitiated or
                            // RestartRequired; the reason only feeds the success telemetry detail.
                            reason = e.Restart == ApplyRestart.RestartInitiated ? RebootReason.RestartInitiated : RebootReason.RestartRequired;
                        }
                        // An install or repair that needs a restart shows RestartView with the
                        // restart command instead of the completion view.
                        if (preApplyCompleteInstallState == InstallState.Installing)
                        {
                            if (e.Restart == ApplyRestart.None)
                            {
                                _interactionService!.RunOnUIThread(() => {
                                    InstallationUserControl = new InstallCompleteView(_closeCommand, _launchCommand);
                                    VersionDivider = Visibility.Visible;
                                });
                            }
                            else
                            {
                                BootstrapperUI.Engine.Log(LogLevel.Standard, $"OnApplyComplete (UI): Install State: {preApplyCompleteInstallState}, Reboot Reason(s): {e.Restart}");
                                _interactionService!.RunOnUIThread(() => {
                                    InstallationUserControl = new RestartView(_restartCommand, preApplyCompleteInstallState);
                                    VersionDivider = Visibility.Visible;
                                });
                            }
                        }
                        else if (preApplyCompleteInstallState == InstallState.Repairing)
                        {
                            if (e.Restart == ApplyRestart.None)
                            {
                                _interactionService!.RunOnUIThread(() => {
                                    InstallationUserControl = new RepairCompleteView(_closeCommand);
                                    VersionDivider = Visibility.Visible;
                                });
                            }
                            else
                            {
                                BootstrapperUI.Engine.Log(LogLevel.Standard, $"OnApplyComplete (UI): Install State: {preApplyCompleteInstallState}, Reboot Reason(s): {e.Restart}");
                                _interactionService!.RunOnUIThread(() => {
                                    InstallationUserControl = new RestartView(_restartCommand, preApplyCompleteInstallState);
                                    VersionDivider = Visibility.Visible;
                                });
                            }
                        }
                        else
                        {
                            // Every other pre-apply state, for example Uninstalling, gets the
                            // uninstall-complete view, with no restart check.
                            _interactionService!.RunOnUIThread(() => {
                                InstallationUserControl = new UninstallCompleteView(_closeCommand);
                                VersionDivider = Visibility.Visible;
                            });
                        }
                        // The success detail is "<RebootReason as integer>/<pre-apply InstallState
                        // as integer>".
                        RecordSuccess(e.Status, $"{(ulong)reason}/{(int)preApplyCompleteInstallState}");
                    }
                    else if (e.Status == -2147023295 // ERROR_INSTALL_SERVICE_FAILURE

            && (preApplyCompleteInstallState == InstallState.Finished || preApplyCompleteInstallState == InstallState.Repairing
                    || preApplyCompleteInstallState == InstallState.CancellationPending || preApplyCompleteInstallState == InstallState.Installing
                    || preApplyCompleteInstallState == InstallState.Uninstalling))
                    {
                        // The named service failure and already-running codes, and the other codes
                        // below, are recorded as system errors or system blocks only, with no
                        // result assignment and no view change.
                        RecordSystemError(e.Status, InstallerStage.ApplyComplete,
                            $"{(int)preApplyCompleteInstallState}");
                    }
                    else if (e.Status == -2147023278 // ERROR_INSTALL_ALREADY_RUNNING

             && (preApplyCompleteInstallState == InstallState.Finished || preApplyCompleteInstallState == InstallState.Repairing
                    || preApplyCompleteInstallState == InstallState.CancellationPending || preApplyCompleteInstallState == InstallState.Installing
                    || preApplyCompleteInstallState == InstallState.Uninstalling))
                    {
                        RecordSystemBlock(e.Status, InstallerStage.ApplyComplete,
                            $"{(int)preApplyCompleteInstallState}");
                    }
                    else if (e.Status == -2147023271 && (preApplyCompleteInstallState == InstallState.Installing
                || preApplyCompleteInstallState == InstallState.Uninstalling || preApplyCompleteInstallState == InstallState.Repairing))
                    {
                        // ERROR_INSTALL_PACKAGE_REJECTED
                        RecordSystemBlock(e.Status, InstallerStage.ApplyComplete,
                            $"{(int)preApplyCompleteInstallState}");
                    }
                    else if (e.Status == -2147024891 && preApplyCompleteInstallState == InstallState.Installing)
                    {
                        // ERROR_ACCESS_DENIED
                        RecordSystemError(e.Status, InstallerStage.ApplyComplete,
                            $"{(int)preApplyCompleteInstallState}");
                    }
                    else if (!canceledOrErrored)
                    {
                        // General failure, reached only when no earlier handler has reported it.
                        // The detail is the state's integer, with "/icipHashFail" added when the
                        // DCAInstaller hash check failed.
                        string resultDetails = ((int)preApplyCompleteInstallState).ToString();
                        if (_icipHashFail)
                        {
                            resultDetails = $"{(int)preApplyCompleteInstallState}/icipHashFail";
                        }

                        RecordError(e.Status, InstallerStage.ApplyComplete, resultDetails);
                        BootstrapperUI.Result = e.Status;
                        _interactionService!.RunOnUIThread(() => {
                            // FailureView receives the event and the hash flag to build its
                            // message.
                            InstallationUserControl = new FailureView(e, _closeCommand, _icipHashFail);
                            VersionDivider = Visibility.Visible;
                        });
                    }
                }
                else
                {
                    // The silent branch mirrors the UI branch's classification, but without views,
                    // and always ends by stopping the dispatcher.
                    if (e.Status >= 0)
                    {
                        BootstrapperUI.Result = e.Status;
                        RebootReason reason = RebootReason.None;
                        if (e.Restart != ApplyRestart.None)
                        {
                            BootstrapperUI.Engine.Log(LogLevel.Standard, $"OnApplyComplete (no UI): Install State: {preApplyCompleteInstallState}, Reboot Reason(s): {e.Restart}");
                            if (e.Restart == ApplyRestart.RestartInitiated)
                            {
                                reason = RebootReason.RestartInitiated;
                            }
                            else
                            {
                                reason = RebootReason.RestartRequired;
                            }
                        }

                        try
                        {
                            if (preApplyCompleteInstallState == InstallState.Installing)
                            {
                                // Old files are only cleaned after a successful install; any
                                // failure here is swallowed, so success is still recorded.
                                CleanOldDsaDirectory();
                            }
                        }
                        catch
                        { }

                        RecordSuccess(e.Status, $"{(ulong)reason}/{(int)preApplyCompleteInstallState}");
                    }
                    else if (e.Status == -2147023295 // ERROR_INSTALL_SERVICE_FAILURE

                        && (preApplyCompleteInstallState == InstallState.Finished || preApplyCompleteInstallState == InstallState.Repairing
                        || preApplyCompleteInstallState == InstallState.CancellationPending || preApplyCompleteInstallState == InstallState.Installing
                        || preApplyCompleteInstallState == InstallState.Uninstalling))
                    {
                        RecordSystemError(e.Status, InstallerStage.ApplyComplete,
                            $"{(int)preApplyCompleteInstallState}");
                    }
                    else if (e.Status == -2147023278 // ERROR_INSTALL_ALREADY_RUNNING

                            && (preApplyCompleteInstallState == InstallState.Finished || preApplyCompleteInstallState == InstallState.Repairing
                            || preApplyCompleteInstallState == InstallState.CancellationPending ||
                            preApplyCompleteInstallState == InstallState.Installing
                            || preApplyCompleteInstallState == InstallState.Uninstalling))
                    {
                        // For the already-running code, the other installer processes still
                        // running (the current process id is passed as the exclusion) are
                        // summarised into the telemetry detail.
                        List<Process> processes = SelfUpdateController.GetFilteredRunningIdsaInstallers(Process.GetCurrentProcess().Id, BootstrapperUI.CallingProcessIdFilters);
                        RecordSystemBlock(e.Status, InstallerStage.ApplyComplete,
                            $"{(int)preApplyCompleteInstallState}/{SelfUpdateController.GetResultDetailsFromRunningIdsaInstallerProcesses(processes)}");
                    }
                    else if (e.Status == -2147023271 && (preApplyCompleteInstallState == InstallState.Installing
                        || preApplyCompleteInstallState == InstallState.Uninstalling || preApplyCompleteInstallState == InstallState.Repairing))
                    {
                        RecordSystemBlock(e.Status, InstallerStage.ApplyComplete,
                            $"{(int)preApplyCompleteInstallState}");
                    }
                    else if (!canceledOrErrored)
                    {
                        string resultDetails = ((int)preApplyCompleteInstallState).ToString();
                        if (_icipHashFail)
                        {
                            resultDetails = $"{(int)preApplyCompleteInstallState}/icipHashFail";
                        }

                        RecordError(e.Status, InstallerStage.ApplyComplete, resultDetails);
                        BootstrapperUI.Result = e.Status;
                    }
                    // Stopping the dispatcher ends every silent run here, whatever the outcome.
                    BootstrapperUI.BootstrapperDispatcher.InvokeShutdown();
                }
            }
            catch (Exception ex)
            {
                Throw(ex);
            }
        }

        /// <summary>
        /// When a payload is not found locally but has a download URL, the engine is told to
        /// download it; otherwise the engine's default action stands.
        /// </summary>
        private void OnCacheAcquireResolving(object? sender, CacheAcquireResolvingEventArgs e)
        {
            try
            {
                if (!e.FoundLocal && !string.IsNullOrEmpty(e.DownloadUrl))
                {
                    e.Action = CacheResolveOperation.Download;
                }
            }
            catch (Exception ex)
            {
                Throw(ex);
            }
        }

        /// <summary>
        /// Verifies the DCAInstaller payload just before it executes; other packages pass through
        /// untouched.
        /// </summary>
        private void OnExecutePackageBegin(object? sender, ExecutePackageBeginEventArgs e)
        {
            try
            {
                // Right before ICIP installs, check if the DCAFileHash
                // matches the actual file, if not, fails the installation
                if (e.PackageId == "DCAInstaller")
                {
                    try
                    {
                        // The file is looked up next to the original bundle source, using names
                        // taken from bundle variables.
                        string dcaPackageFolder = BootstrapperUI.Engine.GetVariableString("WixBundleOriginalSourceFolder");
                        string dcaFileName = BootstrapperUI.Engine.GetVariableString("DCAFileName");
                        string dcaPath = Path.Combine(dcaPackageFolder, dcaFileName);

                        // File exists at dcaPath, perform the File Hash Check
                        if (File.Exists(dcaPath))
                        {
                            // If the file does not exist at that path, no hash check runs and the
                            // package proceeds. A mismatch cancels only this package execution;
                            // the flag is read later by OnApplyComplete.
                            _icipHashFail = !BootstrapperUI_V2.FileChecker.IsHashValid(
                                dcaPath,
                                BootstrapperUI.Engine.GetVariableString("DCAFileHash")
                            );

                            if (_icipHashFail)
                            {
                                BootstrapperUI.Engine.Log(LogLevel.Error, "DCA hash mismatch");
                                e.Cancel = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Fail if any exception occurs, quitting the installation
                        _icipHashFail = true;
                        // Any exception during the check counts as a hash failure, so an
                        // unreadable file or a missing variable also stops the package.
                        e.Cancel = true;
                        BootstrapperUI.Engine.Log(LogLevel.Error, $"Error checking DCA hash: {ex} {ex.Message}");
                    }
                }
            }
            catch (Exception ex)
            {
                Throw(ex);
            }
        }

        /// <summary>
        /// Called repeatedly while packages run; each call is where a pending cancel is turned into
        /// a prompt and an engine cancel.
        /// </summary>
        private void OnExecuteProgress(object? sender, ExecuteProgressEventArgs e)
        {
            try
            {
                // The same lock is taken by OnProgress, OnError and Cancel, so a cancel press
                // cannot change _installState in the middle of this check.
                lock (this)
                {
                    // The current stage is saved so HandleCancelRequest can restore it if the
                    // user answers No; Cancel has already saved the state from before the cancel.
                    _preCancelInstallerStage = InstallerStage;
                    InstallerStage = InstallerStage.ExecuteProgress;
                    // The engine is told to cancel only when HandleCancelRequest returns Cancel,
                    // that is after the user has confirmed or a cancel was already confirmed.
                    e.Cancel = HandleCancelRequest(InstallerStage.ExecuteProgress) == Result.Cancel;
                }
            }
            catch (Exception ex)
            {
                Throw(ex);
            }
        }

        /// <summary>
        /// General progress callback; it uses the same cancel check, with Progress as the stage for
        /// telemetry.
        /// </summary>
        private void OnProgress(object? sender, ProgressEventArgs e)
        {
            try
            {
                lock (this)
                {
                    _preCancelInstallerStage = InstallerStage;
                    InstallerStage = InstallerStage.ExecuteProgress;
                    e.Cancel = HandleCancelRequest(InstallerStage.Progress) == Result.Cancel;
                }
            }
            catch (Exception ex)
            {
                Throw(ex);
            }
        }

        /// <summary>
        /// Handles engine errors in a fixed order: an already-cancelled run, the cancel code, HTTP
        /// authentication retries, and then everything else as a classified failure.
        /// </summary>
        private void OnError(object? sender, WixToolset.BootstrapperApplicationApi.ErrorEventArgs e)
        {
            try
            {
                lock (this)
                {
                    InstallerStage = InstallerStage.Error;

                    // Once cancelled, every further error just answers Cancel, with no new record
                    // or view.
                    if (_installState == InstallState.Cancelled)
                    {
                        e.Result = Result.Cancel;
                        return;
                    }

                    // A cancel code reported as an error becomes a user cancel: the state, result,
                    // telemetry and failure view match HandleCancelRequest's Yes path.
                    if (e.ErrorCode == (int)Win32ErrorCode.Cancelled)
                    {
                        e.Result = Result.Cancel;
                        _installState = InstallState.Cancelled;
                        BootstrapperUI.Result = (int)Win32ErrorCode.Cancelled;
                        RecordCancel(0, InstallerStage.Error, ((int)Win32ErrorCode.Cancelled).ToString());
                        _interactionService!.RunOnUIThread(() => {
                            InstallationUserControl = new FailureView($"{(int)Win32ErrorCode.Cancelled} - {BootstrapperUI_V2.Resources.Resources.InstallCancelled}", _closeCommand);
                            VersionDivider = Visibility.Visible;
                        });
                        return;
                    }

                    // Server or proxy authentication failures are retried without changing any
                    // state.
                    if (e.ErrorType == ErrorType.HttpServerAuthentication || e.ErrorType == ErrorType.HttpProxyAuthentication)
                    {
                        e.Result = Result.TryAgain;
                        return;
                    }

                    _installState = InstallState.Error;
                    BootstrapperUI.Result = e.ErrorCode;
                    // The message is stripped before going into the telemetry detail
                    // "<ErrorType>/<message>"; see NormalizeErrorMessage.
                    string normalizedErrorMessage = NormalizeErrorMessage(e.ErrorMessage);
                    string resultDetails = $"{e.ErrorType}/{normalizedErrorMessage}";

                    // Elevation declined by the user and disk-full Windows Installer codes count
                    // as system errors, the secure-list code as a system block, and anything else
                    // as an error.
                    if (e.ErrorType == ErrorType.Elevate && e.ErrorCode == (int)Win32ErrorCode.InstallCanceledByUser)
                    {
                        RecordSystemError(e.ErrorCode, InstallerStage.Error, resultDetails);
                    }
                    else if (e.ErrorType == ErrorType.WindowsInstaller && e.ErrorCode == (int)Win32ErrorCode.InstallSecureList)
                    {
                        RecordSystemBlock(e.ErrorCode, InstallerStage.Error, resultDetails);
                    }
                    else if (e.ErrorType == ErrorType.WindowsInstaller && InstallationHelpers.IsDiskFullExitCode(e.ErrorCode))
                    {
                        RecordSystemError(e.ErrorCode, InstallerStage.Error, resultDetails);
                    }
                    else
                    {
                        RecordError(e.ErrorCode, InstallerStage.Error, resultDetails);
                    }

                    if (ShowingUi())
                    {
                        _interactionService!.RunOnUIThread(() => {
                            InstallationUserControl = new FailureView(e, _closeCommand);
                            VersionDivider = Visibility.Visible;
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                Throw(ex);
            }
        }

        /// <summary>
        /// Target of the install command. On 64-bit Windows it may route through the DCAInstaller
        /// consent view first; on 32-bit it plans the install directly and sets no DCA variables.
        /// </summary>
        private void Install()
        {
            if (Environment.Is64BitOperatingSystem)
            {
                // Consent is asked only when the package is absent and detection saw no update of
                // it. The flag variable records that the question was asked.
                if (_icipPackageAbsent && !_icipUpdating)
                {
                    // ICIP package is not installed, ask for consent
                    BootstrapperUI.Engine.SetVariableNumeric("DCAAskedUserForConsent", 1);
                    _interactionService!.RunOnUIThread(() => {
                        VersionDivider = Visibility.Hidden;
                        InstallationUserControl = new IcipConsentView(_acceptCommand, _declineCommand);
                    });
                }
                else
                {
                    // An update of an existing DCAInstaller is selected without asking, stamped
                    // with the current Unix time.
                    if (_icipUpdating)
                    {
                        BootstrapperUI.Engine.SetVariableNumeric("DCASelectedForInstall", 1);
                        BootstrapperUI.Engine.SetVariableNumeric("DCALastUpdated", GetEpochSeconds());
                    }

                    StartInstall();
                }
            }
            else
            {
                StartInstall();
            }
        }

        private void Uninstall()
        {
            // A new installation id is created before planning, as Repair does, for each
            // user-started uninstall or repair.
            BootstrapperUI.InitializeInstallationId();
            _installState = InstallState.Uninstalling;
            // Plan only starts planning; OnPlanComplete continues with Apply. TelemetryResource
            // keeps the value chosen during detection.
            BootstrapperUI.Engine.Plan(LaunchAction.Uninstall);
            _interactionService!.RunOnUIThread(() => {
                InstallationUserControl = new ProgressView(_bootstrapper, _cancelCommand, false, _installState);
                VersionDivider = Visibility.Visible;
            });
        }

        /// <summary>
        /// Like Uninstall, but it switches the telemetry resource to Repair and plans
        /// LaunchAction.Repair.
        /// </summary>
        private void Repair()
        {
            BootstrapperUI.InitializeInstallationId();
            TelemetryResource = TelemetryResource.Repair;
            _installState = InstallState.Repairing;
            BootstrapperUI.Engine.Plan(LaunchAction.Repair);
            _interactionService!.RunOnUIThread(() => {
                InstallationUserControl = new ProgressView(_bootstrapper, _cancelCommand, false, _installState);
                VersionDivider = Visibility.Visible;
            });
        }

        /// <summary>
        /// Shared by the close command and Launch; it exits regardless of the current state.
        /// </summary>
        private void Close()
        {
            _interactionService!.CloseUIAndExit();
        }

        /// <summary>
        /// Invoked by the cancel command given to each ProgressView.
        /// </summary>
        private void Cancel()
        {
            lock (this)
            {
                // Only marks the request; the prompt and the real cancel happen on the next
                // progress callback in HandleCancelRequest. A second press before then keeps the
                // state saved by the first.
                if (_installState != InstallState.CancellationPending)
                {
                    _preCancelInstallState = _installState;
                }
                _installState = InstallState.CancellationPending;
            }
        }

        /// <summary>
        /// Consent granted: the package is selected, consent is stored as 1 with the current Unix
        /// time, and the install is planned.
        /// </summary>
        private void AcceptIcip()
        {
            BootstrapperUI.Engine.SetVariableNumeric("DCASelectedForInstall", 1);
            BootstrapperUI.Engine.SetVariableNumeric("DCAConsentValue", 1);
            BootstrapperUI.Engine.SetVariableNumeric("DCALastUpdated", GetEpochSeconds());
            StartInstall();
        }

        /// <summary>
        /// Starts the installed service helper with the "installstartup" argument from the
        /// engine-formatted program files folder, then exits. A failure to start throws before
        /// Close runs.
        /// </summary>
        private void Launch()
        {
            string programFilesFolder = BootstrapperUI.Engine.FormatString(BootstrapperUI.Engine.GetVariableString("ProgramFilesFolder"));
            var startInfo = new ProcessStartInfo
            {
                FileName = Path.Combine(programFilesFolder,
                    "Intel\\Driver and Support Assistant\\x86\\DSAServiceHelper.exe"),
                CreateNoWindow = true,
                Arguments = "installstartup",
                WindowStyle = ProcessWindowStyle.Hidden
            };
            Process.Start(startInfo);
            Close();
        }

        /// <summary>
        /// Consent declined: only the consent value 0 is stored, so unless DCASelectedForInstall
        /// was already set, the progress view is told the package is not selected.
        /// </summary>
        private void DeclineIcip()
        {
            BootstrapperUI.Engine.SetVariableNumeric("DCAConsentValue", 0);
            StartInstall();
        }

        /// <summary>
        /// Starts a hidden command shell running a forced restart after five seconds; the exit
        /// result is not checked.
        /// </summary>
        private static void Restart()
        {
            var startInfo = new ProcessStartInfo
            {
                FileName = "cmd",
                WindowStyle = ProcessWindowStyle.Hidden,
                Arguments = "/C shutdown -f -r -t 5"
            };
            Process.Start(startInfo);
        }

        /// <summary>
        /// Runs a related bundle's cached executable with "-uninstall -quiet" and waits for it. It
        /// is called synchronously from OnPlanRelatedBundleType, so planning waits too.
        /// </summary>
        private void UninstallRelatedBundle(string bundleId)
        {
            // Build path to the related bundle's executable
            string cacheFolder = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "Package Cache"
            );

            // For a bundle id "{X}", this gives "<CommonApplicationData>\Package
            // Cache\{X}\Intel-Driver-and-Support-Assistant-Installer.exe".
            string relatedBundleExe = Path.Combine(
                cacheFolder,
                bundleId + "\\Intel-Driver-and-Support-Assistant-Installer.exe"
            );

            string uninstallArgs = "-uninstall -quiet";

            BootstrapperUI.Engine.Log(LogLevel.Standard, $"Uninstalling related bundle: {relatedBundleExe} {uninstallArgs}");

            using var process = new Process
            {
                StartInfo = new ProcessStartInfo
                {
                    FileName = relatedBundleExe,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    Arguments = uninstallArgs
                }
            };

            // If the executable is missing, Start throws; the exception reaches
            // OnPlanRelatedBundleType's catch and is rethrown on the dispatcher.
            process.Start();

            // Wait for up to 10 minutes
            bool exited = process.WaitForExit(10 * 60 * 1000);

            // The wait is 10 × 60 × 1000 = 600000 ms. On timeout, the process is killed and no
            // exit code is logged.
            if (!exited)
            {
                // Uninstall took too long — kill it
                process.Kill();
                BootstrapperUI.Engine.Log(LogLevel.Error, "Uninstallation process timed out and was killed");
            }
            else
            {
                BootstrapperUI.Engine.Log(LogLevel.Standard, $"Uninstallation exit: {process.ExitCode}");
            }
        }

        private bool IsSameVersionInstalled()
        {
            try
            {
                var installedDsaVersion = new Version(CurrentlyInstalledDsaVersion!);
                return BootstrapperUI.InstallerVersion.Equals(installedDsaVersion);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Called only from the progress handlers, inside their lock. It returns Ok unless a cancel
        /// is pending or already confirmed, and asks the user only for a pending one.
        /// </summary>
        private Result HandleCancelRequest(InstallerStage stage)
        {
            if (_installState == InstallState.Cancelled)
            {
                return Result.Cancel;
            }

            if (_installState != InstallState.CancellationPending)
            {
                return Result.Ok;
            }

            // The modal prompt blocks the engine callback until the user answers, so execution
            // pauses meanwhile.
            var result = MessageBox.Show(BootstrapperUI_V2.Resources.Resources.CancelQuestion,
                BootstrapperUI_V2.Resources.Resources.TitleBar, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No);
            if (result == MessageBoxResult.Yes)
            {
                // Cancelled makes later calls and OnError return Cancel at once, and
                // OnApplyComplete skips its own failure reporting.
                _installState = InstallState.Cancelled;
                BootstrapperUI.Result = (int)Win32ErrorCode.Cancelled;
                _interactionService!.RunOnUIThread(() => {
                    InstallationUserControl = new FailureView($"{(int)Win32ErrorCode.Cancelled} - {BootstrapperUI_V2.Resources.Resources.InstallCancelled}", _closeCommand);
                    VersionDivider = Visibility.Visible;
                });
                RecordCancel(0, stage);
                return Result.Cancel;
            }

            // Answering No restores the stage saved by the progress handler and the state saved by
            // Cancel, so the run continues as if the cancel had never been pressed.
            InstallerStage = _preCancelInstallerStage;
            _installState = _preCancelInstallState;
            return Result.Ok;
        }

        /// <summary>
        /// Shared by Install, AcceptIcip and DeclineIcip. The consent variables must already be
        /// set, because the progress view reads DCASelectedForInstall when it is built.
        /// </summary>
        private void StartInstall()
        {
            _installState = InstallState.Installing;
            BootstrapperUI.Engine.Plan(LaunchAction.Install);
            _interactionService!.RunOnUIThread(() => {
                // The progress view is told whether DCAInstaller is selected, by comparing the
                // variable with 1.
                InstallationUserControl = new ProgressView(_bootstrapper, _cancelCommand, BootstrapperUI.Engine.GetVariableNumeric("DCASelectedForInstall") == 1, _installState);
                VersionDivider = Visibility.Visible;
            });
        }

        /// <summary>
        /// Full and Passive count as showing UI; any other display mode takes the silent paths,
        /// which plan on their own and end with a dispatcher shutdown.
        /// </summary>
        private bool ShowingUi()
        {
            return (BootstrapperUI.Command.Display == Display.Full
                    || BootstrapperUI.Command.Display == Display.Passive);
        }

        /// <summary>
        /// The Record* helpers all send the current telemetry resource, the installed version and
        /// the UI flag. Their detail is "&lt;stage as integer&gt;", or "&lt;stage as
        /// integer&gt;/&lt;detail&gt;" when a detail is given.
        /// </summary>
        private void RecordCancel(int result, InstallerStage stage)
        {
            BootstrapperUI.RecordEvent(TelemetryResource, TelemetryAction.Cancel, result.ToString(),
                $"{(int)stage}", CurrentlyInstalledDsaVersion, ShowingUi());
        }

        private void RecordCancel(int result, InstallerStage stage, string resultDetail)
        {
            BootstrapperUI.RecordEvent(TelemetryResource, TelemetryAction.Cancel, result.ToString(),
                $"{(int)stage}/{resultDetail}", CurrentlyInstalledDsaVersion, ShowingUi());
        }

        /// <summary>
        /// Unlike the others, success sends its detail as given, with no stage prefix.
        /// </summary>
        private void RecordSuccess(int result, string resultDetail)
        {
            BootstrapperUI.RecordEvent(TelemetryResource, TelemetryAction.Success, result.ToString(), resultDetail,
                CurrentlyInstalledDsaVersion, ShowingUi());
        }

        private void RecordError(int result, InstallerStage stage)
        {
            BootstrapperUI.RecordEvent(TelemetryResource, TelemetryAction.Error, result.ToString(),
                $"{(int)stage}", CurrentlyInstalledDsaVersion, ShowingUi());
        }

        private void RecordError(int result, InstallerStage stage, string resultDetail)
        {
            BootstrapperUI.RecordEvent(TelemetryResource, TelemetryAction.Error, result.ToString(),
                $"{(int)stage}/{resultDetail}", CurrentlyInstalledDsaVersion, ShowingUi());
        }

        /// <summary>
        /// System errors and system blocks use the same detail format as errors, but a separate
        /// telemetry action.
        /// </summary>
        private void RecordSystemError(int result, InstallerStage stage, string resultDetail)
        {
            BootstrapperUI.RecordEvent(TelemetryResource, TelemetryAction.SystemError, result.ToString(),
                $"{(int)stage}/{resultDetail}", CurrentlyInstalledDsaVersion, ShowingUi());
        }

        private void RecordSystemBlock(int result, InstallerStage stage, string resultDetail)
        {
            BootstrapperUI.RecordEvent(TelemetryResource, TelemetryAction.SystemBlock, result.ToString(),
                $"{(int)stage}/{resultDetail}", CurrentlyInstalledDsaVersion, ShowingUi());
        }

        /// <summary>
        /// Whole seconds since the Unix epoch in UTC; the cast truncates, so 90.9 elapsed seconds
        /// give 90. It returns 0 if the calculation throws.
        /// </summary>
        private long GetEpochSeconds()
        {
            try
            {
                return (long)(DateTime.UtcNow - DateTime.UnixEpoch).TotalSeconds;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Removes leftover files after a silent install, using the wrapped logging controller.
        /// Every exception is ignored, so cleanup never changes the result.
        /// </summary>
        private void CleanOldDsaDirectory()
        {
            try
            {
                BootstrapperUI_V2.FileCleaner fileCleaner = new BootstrapperUI_V2.FileCleaner(BootstrapperUI.WrappedLoggingController);
                fileCleaner.CleanUp();
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Makes an engine message fit into the telemetry detail. Null becomes the text "null";
        /// otherwise non-ASCII runs are removed first, then the listed punctuation. For example,
        /// "Error 1603: Fatal error." becomes "Error1603Fatalerror.".
        /// </summary>
        private static string NormalizeErrorMessage(string errorMessage)
        {
            if (errorMessage == null)
            {
                return "null";
            }

            // Strip non-ASCII characters
            errorMessage = Regex.Replace(errorMessage, "[^\\u0000-\\u007F]+", string.Empty);

            // Strip characters disallowed in query strings
            // Space & $ + , / : ; = ? @ # < > { } [ ] | \ ^ %
            errorMessage = Regex.Replace(errorMessage, "[ &$+,/:;=?@#<>{}[\\]|\\\\^%]+", string.Empty);

            return errorMessage;
        }

        /// <summary>
        /// Queues the exception on the bootstrapper dispatcher and rethrows it there through
        /// ExceptionDispatchInfo, which keeps the original stack trace. The engine callback itself
        /// returns normally.
        /// </summary>
        private static void Throw(Exception ex)
        {
            BootstrapperUI.BootstrapperDispatcher.BeginInvoke(() => { ExceptionDispatchInfo.Capture(ex).Throw(); });
        }
    }
}

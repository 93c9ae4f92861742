/*
 * Feeds the progress screen's bar, caption and cancel button from bootstrapper engine events. The
 * constructor chooses one of two modes. With multiple packages, overall progress drives the bar
 * and per-package MSI messages set the caption. In that mode execute progress is used only to
 * disable cancelling near the end of one package. With a single package, execute progress alone
 * drives the bar. The heading text is chosen once from the install state.
 */
using Resources = BootstrapperUI_V2.Resources;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using WixToolset.BootstrapperApplicationApi;

namespace BootstrapperUI.ViewModels
{
    public class ProgressVM : ObservableRecipient
    {
        private int _progress;
        private string _message;

        /// <summary>
        /// Fixed at construction; it decides which engine events get subscribed and which branch
        /// OnExecuteProgress takes.
        /// </summary>
        private readonly bool _hasMultiplePackages;
        private readonly InstallState _installState;

        public int Progress
        {
            get => _progress;
            set
            {
                _progress = value;
                OnPropertyChanged(nameof(Progress));
            }
        }

        public string Message
        {
            get => _message;
            set
            {
                _message = value;
                OnPropertyChanged(nameof(Message));
            }
        }

        /// <summary>
        /// Starts true, and this class only ever sets it to false, so once cancelling is switched
        /// off nothing here switches it back on.
        /// </summary>
        private bool _cancelEnabled = true;
        public bool CancelEnabled
        {
            get => _cancelEnabled;
            set
            {
                _cancelEnabled = value;
                OnPropertyChanged(nameof(CancelEnabled));
            }
        }

        public string SetupProgress { get; }

        public string Processing { get; }

        public string Cancel { get; }

        public RelayCommand CancelCommand { get; }

        public ProgressVM(BootstrapperApplication bootstrapper, RelayCommand cancelCommand, bool hasMultiplePackages, InstallState installState)
        {
            _hasMultiplePackages = hasMultiplePackages;
            _installState = installState;
            if (hasMultiplePackages)
            {
                bootstrapper.ExecuteMsiMessage += OnExecuteMsiMessage;
                bootstrapper.Progress += OnProgress;
                _message = Resources.Resources.Initializing;
            }
            else
            {
                _message = Resources.Resources.ProgramName;
            }

            // Subscribed in both modes; the handler branches on _hasMultiplePackages instead of
            // being left unsubscribed.
            bootstrapper.ExecuteProgress += OnExecuteProgress;

            CancelCommand = cancelCommand;

            // Any other state, such as Unknown or EverythingElse, falls back to the generic setup
            // heading.
            switch (_installState)
            {
                case InstallState.Installing:
                    SetupProgress = Resources.Resources.InstallProgress;
                    break;
                case InstallState.Repairing:
                    SetupProgress = Resources.Resources.RepairProgress;
                    break;
                case InstallState.Uninstalling:
                    SetupProgress = Resources.Resources.UninstallProgress;
                    break;
                default:
                    SetupProgress = Resources.Resources.SetupProgress;
                    break;
            }

            Processing = Resources.Resources.Processing;
            Cancel = Resources.Resources.Cancel;
        }

        private void OnExecuteProgress(object sender, ExecuteProgressEventArgs e)
        {
            // In multi-package mode the bar comes from OnProgress, so here only the cancel button
            // is touched: a ProgressPercentage of 97 for the matched package leaves Cancel
            // enabled, while 98 or more disables it.
            if (_hasMultiplePackages)
            {
                if (e.PackageId == "DCAInstaller")
                {
                    if (e.ProgressPercentage >= 98)
                    {
                        CancelEnabled = false;
                    }
                }
            }
            else if (_installState == InstallState.Repairing)
            {
                // A single-package repair shows the overall figure, whereas install and uninstall
                // show the package figure.
                Progress = e.OverallPercentage;
            }
            else
            {
                Progress = e.ProgressPercentage;
            }
        }

        private void OnExecuteMsiMessage(object sender, ExecuteMsiMessageEventArgs e)
        {
            // Package ids other than the two matched here leave the current caption as it is.
            if (e.PackageId == "DriverSupportAssistantInstaller")
            {
                Message = Resources.Resources.ProgramName;
            }
            else if (e.PackageId == "DCAInstaller")
            {
                Message = "Intel® Computing Improvement Program";
            }
        }

        private void OnProgress(object sender, ProgressEventArgs e)
        {
            // Subscribed only in multi-package mode, where it is the sole source of the bar value.
            Progress = e.OverallPercentage;
        }
    }
}

/*
 * Backs the restart-required screen with localized texts and a restart command supplied by the
 * caller, all fixed at construction.
 */
using Resources = BootstrapperUI_V2.Resources;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace BootstrapperUI.ViewModels
{
    public class RestartVM : ObservableRecipient
    {
        public RelayCommand RestartCommand { get; }

        public string RestartRequired { get; }

        public string RestartRequiredDetail { get; }

        public string Restart { get; }

        public RestartVM(RelayCommand restartCommand, InstallState installState)
        {
            RestartCommand = restartCommand;
            RestartRequired = Resources.Resources.RestartRequired;
            // Only a repair gets the repair-specific detail text; every other state, including
            // Installing and Uninstalling, shares the general one.
            RestartRequiredDetail = installState == InstallState.Repairing ? Resources.Resources.RepairRestartRequiredDetail : Resources.Resources.RestartRequiredDetail;
            Restart = Resources.Resources.Restart;
        }
    }
}

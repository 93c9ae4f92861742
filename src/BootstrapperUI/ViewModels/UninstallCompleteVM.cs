/*
 * Supplies the uninstall-finished screen with its localized title, body and button texts and a
 * caller-supplied close command. All of them are set once in the constructor and never raise
 * change notifications.
 */
using Resources = BootstrapperUI_V2.Resources;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace BootstrapperUI.ViewModels
{
    public class UninstallCompleteVM : ObservableRecipient
    {
        public RelayCommand CloseCommand { get; }

        public string UninstallComplete { get; }

        public string SoftwareRemoved { get; }

        public string Close { get; }

        public UninstallCompleteVM(RelayCommand closeCommand)
        {
            CloseCommand = closeCommand;
            UninstallComplete = Resources.Resources.UninstallComplete;
            SoftwareRemoved = Resources.Resources.SoftwareRemoved;
            Close = Resources.Resources.Close;
        }
    }
}

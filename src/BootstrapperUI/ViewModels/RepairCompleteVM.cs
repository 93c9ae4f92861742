/*
 * Supplies the repair-finished screen with its localized texts and a close command. The texts are
 * read once from the resource class in the constructor, and the command is passed in by the
 * caller. Nothing here changes after construction.
 */
using Resources = BootstrapperUI_V2.Resources;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace BootstrapperUI.ViewModels
{
    class RepairCompleteVM : ObservableRecipient
    {
        public RelayCommand CloseCommand { get; }

        public string RepairComplete { get; }

        public string SoftwareRepaired { get; }

        public string Close { get; }

        public RepairCompleteVM(RelayCommand closeCommand)
        {
            CloseCommand = closeCommand;
            RepairComplete = Resources.Resources.RepairComplete;
            SoftwareRepaired = Resources.Resources.SoftwareRepaired;
            Close = Resources.Resources.Close;
        }
    }
}

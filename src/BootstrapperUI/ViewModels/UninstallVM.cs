/*
 * Backs the maintenance screen that offers uninstall and, optionally, repair. The two constructors
 * choose the layout. One wires the close, repair and uninstall commands and shows the repair
 * button. The other leaves repair out, uses the no-repair prompt text and collapses the button.
 * Every value is set once at construction.
 */
using Resources = BootstrapperUI_V2.Resources;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Windows;

namespace BootstrapperUI.ViewModels
{
    public class UninstallVM : ObservableRecipient
    {
        public RelayCommand CloseCommand { get; }

        public RelayCommand RepairCommand { get; }

        public RelayCommand UninstallCommand { get; }

        public string UninstallOrRepair { get; }

        public string Close { get; }

        public string Repair { get; }

        public string Uninstall { get; }

        public string DependencyWarning { get; }

        /// <summary>
        /// Typed as the WPF Visibility, so the view can bind it straight to the repair button;
        /// Collapsed also frees the button's layout space.
        /// </summary>
        public Visibility RepairButton { get; }

        public UninstallVM(RelayCommand closeCommand, RelayCommand repairCommand, RelayCommand uninstallCommand)
        {
            CloseCommand = closeCommand;
            RepairCommand = repairCommand;
            UninstallCommand = uninstallCommand;
            UninstallOrRepair = Resources.Resources.UninstallOrRepair;
            Close = Resources.Resources.Close;
            Repair = Resources.Resources.Repair;
            Uninstall = Resources.Resources.Uninstall;
            DependencyWarning = Resources.Resources.DependencyWarning;
            RepairButton = Visibility.Visible;
        }

        /// <summary>
        /// RepairCommand and Repair stay null with this constructor, which is why RepairButton is
        /// collapsed here.
        /// </summary>
        public UninstallVM(RelayCommand closeCommand, RelayCommand uninstallCommand)
        {
            CloseCommand = closeCommand;
            UninstallCommand = uninstallCommand;
            UninstallOrRepair = Resources.Resources.UninstallNoRepair;
            Close = Resources.Resources.Close;
            Uninstall = Resources.Resources.Uninstall;
            DependencyWarning = Resources.Resources.DependencyWarning;
            RepairButton = Visibility.Collapsed;
        }
    }
}

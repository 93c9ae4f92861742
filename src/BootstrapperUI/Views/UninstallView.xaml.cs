using BootstrapperUI.ViewModels;
using CommunityToolkit.Mvvm.Input;
using System.Windows.Controls;

namespace BootstrapperUI.Views
{
    /// <summary>
    /// Interaction logic for UninstallView.xaml
    /// </summary>
    public partial class UninstallView : UserControl
    {
        public UninstallView(RelayCommand closeCommand, RelayCommand repairCommand, RelayCommand uninstallCommand)
        {
            InitializeComponent();
            DataContext = new UninstallVM(closeCommand, repairCommand, uninstallCommand);
        }

        /// <summary>
        /// Without a repair command the repair button stays collapsed.
        /// </summary>
        public UninstallView(RelayCommand closeCommand, RelayCommand uninstallCommand)
        {
            InitializeComponent();
            DataContext = new UninstallVM(closeCommand, uninstallCommand);
        }
    }
}

/*
 * Builds the install-complete screen and sets an InstallCompleteVM, made from the close and launch
 * commands, as its DataContext.
 */
using BootstrapperUI.ViewModels;
using CommunityToolkit.Mvvm.Input;
using System.Windows.Controls;

namespace BootstrapperUI.Views
{
    /// <summary>
    /// Interaction logic for InstallCompleteView.xaml
    /// </summary>
    public partial class InstallCompleteView : UserControl
    {
        public InstallCompleteView(RelayCommand closeCommand, RelayCommand launchCommand)
        {
            InitializeComponent();
            DataContext = new InstallCompleteVM(closeCommand, launchCommand);
        }
    }
}

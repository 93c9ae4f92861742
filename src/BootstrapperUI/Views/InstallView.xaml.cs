/*
 * Builds the install screen and sets an InstallVM, made from the close and install commands, as
 * its DataContext.
 */
using BootstrapperUI.ViewModels;
using CommunityToolkit.Mvvm.Input;
using System.Windows.Controls;

namespace BootstrapperUI.Views
{
    /// <summary>
    /// Interaction logic for InstallView.xaml
    /// </summary>
    public partial class InstallView : UserControl
    {
        public InstallView(RelayCommand closeCommand, RelayCommand installCommand)
        {
            InitializeComponent();
            DataContext = new InstallVM(closeCommand, installCommand);
        }
    }
}

/*
 * Builds the progress screen and gives a new ProgressVM the bootstrapper, the cancel command, the
 * multiple-package flag and the install state, all unchanged, as its DataContext.
 */
using BootstrapperUI.ViewModels;
using CommunityToolkit.Mvvm.Input;
using System.Windows.Controls;
using WixToolset.BootstrapperApplicationApi;

namespace BootstrapperUI.Views
{
    /// <summary>
    /// Interaction logic for ProgressView.xaml
    /// </summary>
    public partial class ProgressView : UserControl
    {
        public ProgressView(BootstrapperApplication bootstrapper, RelayCommand cancelCommand, bool hasMultiplePackages, InstallState installState)
        {
            InitializeComponent();
            DataContext = new ProgressVM(bootstrapper, cancelCommand, hasMultiplePackages, installState);
        }
    }
}

/*
 * Builds the restart screen and sets a RestartVM, made from the restart command and install state,
 * as its DataContext.
 */
using BootstrapperUI.ViewModels;
using CommunityToolkit.Mvvm.Input;
using System.Windows.Controls;

namespace BootstrapperUI.Views
{
    /// <summary>
    /// Interaction logic for RestartView.xaml
    /// </summary>
    public partial class RestartView : UserControl
    {
        public RestartView(RelayCommand restartCommand, InstallState installState)
        {
            InitializeComponent();
            DataContext = new RestartVM(restartCommand, installState);
        }
    }
}

/*
 * Builds the uninstall-complete screen and sets an UninstallCompleteVM, made from the close
 * command, as its DataContext.
 */
using BootstrapperUI.ViewModels;
using CommunityToolkit.Mvvm.Input;
using System.Windows.Controls;

namespace BootstrapperUI.Views
{
    /// <summary>
    /// Interaction logic for UninstallCompleteView.xaml
    /// </summary>
    public partial class UninstallCompleteView : UserControl
    {
        public UninstallCompleteView(RelayCommand closeCommand)
        {
            InitializeComponent();
            DataContext = new UninstallCompleteVM(closeCommand);
        }
    }
}

/*
 * Builds the repair-complete screen and sets a RepairCompleteVM, made from the close command, as
 * its DataContext.
 */
using BootstrapperUI.ViewModels;
using CommunityToolkit.Mvvm.Input;
using System.Windows.Controls;

namespace BootstrapperUI.Views
{
    /// <summary>
    /// Interaction logic for RepairCompleteView.xaml
    /// </summary>
    public partial class RepairCompleteView : UserControl
    {
        public RepairCompleteView(RelayCommand closeCommand)
        {
            InitializeComponent();
            DataContext = new RepairCompleteVM(closeCommand);
        }
    }
}

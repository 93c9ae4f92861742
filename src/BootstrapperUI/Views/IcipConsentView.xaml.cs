/*
 * Builds the consent screen and sets an IcipConsentVM, made from the accept and decline commands,
 * as its DataContext.
 */
using BootstrapperUI.ViewModels;
using CommunityToolkit.Mvvm.Input;
using System.Windows.Controls;

namespace BootstrapperUI.Views
{
    /// <summary>
    /// Interaction logic for IcipConsentView.xaml
    /// </summary>
    public partial class IcipConsentView : UserControl
    {
        public IcipConsentView(RelayCommand acceptCommand, RelayCommand declineCommand)
        {
            InitializeComponent();
            DataContext = new IcipConsentVM(acceptCommand, declineCommand);
        }
    }
}

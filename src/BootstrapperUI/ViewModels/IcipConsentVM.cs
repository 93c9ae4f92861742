/*
 * Holds the texts and commands that the consent screen binds to. The accept and decline commands
 * come from the caller, and the four texts are read once from the DCAConsentDialog resources when
 * the object is built.
 */
using Resources = BootstrapperUI_V2.Resources;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace BootstrapperUI.ViewModels
{
    /// <summary>
    /// Consent screen for the DCA package. Its texts come from the DCAConsentDialog resources.
    /// </summary>
    public class IcipConsentVM : ObservableRecipient
    {
        public RelayCommand AcceptCommand { get; }

        public RelayCommand DeclineCommand { get; }

        public string Header { get; }

        public string Consent { get; }

        public string Accept { get; }

        public string Decline { get; }

        /// <summary>
        /// The commands are stored as given, so the caller decides what accepting or declining
        /// does. Nothing here changes after construction.
        /// </summary>
        public IcipConsentVM(RelayCommand acceptCommand, RelayCommand declineCommand)
        {
            AcceptCommand = acceptCommand;
            DeclineCommand = declineCommand;
            Header = Resources.DCAConsentDialog.headerLabel_Text;
            Consent = Resources.DCAConsentDialog.consentBox_Text;
            Accept = Resources.DCAConsentDialog.acceptButton_Text;
            Decline = Resources.DCAConsentDialog.declineButton_Text;
        }
    }
}

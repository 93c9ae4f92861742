/*
 * Holds what the completion screen binds to: the caller's close and launch commands and four fixed
 * texts. The texts are read once from the shared Resources class when the object is built.
 */
using Resources = BootstrapperUI_V2.Resources;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace BootstrapperUI.ViewModels
{
    /// <summary>
    /// Install completion screen. It holds fixed resource text and the supplied close and launch
    /// commands.
    /// </summary>
    public class InstallCompleteVM : ObservableRecipient
    {
        public RelayCommand CloseCommand { get; }

        public RelayCommand LaunchCommand { get; }

        public string InstallationComplete { get; }

        public string SuccessfullyInstalled { get; }

        public string Launch { get; }

        public string Close { get; }

        /// <summary>
        /// The texts are fixed at construction, so a later change of UI culture does not update
        /// them on this instance. Both commands are kept exactly as passed in.
        /// </summary>
        public InstallCompleteVM(RelayCommand closeCommand, RelayCommand launchCommand)
        {
            CloseCommand = closeCommand;
            LaunchCommand = launchCommand;
            InstallationComplete = Resources.Resources.InstallationComplete;
            SuccessfullyInstalled = Resources.Resources.SuccessfullyInstalled;
            Launch = Resources.Resources.Launch;
            Close = Resources.Resources.Close;
        }
    }
}

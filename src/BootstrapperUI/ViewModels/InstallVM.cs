/*
 * Holds what the install screen binds to: the caller's install and close commands and three fixed
 * texts, read once from the Resources class.
 */
using Resources = BootstrapperUI_V2.Resources;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace BootstrapperUI.ViewModels
{
    /// <summary>
    /// Install screen. It holds fixed resource text and the supplied install and close commands.
    /// </summary>
    public class InstallVM : ObservableRecipient
    {
        public RelayCommand CloseCommand { get; }

        public RelayCommand InstallCommand { get; }

        public string ProgramName { get; }

        public string Install { get; }

        public string Close { get; }

        /// <summary>
        /// The program name comes from resources, not from the bundle. No text or command changes
        /// after construction.
        /// </summary>
        public InstallVM(RelayCommand closeCommand, RelayCommand installCommand)
        {
            CloseCommand = closeCommand;
            InstallCommand = installCommand;
            ProgramName = Resources.Resources.ProgramName;
            Install = Resources.Resources.Install;
            Close = Resources.Resources.Close;
        }
    }
}

/*
 * Builds the failure screen and sets a FailureVM as its DataContext, using the same inputs. Each
 * of the three constructors matches one FailureVM constructor.
 */
using BootstrapperUI.ViewModels;
using CommunityToolkit.Mvvm.Input;
using System.Windows.Controls;
using WixToolset.BootstrapperApplicationApi;

namespace BootstrapperUI.Views
{
    /// <summary>
    /// Interaction logic for FailureView.xaml
    /// </summary>
    public partial class FailureView : UserControl
    {
        public FailureView(string message, RelayCommand closeCommand)
        {
            InitializeComponent();
            DataContext = new FailureVM(message, closeCommand);
        }

        public FailureView(ErrorEventArgs error, RelayCommand closeCommand)
        {
            InitializeComponent();
            DataContext = new FailureVM(error, closeCommand);
        }

        /// <summary>
        /// The hashFailed flag is passed through unchanged, because FailureVM checks it before it
        /// looks at the apply status.
        /// </summary>
        public FailureView(ApplyCompleteEventArgs applyComplete, RelayCommand closeCommand, bool hashFailed)
        {
            InitializeComponent();
            DataContext = new FailureVM(applyComplete, closeCommand, hashFailed);
        }
    }
}

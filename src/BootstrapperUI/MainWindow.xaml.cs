namespace BootstrapperUI
{
    using System.ComponentModel.Composition;
    using System.Windows;
    using global::BootstrapperUI.ViewModels;

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    [Export("MainWindow", typeof(Window))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class MainWindow : Window
    {
        [ImportingConstructor]
        public MainWindow(MainWindowVM viewModel)
        {
            this.DataContext = viewModel;

            // Closing is forwarded so the view model can cancel the close, for example while an
            // install is running.
            this.Closing += (sender, e) => viewModel.OnClosing(e);

            // User has complete execution control over when the application shuts down, so they must call Dispatcher.InvokeShutdown when the lifetime
            // time of the application should end.Applications are recommended to do this in the main window Closed event, in addition to any other shutdown
            // logic they want to run at that point in time.It's not appropriate to call Dispatcher.InvokeShutdown from within an OnExit event since other code
            // may have a chance to run after OnExit that could revive the application.Dispatcher.InvokeShutdown is similar but since it is messaged on the queue,
            // it is safe to call from within an OnExit event and provides the desired behavior
            this.Closed += (sender, args) => BootstrapperUI.BootstrapperDispatcher!.InvokeShutdown();

            this.InitializeComponent();
        }
    }
}

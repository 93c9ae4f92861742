/*
 * Tells whether an unhandled exception came from the app domain or the dispatcher.
 */
namespace BootstrapperUI
{
    public enum UnhandledExceptionKind
    {
        CurrentDomain,
        Dispatcher,
    }
}

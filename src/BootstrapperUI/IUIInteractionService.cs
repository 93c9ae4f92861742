using System;

namespace BootstrapperUI
{
    /// <summary>
    /// UI operations the bootstrapper logic calls, so that logic does not touch window or
    /// dispatcher types directly.
    /// </summary>
    public interface IUIInteractionService
    {	
        #region Methods

        /// <summary>
        /// Shows a message box.
        /// </summary>
        /// <param name="message">The message.</param>
        void ShowMessageBox(string message);

        /// <summary>
        /// Shutsdown the main window and closes the UI.
        /// </summary>
        void CloseUIAndExit();

        /// <summary>
        /// Runs the action on the UI thread. Engine callbacks arrive on other threads and must go
        /// through this before changing bound state.
        /// </summary>
        void RunOnUIThread(Action body);

        #endregion
    }
}

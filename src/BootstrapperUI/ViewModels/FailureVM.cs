using Resources = BootstrapperUI_V2.Resources;
using Bootstrapper.Models.Util;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CommonCore.Helpers;
using WixToolset.BootstrapperApplicationApi;

namespace BootstrapperUI.ViewModels
{
    /// <summary>
    /// Failure screen. A message is shown under the generic header; an engine error or a failed
    /// apply has its header and text chosen from the error code.
    /// </summary>
    public class FailureVM : ObservableRecipient
    {
        public RelayCommand CloseCommand { get; }

        public string Header { get; }

        public string Message { get; }

        public string Close { get; }

        /// <summary>
        /// An empty message shows the generic failure text.
        /// </summary>
        public FailureVM(string message, RelayCommand closeCommand)
        {
            CloseCommand = closeCommand;
            Header = Resources.Resources.SetupFailed;
            Message = string.IsNullOrEmpty(message) ? Resources.Resources.SetupFailure : message;
            Close = Resources.Resources.Close;
        }

        public FailureVM(ErrorEventArgs error, RelayCommand closeCommand)
        {
            CloseCommand = closeCommand;
            (Header, Message) = DescribeError(error.ErrorCode, error.ErrorMessage, false);
            Close = Resources.Resources.Close;
        }

        public FailureVM(ApplyCompleteEventArgs applyComplete, RelayCommand closeCommand, bool hashFailed)
        {
            CloseCommand = closeCommand;
            (Header, Message) = DescribeError(applyComplete.Status, null, hashFailed);
            Close = Resources.Resources.Close;
        }

        /// <summary>
        /// The code may be a Win32 code or its HRESULT. A failed hash check decides first, since the
        /// package it cancels makes the apply fail with a cancel code.
        /// </summary>
        private static (string Header, string Message) DescribeError(int errorCode, string errorMessage, bool hashFailed)
        {
            int win32Code = ErrorHelper.HResultToWin32(errorCode);

            if (hashFailed)
            {
                return (Resources.Resources.SetupFailed, Resources.Resources.InstallFailedStopBlock);
            }

            if (win32Code == (int)Win32ErrorCode.InstallAlreadyRunning)
            {
                return (Resources.Resources.InstallAlreadyRunningHeader, Resources.Resources.InstallAlreadyRunning);
            }

            if (win32Code == (int)Win32ErrorCode.Cancelled || win32Code == (int)Win32ErrorCode.InstallCanceledByUser)
            {
                return (Resources.Resources.InstallCancelledHeader, Resources.Resources.InstallCancelled);
            }

            if (InstallationHelpers.IsDiskFullExitCode(errorCode))
            {
                return (Resources.Resources.SetupFailed, Resources.Resources.InstallFailedNoDiskspace);
            }

            string message = string.IsNullOrEmpty(errorMessage)
                ? $"{errorCode} - {Resources.Resources.InstallError}"
                : $"{errorCode} - {errorMessage} {Resources.Resources.InstallError}";
            return (Resources.Resources.SetupFailed, message);
        }
    }
}

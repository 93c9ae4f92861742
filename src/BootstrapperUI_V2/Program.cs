/*
 * Runs the WiX managed bootstrapper application to completion and returns its stored Result as the
 * process exit code, or a Win32 code derived from the HResult of any exception thrown on the way.
 */
using Bootstrapper.Models.Util;
using BootstrapperUI;
using System;
using WixToolset.BootstrapperApplicationApi;

namespace BootstrapperUI_V2
{
        class Program
        {
            static int Main()
            {
                try
                {
                    var application = new BootstrapperUI.BootstrapperUI();
                    ManagedBootstrapperApplication.Run(application);

                    return BootstrapperUI.BootstrapperUI.Result;
                }
                catch (Exception ex)
                {
                    return ErrorHelper.HResultToWin32(ex.HResult);
                }
            }
        }
    }

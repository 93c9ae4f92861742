// Stands in for the WixToolset.BootstrapperApplicationApi package. The Burn engine is not rebuilt:
// Run hands the application a plain engine and command read from this process's command line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace WixToolset.BootstrapperApplicationApi
{
    public static class ManagedBootstrapperApplication
    {
        /// <summary>
        /// -quiet and -passive choose the display, -uninstall and -repair the action; the rest is the
        /// command line, whose Name=Value arguments also seed the engine's variables. OnCreate runs
        /// here, then Run on an STA thread, which this call waits for.
        /// </summary>
        public static void Run(BootstrapperApplication application)
        {
            List<string> args = Environment.GetCommandLineArgs().Skip(1).ToList();
            var command = new Command(args);
            var engine = new Engine(application);
            foreach (string arg in args.Where(arg => arg.IndexOf('=') > 0))
            {
                engine.SetVariableString(arg.Substring(0, arg.IndexOf('=')), arg.Substring(arg.IndexOf('=') + 1), false);
            }

            application.OnCreate(new CreateEventArgs(engine, command));

            var thread = new Thread(application.Run);
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
        }

        private class Command : IBootstrapperCommand
        {
            public Command(List<string> args)
            {
                Display = TakeSwitch(args, "-quiet") ? Display.None : TakeSwitch(args, "-passive") ? Display.Passive : Display.Full;
                Action = TakeSwitch(args, "-uninstall") ? LaunchAction.Uninstall : TakeSwitch(args, "-repair") ? LaunchAction.Repair : LaunchAction.Install;
                CommandLine = string.Join(" ", args);
            }

            public LaunchAction Action { get; }

            public Display Display { get; }

            public string CommandLine { get; }

            private static bool TakeSwitch(List<string> args, string name)
            {
                return args.RemoveAll(arg => string.Equals(arg, name, StringComparison.OrdinalIgnoreCase)) > 0;
            }
        }

        /// <summary>
        /// Like Burn, the engine answers Detect, Plan and Apply on its own thread, in order. It
        /// installs nothing: it walks the bundle's chain, raises the events that Burn raises for each
        /// package, and keeps the ids of the installed packages in a file in the temp folder, so that
        /// a later run detects them.
        /// </summary>
        private class Engine : IEngine
        {
            /// <summary>
            /// ERROR_INSTALL_USEREXIT as an HRESULT: the status of an apply that a handler cancelled.
            /// </summary>
            private const int UserExit = unchecked((int)0x80070642);

            /// <summary>
            /// The bundle's chain, in install order.
            /// </summary>
            private static readonly string[] Chain = { "DriverSupportAssistantInstaller", "DCAInstaller" };

            private static readonly string InstalledPackagesFile = Path.Combine(Path.GetTempPath(), "WixToolset.BootstrapperApplicationApi.installed.txt");

            private readonly BootstrapperApplication _application;
            private readonly Dictionary<string, string> _variables = new Dictionary<string, string>();
            private readonly object _workLock = new object();
            private Task _work = Task.CompletedTask;
            private LaunchAction _action;

            public Engine(BootstrapperApplication application)
            {
                _application = application;
                SetVariableString("WixBundleOriginalSourceFolder", AppContext.BaseDirectory, false);
                SetVariableString("ProgramFilesFolder", Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + Path.DirectorySeparatorChar, false);
            }

            public void Log(LogLevel level, string message)
            {
                Console.WriteLine($"{level}: {message}");
            }

            public void Detect()
            {
                Post(() =>
                {
                    List<string> installed = ReadInstalledPackages();
                    foreach (string packageId in Chain)
                    {
                        _application.OnDetectPackageComplete(new DetectPackageCompleteEventArgs(packageId, installed.Contains(packageId) ? PackageState.Present : PackageState.Absent));
                    }

                    _application.OnDetectComplete(new DetectCompleteEventArgs(0));
                });
            }

            public void Plan(LaunchAction action)
            {
                Post(() =>
                {
                    _action = action;
                    _application.OnPlanComplete(new PlanCompleteEventArgs(0));
                });
            }

            /// <summary>
            /// An install runs the chain, DCAInstaller only when DCASelectedForInstall is 1; a repair
            /// runs the installed packages, an uninstall the same in reverse order. A cancel stops the
            /// apply with ERROR_INSTALL_USEREXIT and leaves the installed packages as they were.
            /// </summary>
            public void Apply(IntPtr hwndParent)
            {
                Post(() =>
                {
                    List<string> installed = ReadInstalledPackages();
                    List<string> packages = _action == LaunchAction.Install
                        ? Chain.Where(packageId => packageId != "DCAInstaller" || GetVariableNumeric("DCASelectedForInstall") == 1).ToList()
                        : _action == LaunchAction.Repair ? installed : Enumerable.Reverse(installed).ToList();

                    if (!Execute(packages))
                    {
                        _application.OnApplyComplete(new ApplyCompleteEventArgs(UserExit, ApplyRestart.None));
                        return;
                    }

                    File.WriteAllLines(InstalledPackagesFile, _action == LaunchAction.Uninstall ? Enumerable.Empty<string>() : installed.Union(packages));
                    _application.OnApplyComplete(new ApplyCompleteEventArgs(0, ApplyRestart.None));
                });
            }

            public void Quit(int exitCode)
            {
                // The run ends when the application's Run returns; Program.Main returns its result.
            }

            public void SetVariableNumeric(string name, long value)
            {
                SetVariableString(name, value.ToString(), false);
            }

            public void SetVariableString(string name, string value, bool formatted)
            {
                lock (_variables)
                {
                    _variables[name] = value;
                }
            }

            public string GetVariableString(string name)
            {
                lock (_variables)
                {
                    return _variables.TryGetValue(name, out string value) ? value : string.Empty;
                }
            }

            public long GetVariableNumeric(string name)
            {
                return long.TryParse(GetVariableString(name), out long value) ? value : 0;
            }

            public string FormatString(string format)
            {
                return Regex.Replace(format, @"\[([^\[\]]+)\]", match => GetVariableString(match.Groups[1].Value));
            }

            private static List<string> ReadInstalledPackages()
            {
                return File.Exists(InstalledPackagesFile) ? File.ReadAllLines(InstalledPackagesFile).ToList() : new List<string>();
            }

            /// <summary>
            /// Raises the execute events of each package, and its progress in a few steps, each after a
            /// short pause. False when a handler cancels.
            /// </summary>
            private bool Execute(List<string> packages)
            {
                const int Steps = 5;
                const int PauseMilliseconds = 400;
                for (int index = 0; index < packages.Count; index++)
                {
                    Thread.Sleep(PauseMilliseconds);
                    var begin = new ExecutePackageBeginEventArgs(packages[index]);
                    _application.OnExecutePackageBegin(begin);
                    if (begin.Cancel)
                    {
                        return false;
                    }

                    _application.OnExecuteMsiMessage(new ExecuteMsiMessageEventArgs(packages[index]));
                    for (int step = 1; step <= Steps; step++)
                    {
                        Thread.Sleep(PauseMilliseconds);
                        int packagePercentage = step * 100 / Steps;
                        int overallPercentage = (index * 100 + packagePercentage) / packages.Count;
                        var executeProgress = new ExecuteProgressEventArgs(packages[index], packagePercentage, overallPercentage);
                        _application.OnExecuteProgress(executeProgress);
                        var progress = new ProgressEventArgs(overallPercentage);
                        _application.OnProgress(progress);
                        if (executeProgress.Cancel || progress.Cancel)
                        {
                            return false;
                        }
                    }
                }

                return true;
            }

            private void Post(Action callback)
            {
                lock (_workLock)
                {
                    _work = _work.ContinueWith(_ => callback(), TaskScheduler.Default);
                }
            }
        }
    }
}

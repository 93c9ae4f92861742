// Stands in for the WixToolset.BootstrapperApplicationApi package. The Burn engine is not rebuilt:
// Run hands the application a plain engine and command read from this process's command line.
using System;
using System.Collections.Generic;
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
        /// Like Burn, the engine answers Detect, Plan and Apply on its own thread, in order: each
        /// raises its completion with status 0 and no restart.
        /// </summary>
        private class Engine : IEngine
        {
            private readonly BootstrapperApplication _application;
            private readonly Dictionary<string, string> _variables = new Dictionary<string, string>();
            private readonly object _workLock = new object();
            private Task _work = Task.CompletedTask;

            public Engine(BootstrapperApplication application)
            {
                _application = application;
            }

            public int ExitCode { get; private set; }

            public void Log(LogLevel level, string message)
            {
                Console.WriteLine($"{level}: {message}");
            }

            public void Detect()
            {
                Post(() => _application.OnDetectComplete(new DetectCompleteEventArgs(0)));
            }

            public void Plan(LaunchAction action)
            {
                Post(() => _application.OnPlanComplete(new PlanCompleteEventArgs(0)));
            }

            public void Apply(IntPtr hwndParent)
            {
                Post(() => _application.OnApplyComplete(new ApplyCompleteEventArgs(0, ApplyRestart.None)));
            }

            public void Quit(int exitCode)
            {
                ExitCode = exitCode;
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

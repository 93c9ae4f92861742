// Stands in for the WixToolset.BootstrapperApplicationApi package: the engine calls this project makes.
using System;

namespace WixToolset.BootstrapperApplicationApi
{
    public interface IEngine
    {
        void Log(LogLevel level, string message);

        void Detect();

        void Plan(LaunchAction action);

        void Apply(IntPtr hwndParent);

        void Quit(int exitCode);

        void SetVariableNumeric(string name, long value);

        void SetVariableString(string name, string value, bool formatted);

        string GetVariableString(string name);

        long GetVariableNumeric(string name);

        string FormatString(string format);
    }

    /// <summary>
    /// WiX's command also exposes restart, relation and passthrough settings, which are left out
    /// here.
    /// </summary>
    public interface IBootstrapperCommand
    {
        LaunchAction Action { get; }

        Display Display { get; }

        string CommandLine { get; }
    }
}

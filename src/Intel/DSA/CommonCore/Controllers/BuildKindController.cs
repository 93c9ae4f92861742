using Intel.DSA.CommonCore.Interfaces;
using System.Reflection;

namespace Intel.DSA.CommonCore.Controllers
{
    /// <summary>
    /// Tells the build kind from the assembly's configuration: "Debug" is a dev build, a
    /// configuration containing "Beta" a beta build, anything else production.
    /// </summary>
    public class BuildKindController : IBuildKind
    {
        private Assembly _assembly;

        public void SetAssembly(Assembly assembly)
        {
            _assembly = assembly;
        }

        public bool IsProdBuild()
        {
            return !IsBetaBuild() && !IsDevBuild();
        }

        public bool IsBetaBuild()
        {
            return GetConfiguration().Contains("Beta");
        }

        public bool IsDevBuild()
        {
            return GetConfiguration() == "Debug";
        }

        private string GetConfiguration()
        {
            return _assembly.GetCustomAttribute<AssemblyConfigurationAttribute>()?.Configuration ?? string.Empty;
        }
    }
}

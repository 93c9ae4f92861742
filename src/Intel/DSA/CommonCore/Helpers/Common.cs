using Intel.DSA.CommonCore.Interfaces;

namespace Intel.DSA.CommonCore.Helpers
{
    /// <summary>
    /// The build kind of the running program; every check is false while none is set.
    /// </summary>
    public static class Common
    {
        public static IBuildKind BuildKind { get; set; }

        public static bool IsProdBuild()
        {
            return BuildKind?.IsProdBuild() ?? false;
        }

        public static bool IsBetaBuild()
        {
            return BuildKind?.IsBetaBuild() ?? false;
        }

        public static bool IsDevBuild()
        {
            return BuildKind?.IsDevBuild() ?? false;
        }
    }
}

/*
 * Classifies file and directory paths as PathSafetyEnum values, and deletes a directory, reporting
 * the result as a bool.
 */
using Intel.DSA.CommonCore.Enums;

namespace Intel.DSA.CommonCore.Interfaces
{
    public interface IFileSystemSafety
    {
        PathSafetyEnum IsFileSafe(string path, bool silentMode = false);

        PathSafetyEnum IsDirectorySafe(string path, bool silentMode = false);

        bool SafeDeleteDsaDirectory(string directory);
    }
}

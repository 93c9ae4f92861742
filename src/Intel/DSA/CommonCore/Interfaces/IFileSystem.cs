/*
 * Puts file-system checks and deletions behind an interface. The first group covers existence,
 * path kind, reparse points, hard links, handles and deletion, each returning a bool. The second
 * reports read or write access for a directory or network share and hands back an error text
 * through an out parameter.
 */
using System.IO;

namespace Intel.DSA.CommonCore.Interfaces
{
    public interface IFileSystem
    {
        #region IOC virtualized methods

        bool DirectoryExists(string path);

        bool IsDirectoryAbsolutePath(string directory);

        bool IsDirectoryUnc(string directory);

        bool IsDirectoryReparsePoint(string path);

        bool DirectoryHasValidHandle(string directory);

        bool DirectoryDelete(DirectoryInfo di, bool recursive);

        string GetCommonApplicationDataFolder();

        bool FileExists(string path);

        bool IsFileReparsePoint(string path);

        bool FileHasHardLinks(string path);

        bool FileDelete(string path);

        bool FileDelete(FileInfo fi);

        #endregion IOC virtualized methods

        #region Other File system utility methods

        /// <summary>
        /// The access checks return only a bool; any explanation comes back separately through
        /// error.
        /// </summary>
        bool HasReadAccess(string directory, out string error);

        bool HasWriteAccess(string directory, out string error);

        bool NetworkShareHasWriteAccess(string networkShare, out string error);

        #endregion Other File system utility methods
    }
}

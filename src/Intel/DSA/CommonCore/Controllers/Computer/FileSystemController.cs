/*
 * Implements part of IFileSystem over System.IO, answering existence and reparse-point questions,
 * plus a hard-link check through Kernel32Controller. The members in the Unsupported region all
 * throw NotSupportedException, so callers may only use the existence, reparse-point and hard-link
 * members.
 */
using Intel.DSA.CommonCore.Interfaces;
using Intel.DSA.CommonCore.Interop;
using System;
using System.IO;
using System.Runtime.Versioning;

namespace Intel.DSA.CommonCore.Controllers.Computer
{
    /// <summary>
    /// IFileSystem over System.IO, with the hard link count read through kernel32.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class FileSystemController : IFileSystem
    {
        public bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        /// <summary>
        /// Reads the directory's attributes and tests the ReparsePoint flag, which is set on
        /// junctions and symbolic links.
        /// </summary>
        public bool IsDirectoryReparsePoint(string path)
        {
            return new DirectoryInfo(path).Attributes.HasFlag(FileAttributes.ReparsePoint);
        }

        public bool FileExists(string path)
        {
            return File.Exists(path);
        }

        public bool IsFileReparsePoint(string path)
        {
            return new FileInfo(path).Attributes.HasFlag(FileAttributes.ReparsePoint);
        }

        /// <summary>
        /// The file is opened read-only and shares ReadWrite and Delete, so it opens even while
        /// another process writes to it or deletes it. FileMode.Open throws if the file is missing.
        /// A link count above one means the same data has another name.
        /// </summary>
        public bool FileHasHardLinks(string path)
        {
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            {
                return new Kernel32Controller().GetNumberOfLinks(stream.SafeFileHandle) > 1;
            }
        }

        #region Unsupported (not implemented) methods from IFileSystem

        /// <summary>
        /// Each member below throws NotSupportedException on every call and never reaches the file
        /// system.
        /// </summary>
        public bool IsDirectoryAbsolutePath(string directory)
        {
            throw new NotSupportedException();
        }

        public bool IsDirectoryUnc(string directory)
        {
            throw new NotSupportedException();
        }

        public bool DirectoryHasValidHandle(string directory)
        {
            throw new NotSupportedException();
        }

        public bool DirectoryDelete(DirectoryInfo di, bool recursive)
        {
            throw new NotSupportedException();
        }

        public string GetCommonApplicationDataFolder()
        {
            throw new NotSupportedException();
        }

        public bool FileDelete(string path)
        {
            throw new NotSupportedException();
        }

        public bool FileDelete(FileInfo fi)
        {
            throw new NotSupportedException();
        }

        public bool HasReadAccess(string directory, out string error)
        {
            throw new NotSupportedException();
        }

        public bool HasWriteAccess(string directory, out string error)
        {
            throw new NotSupportedException();
        }

        public bool NetworkShareHasWriteAccess(string networkShare, out string error)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}

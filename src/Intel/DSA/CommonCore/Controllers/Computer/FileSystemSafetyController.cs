using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CommonCore.Interfaces;
using Intel.DSA.CommonCore.Interop;
using Microsoft.Win32.SafeHandles;
using System;
using System.IO;
using System.Runtime.Versioning;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Intel.DSA.CommonCore.Controllers.Computer
{
    /// <summary>
    /// Implements various safety functions around filesystem operations.
    /// </summary>
    /// <remarks>
    /// These exist because while the CLR provides a NET Framework API for all of this, the underlying NTAPI is not safe against reparse points and other hazards. 
    /// This provides "safe enough" validation of a filesystem path versus the documented reparse point attacks.
    ///
    /// Internally, we use the IFileSystem interface to handle basic file system object operations.
    /// </remarks>
    [SupportedOSPlatform("windows")]
    public class FileSystemSafetyController : IFileSystemSafety
    {
        private ILogging _logging = null;
        private readonly IFileSystem _fileSystem = null;
        private readonly SecurityIdentifier _localSystemSid = new SecurityIdentifier(WellKnownSidType.LocalSystemSid, null);
        private readonly SecurityIdentifier _localAdminsSid = new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null);
        private readonly SecurityIdentifier _authUsersSid = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null);

        public FileSystemSafetyController(IFileSystem fileSystem, ILogging logging)
        {
            this._fileSystem = fileSystem;
            this._logging = logging;
        }

        /// <summary>
        /// Checks if the file is safe taking into account knowledge of the filesystem and halts on the first attempted attack
        /// </summary>
        /// <param name="path">Full path to the file</param>
        /// <param name="silentMode">Toggles silent mode. In silent mode, no logging takes place.</param>
        /// <returns>The safety of the file</returns>
        /// <remarks>
        /// Raises ArgumentException if the path is an empty string or a NULL path
        /// </remarks>
        public PathSafetyEnum IsFileSafe(string path, bool silentMode = false)
        {
            // Null or empty input throws instead of returning a status, so the caller must pass a
            // non-empty path.
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("path cannot be null or empty", "path");
            }

            try
            {
                // Cannot check a directory if asking if file is safe
                if (_fileSystem.DirectoryExists(path))
                {
                    return PathSafetyEnum.FileIsDirectory;
                }

                // first check that there are no security problems with the path itself; Note all APIs must not be using UNC or short names.
                PathSafetyEnum retVal = IsDirectorySafe(Path.GetDirectoryName(path), silentMode);
                if (retVal != PathSafetyEnum.SafeDirectory)
                {
                    return retVal;
                }

                // A path that does not exist passes as SafeFile; only an existing file is tested
                // for links.
                if (_fileSystem.FileExists(path))
                {
                    // Check for reparse points
                    if (_fileSystem.IsFileReparsePoint(path))
                    {
                        return PathSafetyEnum.FileReparsePoint;
                    }

                    // Check for hard links
                    if (_fileSystem.FileHasHardLinks(path))
                    {
                        return PathSafetyEnum.FileHardLink;
                    }
                }
            }
            catch (Exception e)
            {
                if (!silentMode)
                {
                    _logging.TraceError("Failed to check if file " + path + " is safe.", e, this.GetType(), nameof(IsFileSafe));
                }
                // Any failure while checking returns Exception instead of throwing, so callers
                // must treat every status other than SafeFile as unsafe.
                return PathSafetyEnum.Exception;
            }

            return PathSafetyEnum.SafeFile;
        }

        /// <summary>
        /// Checks if the directory is safe taking into account knowledge of the filesystem and halts on the first attempted attack
        /// </summary>
        /// <param name="path">Full path to the directory</param>
        /// <param name="silentMode">Toggles silent mode. In silent mode, no logging takes place.</param>
        /// <returns>The safety of the directory</returns>
        /// <remarks>
        /// Raises ArgumentException if the path is an empty string or a NULL path
        /// </remarks>
        public PathSafetyEnum IsDirectorySafe(string path, bool silentMode = false)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("path cannot be null or empty", "path");
            }

            try
            {
                // Note that file and directory are as mutually exclusive as they can be, so validate that condition first.
                if (_fileSystem.FileExists(path))
                {
                    // This path is actually a file, not a directory
                    return PathSafetyEnum.DirectoryIsFile;
                }

                // A path that does not exist passes as SafeDirectory; only an existing directory
                // is tested for a reparse point.
                if (_fileSystem.DirectoryExists(path))
                {
                    if (_fileSystem.IsDirectoryReparsePoint(path))
                    {
                        return PathSafetyEnum.DirectoryReparsePoint;
                    }
                }
            }
            catch (Exception e)
            {
                if (!silentMode)
                {
                    _logging.TraceError("Failed to check if directory " + path + " is safe.", e, this.GetType(), nameof(IsDirectorySafe));
                }
                return PathSafetyEnum.Exception;
            }

            return PathSafetyEnum.SafeDirectory;
        }


        /// <summary>
        /// Checks if a directory exists, is safe and has the expected permissions
        /// Stops the check early if at any point the attributes and permissions are not valid
        /// </summary>
        /// <param name="dsaDirectory">Full path to the directory</param>
        /// <param name="silentMode">Toggles silent mode. In silent mode, no logging takes place.</param>
        /// <param name="checkPermissionsFunc">checkPermissionsFunc that determines if all the permissions are SYSTEM, etc.</param>
        /// <returns>True if the directory exists, is safe and its permissions are valid.</returns>
        private bool VerifyDirectory(string dsaDirectory, string directoryType, bool isFallback, bool shouldBeInherited,
            Func<string, string, bool, bool, bool> checkPermissionsFunc, bool silentMode = false)
        {
            // Check for reparse points
            if (_fileSystem.DirectoryExists(dsaDirectory))
            {
                // Verify that the path has no security problems
                PathSafetyEnum result = IsDirectorySafe(dsaDirectory);
                if (result != PathSafetyEnum.SafeDirectory)
                {
                    return false;
                }

                // directoryType and silentMode are passed through to the permission check, which
                // does not use them.
                if (checkPermissionsFunc(dsaDirectory, directoryType, shouldBeInherited, silentMode))
                {
                    // Current is safe
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Shared shape of the three ACL checks: explicit and inherited rules are both read, the
        /// count must match exactly, and every rule must be an allow rule with
        /// ContainerInherit|ObjectInherit and no propagation flags, so an extra, missing or deny
        /// entry fails the check.
        /// </summary>
        private bool AreLocalSystemPermissionsValid(string directory, string directoryType, bool shouldBeInherited,
            bool silentMode = false)
        {
            AuthorizationRuleCollection acl = null;
            bool valid;

            try
            {
                DirectoryInfo info = new DirectoryInfo(directory);
                DirectorySecurity ds = info.GetAccessControl();
                acl = ds.GetAccessRules(true, true, typeof(SecurityIdentifier));
                // Exactly three rules are accepted: SYSTEM, Administrators and Authenticated
                // Users; a fourth principal or a split rule for one of them makes the count differ
                // and fails.
                valid = acl != null && (acl.Count == 3);
            }
            catch (Exception)
            {
                valid = false;
            }

            if (!valid)
            {
                return false;
            }

            foreach (FileSystemAccessRule user in acl)
            {
                // Every rule must match the expected inheritance state, so a directory that should
                // carry explicit rules fails if any rule was inherited, and the reverse.
                if (shouldBeInherited != user.IsInherited)
                {
                    return false;
                }

                if (user.AccessControlType == AccessControlType.Deny ||
                    user.PropagationFlags != PropagationFlags.None ||
                    user.InheritanceFlags != (InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit))
                {
                    // Could not have denies or inherits and should inherit
                    return false;
                }

                // Rights are compared for equality, not containment, so a principal granted more
                // or fewer rights than listed does not match.
                if (user.IdentityReference.Value == _localSystemSid.Value && user.FileSystemRights == FileSystemRights.FullControl)
                {
                    continue;
                }

                // In this profile Administrators may only delete children and synchronize, with no
                // right to create or write.
                if (user.IdentityReference.Value == _localAdminsSid.Value && user.FileSystemRights == (FileSystemRights.DeleteSubdirectoriesAndFiles | FileSystemRights.Synchronize))
                {
                    continue;
                }

                if (user.IdentityReference.Value == _authUsersSid.Value && user.FileSystemRights == (FileSystemRights.ListDirectory | FileSystemRights.ReadExtendedAttributes | FileSystemRights.ReadAttributes | FileSystemRights.ReadPermissions | FileSystemRights.Synchronize))
                {
                    continue;
                }

                // A rule for any other principal, or a known principal with different rights,
                // fails the whole check.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same checks as the SYSTEM profile, except Administrators also hold create, append,
        /// write-attribute and execute rights.
        /// </summary>
        private bool AreAdministratorsPermissionsValid(string directory, string directoryType, bool shouldBeInherited,
            bool silentMode = false)
        {
            AuthorizationRuleCollection acl = null;
            bool valid;

            try
            {
                DirectoryInfo info = new DirectoryInfo(directory);
                DirectorySecurity ds = info.GetAccessControl();
                acl = ds.GetAccessRules(true, true, typeof(SecurityIdentifier));
                valid = acl != null && (acl.Count == 3);
            }
            catch (Exception)
            {
                valid = false;
            }

            if (!valid)
            {
                return false;
            }

            foreach (FileSystemAccessRule user in acl)
            {
                if (shouldBeInherited != user.IsInherited)
                {
                    return false;
                }

                if (user.AccessControlType == AccessControlType.Deny ||
                    user.PropagationFlags != PropagationFlags.None ||
                    user.InheritanceFlags != (InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit))
                {
                    // Could not have denies or inherits and should inherit
                    return false;
                }

                if (user.IdentityReference.Value == _localSystemSid.Value && user.FileSystemRights == FileSystemRights.FullControl)
                {
                    continue;
                }

                if (user.IdentityReference.Value == _localAdminsSid.Value && user.FileSystemRights == (FileSystemRights.CreateFiles | FileSystemRights.AppendData | FileSystemRights.WriteExtendedAttributes | FileSystemRights.ExecuteFile | FileSystemRights.DeleteSubdirectoriesAndFiles | FileSystemRights.WriteAttributes | FileSystemRights.Synchronize))
                {
                    continue;
                }

                if (user.IdentityReference.Value == _authUsersSid.Value && user.FileSystemRights == (FileSystemRights.ListDirectory | FileSystemRights.ReadExtendedAttributes | FileSystemRights.ReadAttributes | FileSystemRights.ReadPermissions | FileSystemRights.Synchronize))
                {
                    continue;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Profile where a single Authenticated Users FullControl rule must be the only entry.
        /// </summary>
        private bool AreAllAccessPermissionsValid(string directory, string directoryType, bool shouldBeInherited,
            bool silentMode = false)
        {
            AuthorizationRuleCollection acl = null;
            bool valid;

            try
            {
                DirectoryInfo info = new DirectoryInfo(directory);
                DirectorySecurity ds = info.GetAccessControl();
                acl = ds.GetAccessRules(true, true, typeof(SecurityIdentifier));
                // Exactly one rule; any second entry, even for SYSTEM, fails.
                valid = acl != null && (acl.Count == 1);
            }
            catch (Exception)
            {
                valid = false;
            }

            if (!valid)
            {
                return false;
            }

            foreach (FileSystemAccessRule user in acl)
            {
                if (shouldBeInherited != user.IsInherited)
                {
                    return false;
                }

                if (user.AccessControlType == AccessControlType.Deny ||
                    user.PropagationFlags != PropagationFlags.None ||
                    user.InheritanceFlags != (InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit))
                {
                    // Could not have denies or inherits and should inherit
                    return false;
                }

                if (user.IdentityReference.Value == _authUsersSid.Value && user.FileSystemRights == FileSystemRights.FullControl)
                {
                    continue;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Safely deletes a DSA directory; it will verify permissions and, afterwards, uses handles that exclude write access to ensure 
        /// no other process can modify files in the directory or directory tree while the delete is in progress.
        /// Note that a using statement currently enforces this timescale, additional optimization may be possible.
        /// </summary>
        /// <param name="directory">The directory to delete; it must be a subdirectory of %ProgramData%</param>
        /// <returns>True if the directory was deleted; false if it wasn't</returns>
        public bool SafeDeleteDsaDirectory(string directory)
        {
            // Verify that the directory we are going to verify is DSA directory before going into the recursive call
            // Note that only valid directories are subdirectories of the C:\ProgramData\Intel\DSA; this root directory is expected to be top level with a handle opened before that and identical permissions to the children
            if (VerifyDsaDirectory(directory))
            {
                if (IsWholeTreeSafe(directory))
                {
                    return SafeDeleteDirectory(directory);
                }
            }

            return false;
        }

        /// <summary>
        /// Verifies that a directory and all of its children are part of a safe DSA installation by checking permissions and access attributes on the exising DSA file
        /// paths are valid and not missing.
        /// </summary>
        /// <returns>True if the directory is part of a safe tree and all subdirectories are as well</returns>
        private bool VerifyDsaDirectory(string dsaDirectory)
        {
            bool safety;

            safety = VerifyDirectory(dsaDirectory,
                "DSA",
                false,
                false,
                AreLocalSystemPermissionsValid);
            if (!safety)
            {
                return false;
            }

            // The root must hold explicit rules, while Data inherits them; the shouldBeInherited
            // argument encodes this per folder.
            safety = VerifyDirectory(Path.Combine(dsaDirectory, "Data"),
                "Data",
                false,
                true,
                AreLocalSystemPermissionsValid);
            if (!safety)
            {
                return false;
            }

            safety = VerifyDirectory(Path.Combine(dsaDirectory, "Downloads"),
                "Downloads",
                false,
                false,
                AreAdministratorsPermissionsValid);
            if (!safety)
            {
                return false;
            }

            safety = VerifyDirectory(Path.Combine(dsaDirectory, "Logs"),
                "Logs",
                false,
                true,
                AreLocalSystemPermissionsValid);
            if (!safety)
            {
                return false;
            }

            safety = VerifyDirectory(Path.Combine(dsaDirectory, "Logs", "Service"),
                "Service",
                false,
                true,
                AreLocalSystemPermissionsValid);
            if (!safety)
            {
                return false;
            }

            // Local and the Installs folder below it use the all-access profile, Local with
            // explicit rules and Installs inheriting them.
            safety = VerifyDirectory(Path.Combine(dsaDirectory, "Logs", "Local"),
                "Local",
                false,
                false,
                AreAllAccessPermissionsValid);
            if (!safety)
            {
                return false;
            }

            safety = VerifyDirectory(Path.Combine(dsaDirectory, "Logs", "Local", "Installs"),
                "Installs",
                false,
                true,
                AreAllAccessPermissionsValid);
            return safety;
        }

        /// <summary>
        /// Determines if a directory and all of its children are safe attempting to delete. A directory and all of its parents are assumed to
        /// be safe, but the entire tree would need to be determined to be "unsafe" to prevent a directory deletion
        /// </summary>
        /// <param name="directory">The directory to check all children of</param>
        /// <returns>True if the directory is part of a safe tree and all subdirectories are as well</returns>
        private bool IsWholeTreeSafe(string directory)
        {
            if (IsDirectorySafe(directory) == PathSafetyEnum.SafeDirectory)
            {
                // Now check the files
                DirectoryInfo dirInfo = new DirectoryInfo(directory);

                foreach (FileInfo fileInfo in dirInfo.GetFiles())
                {
                    // Any result other than SafeFile, including Exception from a failed check,
                    // counts as unsafe.
                    if (IsFileSafe(fileInfo.FullName) != PathSafetyEnum.SafeFile)
                    {
                        return false;
                    }
                }

                // And check all subdirectories
                foreach (DirectoryInfo subdirInfo in dirInfo.GetDirectories())
                {
                    if (!IsWholeTreeSafe(subdirInfo.FullName))
                    {
                        return false;
                    }
                }

                // Everything is safe
                return true;
            }

            // Anything that is not safe must be failure
            return false;
        }

        /// <summary>
        /// Permanently deletes a directory using full path. This will delete all files and subdirectories within the directorya alos
        /// path is checked for reparse points. FileShare is locked down if either read or write handles exist.
        /// </summary>
        /// <param name="directory">The directory to delete</param>
        /// <returns>True if deletion was successful.</returns>
        private bool SafeDeleteDirectory(string directory)
        {
            // Both lists are captured once before any delete; entries created later are not seen
            // and make the final non-recursive Directory.Delete throw.
            string[] files = Directory.GetFiles(directory);
            string[] dirs = Directory.GetDirectories(directory);

            Kernel32Controller controller = new Kernel32Controller();

            // Delete all files first
            foreach (var file in files)
            {
                // Lock down read and write permissions using file handles
                using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Delete))
                {
                    // Check that the file part of this directory is safe
                    // Enough to assume that any reparse point inside of the directory is a bad idea
                    PathSafetyEnum fileSafe = IsFileSafe(file);

                    // The check repeats inside the lock because the tree walk above ran earlier
                    // and the file may have changed since.
                    if (fileSafe == PathSafetyEnum.SafeFile)
                    {
                        // File might have already been deleted; this is a no-op, but valid.
                        File.Delete(file);
                    }
                    else
                    {
                        // Exit with failure for other kind of error
                        return false;
                    }
                }
            }

            // Delete all subdirectories
            // Note that this is a tree level search, will cover all subdirectories infinitely, and will lock everything down
            foreach (var dir in dirs)
            {
                // Children are deleted before the parent, since the parent is removed
                // non-recursively below and would fail while not empty.
                if (!SafeDeleteDirectory(dir))
                {
                    // Failure to delete a subdirectory results in failure to delete the overall directory
                    return false;
                }
            }

            // Lock this down before we check safety since something could have changed in the timeline
            using (var handle = new SafeFileHandle(controller.GetNoWriteDirectoryHandle(directory), true))
            {
                // An invalid handle means the directory could not be locked, so nothing more is
                // deleted; files and subfolders already removed stay removed.
                if (handle == null || handle.IsInvalid)
                {
                    return false;
                }

                // Check that the directory is safe to delete
                PathSafetyEnum directorySafe = IsDirectorySafe(directory);
                if (directorySafe == PathSafetyEnum.SafeDirectory)
                {
                    // Delete the directory
                    Directory.Delete(directory, false);
                }
                else
                {
                    // Exit with failure for other kind of error
                    return false;
                }
            }

            // All good, exit with success
            return true;
        }
    }
}

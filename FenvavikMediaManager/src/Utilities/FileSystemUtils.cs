using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;
using System.Security.Policy;
using System.Security.Principal;

using Fenvavik.MediaManager;
using Fenvavik.MediaManager.FileSystem;

namespace Fenvavik.MediaManager.Utilities
{
	#region FileSystemUtils

	/// <summary>
	/// Provides utility methods
	/// when working with file system paths and files.
	/// </summary>
	public sealed class FileSystemUtils
	{
		/// <summary>
		/// Static helpers only; the private constructor blocks instantiation.
		/// </summary>
		private FileSystemUtils()
		{
		}

		/// <summary>
		/// Finds first drive that has some files with any of the specified extensions.
		/// </summary>
		/// <param name="drivePaths">The preferred drives to start with.</param>
		/// <param name="fileExtensions">The extensions to look for.</param>
		/// <param name="rootPath">The root directory.</param>
		/// <returns>False if no drive found, otherwise True.</returns>
		public static bool FindFirstDriveWithFiles(
			ICollection drivePaths,
			ICollection fileExtensions,
			out string rootPath)
		{
			if (drivePaths == null)
				throw new ArgumentNullException("drivePaths");
			if (fileExtensions == null)
				throw new ArgumentNullException("fileExtensions");

			// An empty drive list is not an error: it reports no match with an empty path.
			if (drivePaths.Count < 1)
			{
				rootPath = String.Empty;
				return false;
			}

			// Create provider.

			IFileSystemProvider prov = FileSystemProvider.Create();

			// Prepare the file filter.

			FilePredicate ff = FileFilters.ByExtension(fileExtensions);

			// Find a drive with files.

			foreach (object drivePath in drivePaths)
			{
				// Only the root of each entry is used, so "D:\Photos" and "D:\" both scan the
				// whole of D:.
				string rootDir = Path.GetPathRoot(drivePath.ToString());
				// Drives are tried in the order given, and the first with a matching file wins.
				if (DriveHasFiles(prov, ff, rootDir))
				{
					rootPath = rootDir;
					return true;
				}
			}

			// rootPath is always assigned, empty on failure, so callers can rely on it after a
			// false return.
			rootPath = String.Empty;
			return false;
		}

		private static bool DriveHasFiles(
			IFileSystemProvider prov,
			FilePredicate fileFilter,
			string rootPath)
		{
			// Missing or unready drives are skipped instead of letting the directory open fail.
			if (!Directory.Exists(rootPath))
				return false;

			// No depth limit: the search walks the whole tree until the first matching file.
			int maxLevel = Int32.MaxValue;

			FolderPredicate folderFilter = null;

			IFileSystemDirectory dir = prov.OpenDirectory(rootPath, maxLevel, fileFilter, folderFilter);
			foreach (IFileOrFolder fileOrFolder in dir.GetEnumerable())
			{
				// Folders are enumerated too, so only a file entry counts as a hit; the first one
				// ends the walk early.
				if (fileOrFolder.IsFile)
					return true;
			}

			return false;
		}
	}

	#endregion
}

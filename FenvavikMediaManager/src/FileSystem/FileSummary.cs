/*
 * Wraps a FileInfo so one file can be passed around as both a file summary and a file-or-folder
 * entry. Each property reads straight from the wrapped FileInfo on every access. Equality, hashing
 * and the string form all rest on the full path.
 */
using System;
using System.IO;

namespace Fenvavik.MediaManager.FileSystem
{
	/// <summary>
	/// Describes a file in the file system.
	/// </summary>
	internal sealed class FileSummary : IFileSummary, IFileOrFolder
	{
		private readonly FileInfo _info;

		internal FileSummary(FileInfo info)
		{
			_info = info;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			IFileSummary to = obj as IFileSummary;
			if (to == null)
				return false;

			// Any IFileSummary with the same full path counts as equal. The string comparison is
			// ordinal and case-sensitive, so paths that differ only in letter case are unequal.
			return FullPath == to.FullPath;
		}

		public override int GetHashCode()
		{
			return FullPath.GetHashCode();
		}

		public override string ToString()
		{
			return FullPath;
		}

		/// <summary>
		/// Fixed to true, with IsFolder fixed to false, so callers holding an IFileOrFolder can
		/// tell this is a file.
		/// </summary>
		public bool IsFile
		{
			get
			{
				return true;
			}
		}

		public bool IsFolder
		{
			get
			{
				return false;
			}
		}

		public string Name
		{
			get
			{
				return _info.Name;
			}
		}

		public string Extension
		{
			get
			{
				return _info.Extension;
			}
		}

		public FileAttributes Attributes
		{
			get
			{
				return _info.Attributes;
			}
		}

		public DateTime CreationTime
		{
			get
			{
				return _info.CreationTime;
			}
		}

		public DateTime LastAccessTime
		{
			get
			{
				return _info.LastAccessTime;
			}
		}

		public DateTime LastWriteTime
		{
			get
			{
				return _info.LastWriteTime;
			}
		}

		public long FileSize
		{
			get
			{
				return _info.Length;
			}
		}

		public string FullPath
		{
			get
			{
				return _info.FullName;
			}
		}

		public string FolderPath
		{
			get
			{
				return _info.DirectoryName;
			}
		}
	}
}

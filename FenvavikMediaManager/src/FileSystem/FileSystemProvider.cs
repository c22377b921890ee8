namespace Fenvavik.MediaManager.FileSystem
{
	/// <summary>
	/// Opens folders of the file system for enumeration (managed System.IO walk).
	/// </summary>
	public sealed class FileSystemProvider : IFileSystemProvider
	{
		private FileSystemProvider()
		{
		}

		/// <summary>
		/// Creates the provider for this platform.
		/// </summary>
		public static IFileSystemProvider Create()
		{
			return new FileSystemProvider();
		}

		public IFileSystemDirectory OpenDirectory(string path)
		{
			return new FileSystemDirectory(path);
		}

		public IFileSystemDirectory OpenDirectory(string path, int maxDepth)
		{
			return new FileSystemDirectory(path, maxDepth);
		}

		public IFileSystemDirectory OpenDirectory(string path, int maxDepth, FilePredicate fileFilter)
		{
			return new FileSystemDirectory(path, maxDepth, fileFilter);
		}

		public IFileSystemDirectory OpenDirectory(string path, int maxDepth, FilePredicate fileFilter, FolderPredicate folderFilter)
		{
			return new FileSystemDirectory(path, maxDepth, fileFilter, folderFilter);
		}
	}
}

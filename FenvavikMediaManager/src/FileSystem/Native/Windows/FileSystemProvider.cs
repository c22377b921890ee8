/*
 * Creates FileSystemDirectory instances from a path, an optional maximum depth and optional file
 * and folder predicates. Before passing predicates on, it swaps the shared match-all instances
 * FileFilters.AllFiles and FolderFilters.AllFolders for null. The directory then receives null
 * instead of a filter that accepts everything.
 */
namespace Fenvavik.MediaManager.FileSystem.Native.Windows
{
	public sealed class FileSystemProvider : IFileSystemProvider
	{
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
			// The check is by reference, so another predicate that also accepts every file is
			// passed on unchanged.
			if (ReferenceEquals(fileFilter, FileFilters.AllFiles))
				fileFilter = null;
			
			return new FileSystemDirectory(path, maxDepth, fileFilter);
		}
		
		public IFileSystemDirectory OpenDirectory(string path, int maxDepth, FilePredicate fileFilter, FolderPredicate folderFilter)
		{
			if (ReferenceEquals(fileFilter, FileFilters.AllFiles))
				fileFilter = null;
			
			if (ReferenceEquals(folderFilter, FolderFilters.AllFolders))
				folderFilter = null;
			
			return new FileSystemDirectory(path, maxDepth, fileFilter, folderFilter);
		}
	}
}

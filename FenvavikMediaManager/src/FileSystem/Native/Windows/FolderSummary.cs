namespace Fenvavik.MediaManager.FileSystem.Native.Windows
{
	/// <summary>
	/// Summary of a folder built from native find data.
	/// </summary>
	internal sealed class FolderSummary : FileOrFolder, IFolderSummary, IFileOrFolder
	{
		/// <summary>
		/// Adds nothing of its own; path and find data go to the FileOrFolder base.
		/// </summary>
		internal FolderSummary(string path, NativeLayer.WIN32_FIND_DATA data) : base(path, data)
		{
		}
	}
}

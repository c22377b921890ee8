namespace iDeskBurn.Burning
{
	/// <summary>
	/// A folder to burn and its size in bytes.
	/// </summary>
	public class Folder
	{
		public string Path;
		public long Size;

		public Folder(string path, long size)
		{
			Path = path;
			Size = size;
		}
	}

	/// <summary>
	/// One disc of a burn: the folders from StartFolderArrayIndex to EndFolderArrayIndex (both
	/// included) of the controller's folder list, and their total size.
	/// </summary>
	public class Compilation
	{
		public int StartFolderArrayIndex;
		public int EndFolderArrayIndex;
		public long Size;

		public Compilation(int startFolderArrayIndex, int endFolderArrayIndex, long size)
		{
			StartFolderArrayIndex = startFolderArrayIndex;
			EndFolderArrayIndex = endFolderArrayIndex;
			Size = size;
		}
	}
}

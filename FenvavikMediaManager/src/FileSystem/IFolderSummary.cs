namespace Fenvavik.MediaManager.FileSystem
{
    /// <summary>
    /// Describes a folder in the file system.
    /// </summary>
    public interface IFolderSummary : IFileOrFolder
    {
    }
}

using System; using Fenvavik.MediaManager.Utilities;

namespace Fenvavik.MediaManager.Import
{
    /// <summary>
    /// Represents the method that will handle the <see cref="E:Catalog.FileImportComplete"/> event.
    /// </summary>
    public delegate void FileImportCompleteEventHandler(object sender, FileImportCompleteEventArgs e);

    /// <summary>
    /// Represents the method that will handle the <see cref="E:Catalog.FileImportStart"/> event or <see cref="E:Catalog.FileImportProgress"/> event.
    /// </summary>
    public delegate void FileImportEventHandler(object sender, FileImportEventArgs e);
}

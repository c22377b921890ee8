using System; using Fenvavik.MediaManager.Utilities;

namespace Fenvavik.MediaManager.Scanning
{
    /// <summary>
    /// Represents the method that will handle the <see cref="E:Catalog.FileScanComplete"/> event.
    /// </summary>
    public delegate void FileScanCompleteEventHandler(object sender, FileScanCompleteEventArgs e);

    /// <summary>
    /// Represents the method that will handle the <see cref="E:Catalog.FileScanStart"/> event or <see cref="E:Catalog.FileScanProgress"/> event.
    /// </summary>
    public delegate void FileScanEventHandler(object sender, FileScanEventArgs e);
}

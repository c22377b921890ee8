using System;

namespace fenvavik.iDesk
{
    #region Delegates
    /// <summary>
    /// Delegate to handle DownloadThumbnail END event
    /// </summary>
    public delegate void DownloadThumbnailEndEventHandler(object sender, DownloadThumbnailArgs args);

    /// <summary>
    /// Delegate to handle DownloadThumbnail ERROR event
    /// </summary>
    public delegate void DownloadThumbnailErrorEventHandler(object sender, DownloadThumbnailArgs args);

    /// <summary>
    /// Delegate to handle DownloadThumbnail PROGRESS event
    /// </summary>
    public delegate void DownloadThumbnailProgressEventHandler(object sender, DownloadThumbnailArgs args);

    /// <summary>
    /// Delegate to handle DownloadThumbnail START event
    /// </summary>
    public delegate void DownloadThumbnailStartEventHandler(object sender, DownloadThumbnailArgs args);
    #endregion

}

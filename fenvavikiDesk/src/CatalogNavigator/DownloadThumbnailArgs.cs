/// <summary>
/// This file contains the DownloadThumbnailArgs since they are directly related to the event handler delegate.
/// </summary>

using System;

using fenvavik.iDesk.MaterialNavigator;

namespace fenvavik.iDesk
{
    /// <summary>
    /// Carries the thumbnail item for a download notification; the item can be replaced after
    /// construction.
    /// </summary>
    public class DownloadThumbnailArgs : System.EventArgs
    {
        private ThumbnailItem item;
        public DownloadThumbnailArgs(ThumbnailItem item)
        {
            this.item = item;
        }

        public ThumbnailItem Item { get { return this.item; } set { this.item = value; } }
    }
}

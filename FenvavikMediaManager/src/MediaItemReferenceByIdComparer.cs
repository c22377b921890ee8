using System;
using System.Collections;

namespace Fenvavik.MediaManager
{
    /// <summary>
    /// Orders <see cref="IMediaItemReference"/> objects by their <see cref="IMediaItemReference.Id"/>.
    /// </summary>
    internal sealed class MediaItemReferenceByIdComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            return ((IMediaItemReference)x).Id.CompareTo(((IMediaItemReference)y).Id);
        }
    }
}

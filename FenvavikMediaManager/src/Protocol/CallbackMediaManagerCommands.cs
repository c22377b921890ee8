/*
 * Declares two internal delegates taking a MediaCatalog; one also returns an out procid.
 */
using System; using System.Collections;

namespace Fenvavik.MediaManager.Protocol
{
    internal delegate void ProcResultsHandler(MediaCatalog catalog, MediaItemList items);
    internal delegate void StartProcHandler(MediaCatalog catalog, out string procid);
}

using System;

namespace Fenvavik.MediaManager.Protocol
{
    /// <summary>
    /// Polls a running server procedure until it ends, handing each received batch of items
    /// to a handler. Used by the scanner and the importer that raise events.
    /// </summary>
    internal sealed class GetResultsProcedure : GetResultsImpl
    {
        /// <summary>
        /// Items asked for on each round of polling.
        /// </summary>
        private const int PAGE_SIZE = 24;

        private readonly ProcResultsHandler _handler;

        public GetResultsProcedure(ProcResultsHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException("handler");

            _handler = handler;
        }

        /// <summary>
        /// Requests to stop the running procedure; results already produced are still drained.
        /// </summary>
        public void Stop()
        {
            _stopRequested = true;
        }

        /// <summary>
        /// Polls the procedure to its end, then closes it.
        /// </summary>
        /// <returns>The number of items received.</returns>
        public int GetResults(MediaCatalog catalog, string procid)
        {
            Begin(catalog, procid);
            try
            {
                while (Process(PAGE_SIZE))
                {
                }
            }
            finally
            {
                End();
            }

            return ResultCount;
        }

        protected override void OnItemsReceived(MediaCatalog catalog, MediaItemList itemList)
        {
            _handler(catalog, itemList);
        }
    }
}

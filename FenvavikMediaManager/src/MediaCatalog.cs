/*
 * Client-side handle to one catalog within a media manager session. It keeps the catalog's id,
 * paths and flags, and turns each operation into a protocol command sent through the session.
 * Reads of all items, the selection and the statistics run inside a PauseScope on the session and
 * page through results MEDIAQUERY_PAGE_SIZE items at a time. ShutdownCatalog sends the close
 * command once and clears IsOpen. The other methods do not check IsOpen.
 */
using System;
using System.Collections;

using Fenvavik.MediaManager.Diagnostics;
using Fenvavik.MediaManager.Protocol;

namespace Fenvavik.MediaManager
{
    /// <summary>
    /// A collection of media items.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    public class MediaCatalog
    {
        /// <summary>
        /// Number of results requested per paged query.
        /// </summary>
        private const int MEDIAQUERY_PAGE_SIZE = 30;

        private readonly MediaManagerSession _session;
        private readonly string _catid;
        private readonly string _path;
        private readonly string _logPath;
        private readonly bool _isPersistent;
        private readonly CatalogPathResolver _pathResolver;
        
        private bool _isOpen;

        /// <summary>
        /// Every reference argument is required, and the catalog starts in the open state.
        /// </summary>
        internal MediaCatalog(MediaManagerSession session, string path,
            bool persistent, string logPath, string catid)
        {
            if (session == null)
            {
                throw new ArgumentNullException("session");
            }

            if (path == null)
            {
                throw new ArgumentNullException("path");
            }

            if (logPath == null)
            {
                throw new ArgumentNullException("logPath");
            }

            if (catid == null)
            {
                throw new ArgumentNullException("catid");
            }

            _session = session;
            _path = path;
            _logPath = logPath;
            _catid = catid;
            _isPersistent = persistent;
            // Created last, after all fields are set, and handed this catalog.
            _pathResolver = new CatalogPathResolver(this);
            _isOpen = true;
        }

        public MediaManagerSession Session
        {
            get
            {
                return _session;
            }
        }

        public string Catid
        {
            get
            {
                return _catid;
            }
        }

        /// <summary>
        /// Storage path.
        /// </summary>
        public string CatalogPath
        {
            get
            {
                return _path;
            }
        }

        public string LogPath
        {
            get
            {
                return _logPath;
            }
        }

        public CatalogPathResolver Paths
        {
            get
            {
                return _pathResolver;
            }
        }

        public bool IsPersistent
        {
            get
            {
                return _isPersistent;
            }
        }

        public bool IsOpen
        {
            get
            {
                return _isOpen;
            }
        }

        /// <summary>
        /// Closes the catalog.
        /// </summary>
        public void ShutdownCatalog()
        {
            if (_isOpen)
            {
                CloseCatalogCommand cmd = new CloseCatalogCommand(_session);
                cmd.Execute(_catid);

                _isOpen = false;
            }
        }

        #region Selection object management
        /// <summary>
        /// Creates a new selection for this catalog
        /// </summary>
        /// <returns>The newly created selection.</returns>
        public MediaItemSelection CreateSelection()
        {
            return new MediaItemSelection(this);
        }

        /// <summary>
        /// Creates a new selection for this catalog with the specified items
        /// selected.
        /// </summary>
        /// <param name="items">An <c>ICollection</c> of <c>MediaItem</c>
        /// objects, or objects that implement the <c>IComparable</c> or 
        /// <c>IComparable{MediaItem}</c> interfaces.</param>
        /// <returns>The newly created selection.</returns>
        public MediaItemSelection CreateSelection(ICollection items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            return new MediaItemSelection(this, items);
        }

        /// <summary>
        /// Commits the selection into the media manager.
        /// </summary>
        /// <param name="selection">The selection to be committed.</param>
        public void CommitSelection(MediaItemSelection selection)
        {
            if (selection == null)
            {
                throw new ArgumentNullException("selection");
            }

            CommitSelection(selection.GetRanges());
        }

        /// <summary>
        /// Commits the selection into the media manager.
        /// </summary>
        /// <param name="ranges">The ranges to be committed.</param>
        public void CommitSelection(MediaItemRange[] ranges)
        {
            if (ranges == null)
            {
                throw new ArgumentNullException("ranges");
            }

            SetSelectionCommand req = new SetSelectionCommand(_session);
            req.Execute(_catid, ranges);
        }

        /// <summary>
        /// Commits the selection into the media manager.
        /// </summary>
        /// <param name="range">The range to be committed.</param>
        public void CommitSelection(MediaItemRange range)
        {
            if (range == null)
            {
                throw new ArgumentNullException("range");
            }

            SetSelectionCommand req = new SetSelectionCommand(_session);
            req.Execute(_catid, (new MediaItemRange[] { range }));
        }

        /// <summary>
        /// Gets all items in the media catalog.
        /// </summary>
        /// <returns>A <c>MediaItemList</c> with all items.</returns>
        public MediaItemList GetAllItems()
        {
            using (new PauseScope(_session))
            {
                return ExecuteGetAllItems();
            }
        }

        /// <summary>
        /// Asks for pages of 30 items, starting at position 0, and appends each page to one list.
        /// Each next request starts at the previous page's NextPosition.
        /// </summary>
        private MediaItemList ExecuteGetAllItems()
        {
            MediaItemList itemList = new MediaItemList();
            const int position = 0;
            const int count = MEDIAQUERY_PAGE_SIZE;

            SelResult selRes;
            GetAllCommand cmd = new GetAllCommand(_session);
            cmd.Execute(_catid, position, count, out selRes);
            // The loop stops only on an empty page. If pages return 30, 30 and 5 items, a fourth
            // request that returns none ends it.
            while (selRes.ValueCount > 0)
            {
                MediaItemReader.ReadList(selRes, itemList);
                cmd.Execute(_catid, selRes.NextPosition, count, out selRes);
            }

            return itemList;
        }

        public MediaItemList GetSelectedItems()
        {
            using (new PauseScope(_session))
            {
                return ExecuteGetSelectedItems();
            }
        }

        /// <summary>
        /// Same paging scheme as ExecuteGetAllItems, but it reads the committed selection instead
        /// of every item.
        /// </summary>
        private MediaItemList ExecuteGetSelectedItems()
        {
            MediaItemList itemList = new MediaItemList();
            const int position = 0;
            const int count = MEDIAQUERY_PAGE_SIZE;

            SelResult selRes;
            GetSelectionCommand query = new GetSelectionCommand(_session);
            query.Execute(_catid, position, count, out selRes);
            while (selRes.ValueCount > 0)
            {
                MediaItemReader.ReadList(selRes, itemList);
                query.Execute(_catid, selRes.NextPosition, count, out selRes);
            }

            return itemList;
        }
        #endregion

        #region Statistics
        public CatalogStats GetStatistics()
        {
            using (new PauseScope(_session))
            {
                return ExecuteGetStatistics();
            }
        }

        /// <summary>
        /// Collects per-item statistics with the same paging loop, then wraps the full list in a
        /// CatalogStats.
        /// </summary>
        private CatalogStats ExecuteGetStatistics()
        {
            ItemStatsList statsList = new ItemStatsList();
            const int position = 0;
            const int count = MEDIAQUERY_PAGE_SIZE;

            SelResult selRes;
            GetStatsCommand cmd = new GetStatsCommand(_session);
            cmd.Execute(_catid, position, count, out selRes);
            while (selRes.ValueCount > 0)
            {
                StatsReader.ReadList(selRes, statsList);
                cmd.Execute(_catid, selRes.NextPosition, count, out selRes);
            }

            CatalogStats stats = new CatalogStats(statsList);

            return stats;
        }
        #endregion
    }
}

/*
 * Mutable set of import options: execution mode, priority, and switches for thumbnail extraction,
 * file import and screen creation. Options can be changed through the properties or through the
 * chained Set and Enable methods. Those methods change this instance and return it, so several
 * calls can be strung together. Clone gives a separate instance that later changes do not affect.
 */
using Fenvavik.MediaManager.Runtime;

namespace Fenvavik.MediaManager.Import
{
    public sealed class ImportSettings
    {
        private bool _extractThumbnails;
        private bool _createScreens;
        private bool _importFiles;
        private TaskPriority _priority;
        private TaskExecutionMode _executionMode;

        /// <summary>
        /// Defaults are Default mode and Default priority, thumbnails off, file import on and
        /// screens off.
        /// </summary>
        public ImportSettings():this(TaskExecutionMode.Default, TaskPriority.Default, false, true, false)
        {
        }

        /// <summary>
        /// Argument order is mode, priority, thumbnails, file import, screens. It differs from the
        /// field order, so callers passing positional bools must follow this order.
        /// </summary>
        public ImportSettings(TaskExecutionMode executionMode, TaskPriority priority,
            bool extractThumbnails, bool importFiles, bool createScreens)
        {
            _executionMode = executionMode;
            _priority = priority;
            _createScreens = createScreens;
            _importFiles = importFiles;
            _extractThumbnails = extractThumbnails;
        }

        /// <summary>
        /// Passes the fields in constructor order, so each switch keeps its own value in the copy.
        /// </summary>
        public ImportSettings Clone()
        {
            return new ImportSettings(_executionMode, _priority, _extractThumbnails, _importFiles, _createScreens);
        }

        public bool IsExtractThumbnailEnabled
        {
            get { return _extractThumbnails; }
            set { _extractThumbnails = value; }
        }

        public bool IsScreensCreationEnabled
        {
            get { return _createScreens; }
            set { _createScreens = value; }
        }

        public bool IsFilesImportEnabled
        {
            get { return _importFiles; }
            set { _importFiles = value; }
        }

        public TaskPriority Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }

        public TaskExecutionMode ExecutionMode
        {
            get { return _executionMode; }
            set { _executionMode = value; }
        }

        /// <summary>
        /// Returns this same instance, not a copy. For example, new
        /// ImportSettings().SetPriority(p).EnableFilesImport(false) changes one object.
        /// </summary>
        public ImportSettings SetPriority(TaskPriority priority)
        {
            _priority = priority;
            return this;
        }

        public ImportSettings SetExecutionMode(TaskExecutionMode mode)
        {
            _executionMode = mode;
            return this;
        }

        public ImportSettings EnableExtractThumbnail(bool enable)
        {
            _extractThumbnails = enable;
            return this;
        }

        public ImportSettings EnableScreensCreation(bool createScreens)
        {
            _createScreens = createScreens;
            return this;
        }

        public ImportSettings EnableFilesImport(bool importFiles)
        {
            _importFiles = importFiles;
            return this;
        }
    }
}

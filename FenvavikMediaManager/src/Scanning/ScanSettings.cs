using System; using Fenvavik.MediaManager.Runtime;

namespace Fenvavik.MediaManager.Scanning
{
    /// <summary>
    /// Configures the scan settings that will be used by the <see cref="M:ICatalog.StartScan"/> method.
    /// </summary>
    public sealed class ScanSettings
    {
        private string _folderFilter;
        private string _fileFilter;
        private bool _isRecursive;
        private bool _extractThumbnails;
        private bool _extractMetadata;
        private bool _omitHiddenFiles;
        private TaskPriority _priority;

        /// <summary>
        /// Creates a new instance of <see cref="ScanSettings"/>.
        /// </summary>
        public ScanSettings()
            : this(TaskPriority.Default, string.Empty, string.Empty, false, true, true, false)
        {
        }

        /// <summary>
        /// Creates a new instance of <see cref="ScanSettings"/>.
        /// </summary>
        /// <param name="priority">The priority of catalogization task.</param>
        /// <param name="folderFilter">The folder filter that will be used during scanning to match folders.</param>
        /// <param name="fileFilter">The file filter that will be used during scanning to match files.</param>
        /// <param name="recursive">Specifies whether the scan should process all subdirectories under the specified path.</param>
        /// <param name="extractThumbnails">Specifies whether the thumbnails should be extracted in the catalogization process for supported formats.</param>
        /// <param name="extractMetadata">Specifies whether the metadata should be extracted in the catalogization process for supported formats.</param>
        /// <param name="omitHiddenFiles">Specifies whether the catalogization process should exclude hidden files.</param>
        public ScanSettings(TaskPriority priority, string folderFilter, string fileFilter, bool recursive, bool extractThumbnails, bool extractMetadata, bool omitHiddenFiles)
        {
            // The parameterless constructor passes Default priority, empty folder and file
            // filters, no recursion, thumbnail and metadata extraction on, and hidden files kept.
            _priority = priority;
            // Filters are stored exactly as given. Null and empty strings are accepted without
            // checks.
            _folderFilter = folderFilter;
            _fileFilter = fileFilter;
            _isRecursive = recursive;
            _extractThumbnails = extractThumbnails;
            _extractMetadata = extractMetadata;
            _omitHiddenFiles = omitHiddenFiles;
        }

        /// <summary>
        /// Creates a copy of this instance.
        /// </summary>
        /// <returns>A copy of this <see cref="ScanSettings"/>.</returns>
        public ScanSettings Clone()
        {
            // All seven fields are copied. Strings are immutable, so the copy can be changed
            // without touching this instance. A new field must be added here and in the
            // constructor, or Clone drops it.
            return new ScanSettings(_priority, _folderFilter, _fileFilter, _isRecursive, _extractThumbnails, _extractMetadata, _omitHiddenFiles);
        }

        /// <summary>
        /// Gets or sets the priority of catalogization task.
        /// </summary>
        /// <value>
        /// The <see cref="Priority"/> that specifies how the catalogization task should run relative to other tasks in the catalogization queue.
        /// </value>
        public TaskPriority Priority
        {
            get
            {
                return _priority;
            }
            set
            {
                // Any TaskPriority value is stored, including a number cast to the enum that names
                // no member.
                _priority = value;
            }
        }

        /// <summary>
        /// Gets or sets the folder filter that will be used during scanning to match folders.
        /// </summary>
        /// <value>The folder filter that will be used during scanning to match folders.</value>
        /// <remarks>
        /// The filter specified will be used entirely whether it is a simple filter or regex filter.
        /// </remarks>
        public string FolderFilter
        {
            get
            {
                return _folderFilter;
            }
            set
            {
                _folderFilter = value;
            }
        }

        /// <summary>
        /// Gets or sets the file filter that will be used during scanning to match files.
        /// </summary>
        /// <value>The file filter that will be used during scanning to match files.</value>
        /// <remarks>
        /// The filter specified will be used entirely whether it is a simple filter or regex filter.
        /// </remarks>
        public string FileFilter
        {
            get
            {
                return _fileFilter;
            }
            set
            {
                _fileFilter = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the scan should process sub directories under the specified path.
        /// </summary>
        /// <value>True if the scan should process sub directories under the specified path; otherwise, false.</value>
        public bool IsRecursive
        {
            get
            {
                return _isRecursive;
            }
            set
            {
                _isRecursive = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the thumbnail extraction is enabled for supported formats.
        /// </summary>
        public bool IsExtractThumbnailEnabled
        {
            get
            {
                return _extractThumbnails;
            }
            set
            {
                _extractThumbnails = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the metadata extraction is enabled for supported formats.
        /// </summary>
        public bool IsExtractMetadataEnabled
        {
            get
            {
                return _extractMetadata;
            }
            set
            {
                _extractMetadata = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the catalogization process should exclude hidden files.
        /// </summary>
        public bool IsOmitHiddenFilesEnabled
        {
            get
            {
                return _omitHiddenFiles;
            }
            set
            {
                _omitHiddenFiles = value;
            }
        }

        /// <summary>
        /// Gets a <see cref="FolderFilterBuilder"/> that helps to build a folder filter.
        /// </summary>
        public FolderFilterBuilder MatchFolders
        {
            get
            {
                // Each read builds a new builder bound to this instance. Nothing is cached between
                // reads.
                return new FolderFilterBuilder(this);
            }
        }

        /// <summary>
        /// Gets a <see cref="FileFilterBuilder"/> that helps to build a file filter.
        /// </summary>
        public FileFilterBuilder MatchFiles
        {
            get
            {
                // Each read builds a new builder bound to this instance. Nothing is cached between
                // reads.
                return new FileFilterBuilder(this);
            }
        }

        /// <summary>
        /// Sets whether the scan should process sub directories under the specified path.
        /// </summary>
        /// <param name="recursive">True if the scan should process sub directories under the specified path; otherwise, false.</param>
        /// <returns>A <see cref="ScanSettings"/> for chaining purposes.</returns>
        public ScanSettings Recurse(bool recursive)
        {
            // The chaining methods change this instance and return it, not a copy. Call Clone
            // first to keep the original settings.
            _isRecursive = recursive;
            return this;
        }

        /// <summary>
        /// Sets whether the catalogization process should exclude hidden files.
        /// </summary>
        /// <param name="omit">True to omit the hidden files; false to process hidden files.</param>
        /// <returns>A <see cref="ScanSettings"/> for chaining purposes.</returns>
        public ScanSettings OmitHiddenFiles(bool omit)
        {
            _omitHiddenFiles = omit;
            return this;
        }

        /// <summary>
        /// Sets whether the thumbnail extraction is enabled for supported formats.
        /// </summary>
        /// <param name="enable">True to extract thumbnails for supported formats; false to do not extract.</param>
        /// <returns>A <see cref="ScanSettings"/> for chaining purposes.</returns>
        public ScanSettings EnableExtractThumbnail(bool enable)
        {
            _extractThumbnails = enable;
            return this;
        }

        /// <summary>
        /// Sets whether the metadata extraction is enabled for supported formats.
        /// </summary>
        /// <param name="enable">True to extract metadata for supported formats; false to do not extract.</param>
        /// <returns>A <see cref="ScanSettings"/> for chaining purposes.</returns>
        public ScanSettings EnableExtractMetadata(bool enable)
        {
            _extractMetadata = enable;
            return this;
        }

        /// <summary>
        /// Sets the priority of catalogization task.
        /// </summary>
        /// <param name="priority">The priority of catalogization task.</param>
        /// <returns>A <see cref="ScanSettings"/> for chaining purposes.</returns>
        public ScanSettings SetPriority(TaskPriority priority)
        {
            _priority = priority;
            return this;
        }
    }
}

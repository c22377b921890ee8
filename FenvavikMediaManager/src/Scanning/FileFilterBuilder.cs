using System;
using Fenvavik.MediaManager.FileSystem;

namespace Fenvavik.MediaManager.Scanning
{
    /// <summary>
    /// Sets the file filter of a <see cref="ScanSettings"/>: a regular expression the server
    /// matches, case-insensitively, against each file name.
    /// </summary>
    public sealed class FileFilterBuilder
    {
        private readonly ScanSettings _settings;

        internal FileFilterBuilder(ScanSettings settings)
        {
            _settings = settings;
        }

        /// <summary>Matches every file.</summary>
        public ScanSettings All()
        {
            return ByRegex(".*");
        }

        /// <summary>Matches the image files (<see cref="FileFilters.ImageExtensions"/>).</summary>
        public ScanSettings OfTypeImage()
        {
            return ByRegex("^.*\\.(" + String.Join("|", FileFilters.ImageExtensions) + ")$");
        }

        /// <summary>Matches the file names the regular expression matches.</summary>
        public ScanSettings ByRegex(string pattern)
        {
            _settings.FileFilter = pattern;
            return _settings;
        }
    }
}

namespace Fenvavik.MediaManager.Scanning
{
    /// <summary>
    /// Sets the folder filter of a <see cref="ScanSettings"/>: a regular expression the server
    /// matches, case-insensitively, against each sub folder name.
    /// </summary>
    public sealed class FolderFilterBuilder
    {
        private readonly ScanSettings _settings;

        internal FolderFilterBuilder(ScanSettings settings)
        {
            _settings = settings;
        }

        /// <summary>Matches every folder.</summary>
        public ScanSettings All()
        {
            return ByRegex(".*");
        }

        /// <summary>Matches the folder names the regular expression matches.</summary>
        public ScanSettings ByRegex(string pattern)
        {
            _settings.FolderFilter = pattern;
            return _settings;
        }
    }
}

/*
 * Bundles the scanner, catalog, scan settings, source path and batch data for one scan run into
 * one read-only object. Every field is set once in the constructor, with no null checks.
 */
namespace Fenvavik.MediaManager.Scanning
{
	internal sealed class ScanArgs
	{
		private readonly MediaCatalog _catalog;
		private readonly MediaFileScanner _scanner;
		private readonly ScanSettings _settings;
		private readonly string _sourcePath;
		private readonly BatchData _batchData;

		public ScanArgs(
			MediaFileScanner scanner,
			MediaCatalog catalog,
			ScanSettings settings,
			string sourcePath,
			BatchData batchData)
		{
			_catalog = catalog;
			_scanner = scanner;
			_settings = settings;
			_sourcePath = sourcePath;
			// BatchData is kept by reference, so later edits to its AppData or MediaNum show
			// through this object's BatchData property.
			_batchData = batchData;
		}

		public MediaCatalog Catalog
		{
			get
			{
				return _catalog;
			}
		}

		public MediaFileScanner Scanner
		{
			get
			{
				return _scanner;
			}
		}

		public ScanSettings Settings
		{
			get
			{
				return _settings;
			}
		}

		public string SourcePath
		{
			get
			{
				return _sourcePath;
			}
		}

		public BatchData BatchData
		{
			get
			{
				return _batchData;
			}
		}
	}
}

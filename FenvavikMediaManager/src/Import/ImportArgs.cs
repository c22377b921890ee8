/*
 * Bundles the importer, catalog, settings and item ranges for one import run into one read-only
 * object. The constructor stores its arguments without null checks.
 */
namespace Fenvavik.MediaManager.Import
{
	internal sealed class ImportArgs
	{
		private readonly MediaCatalog _catalog;
		private readonly MediaFileImporter _importer;
		private readonly ImportSettings _settings;
		private readonly MediaItemRange[] _ranges;

		public ImportArgs(
			MediaFileImporter importer,	
			MediaCatalog catalog,
			ImportSettings settings,
			MediaItemRange[] ranges)
		{
			_catalog = catalog;
			_importer = importer;
			_settings = settings;
			_ranges = ranges;
		}

		public MediaCatalog Catalog
		{
			get
			{
				return _catalog;
			}
		}

		public MediaFileImporter Importer
		{
			get
			{
				return _importer;
			}
		}

		public ImportSettings Settings
		{
			get
			{
				return _settings;
			}
		}

		public MediaItemRange[] Ranges
		{
			get
			{
				// Returns the stored array itself, so element changes made by any holder are seen
				// by all.
				return _ranges;
			}
		}
	}
}

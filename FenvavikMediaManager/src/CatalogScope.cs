/*
 * Wraps a catalog that a session opened, so a using block shuts it down at the end. Both
 * OpenCatalog overloads open the catalog through the session and wrap it. Dispose calls
 * ShutdownCatalog when a catalog is held.
 */
using System;
using Fenvavik.MediaManager.Protocol;

namespace Fenvavik.MediaManager
{
	public sealed class CatalogScope : IDisposable
	{
		private readonly MediaCatalog _catalog;
		
		public CatalogScope(MediaCatalog catalog)
		{
			_catalog = catalog;
		}
		
		public MediaCatalog Catalog {
			get {
				return _catalog;
			}
		}

		public static CatalogScope OpenCatalog(MediaManagerSession session, string catalogPath)
		{
			MediaCatalog catalog = session.OpenCatalog(catalogPath);
			return new CatalogScope(catalog);
		}
		
		public static CatalogScope OpenCatalog(MediaManagerSession session, string catalogPath, string logPath)
		{
			MediaCatalog catalog = session.OpenCatalog(catalogPath, false, logPath);
			return new CatalogScope(catalog);
		}

		public void Dispose()
		{
			// A scope built with a null catalog disposes as a no-op. Nothing records an earlier
			// shutdown, so each Dispose call repeats it.
			if (_catalog != null)
				_catalog.ShutdownCatalog();
		}

	}
}

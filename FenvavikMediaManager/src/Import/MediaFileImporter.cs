/*
 * Imports selected catalog items either lazily through an enumerable or on a thread-pool thread
 * that raises Start and Complete. Arguments are validated and the settings cloned before either
 * path starts. The background run executes an import command, then a results procedure built with
 * OnImport as its handler. Complete is raised once per run.
 */
using System;
using Fenvavik.MediaManager.Protocol;

namespace Fenvavik.MediaManager.Import
{
	/// <summary>
	/// Imports media items of a catalog (original copy, screen, thumbnail), either read
	/// through an enumerable or in the background with events.
	/// </summary>
	public class MediaFileImporter
	{
		private volatile bool _isRunning;
		private volatile bool _stopRequested;
		private readonly GetResultsProcedure _getResProc;

		public event EventHandler Start;

		public event FileImportEventHandler Import;

		public event FileImportCompleteEventHandler Complete;

		public MediaFileImporter()
		{
			_getResProc = new GetResultsProcedure(new ProcResultsHandler(OnImport));
		}

		public bool IsRunning
		{
			get { return _isRunning; }
		}

		public bool StopRequested
		{
			get { return _stopRequested; }
		}

		/// <summary>
		/// Requests to stop the running background import, if any.
		/// </summary>
		public void Stop()
		{
			// Stop acts only while a background run is active and only once per run. It returns
			// without waiting for the run to end.
			if (_isRunning && !_stopRequested)
			{
				_getResProc.Stop();
				_stopRequested = true;
			}
		}

		/// <summary>
		/// Starts importing the selected items in the background.
		/// </summary>
		public void AsyncRun(MediaCatalog catalog, ImportSettings settings, MediaItemSelection selection)
		{
			// Arguments are built before the running check, so null arguments raise
			// ArgumentNullException even while another import is running.
			ImportArgs args = CreateArgs(catalog, settings, selection);

			if (_isRunning)
				throw new InvalidOperationException("An import task is already running");

			_isRunning = true;
			_stopRequested = false;
			System.Threading.ThreadPool.QueueUserWorkItem(RunImport, args);
		}

		/// <summary>
		/// Gets an enumerable that imports the selected items as it is read.
		/// </summary>
		public FileImportEnumerable GetEnumerable(MediaCatalog catalog, ImportSettings settings, MediaItemSelection selection)
		{
			return new FileImportEnumerable(CreateArgs(catalog, settings, selection));
		}

		private ImportArgs CreateArgs(MediaCatalog catalog, ImportSettings settings, MediaItemSelection selection)
		{
			if (catalog == null)
				throw new ArgumentNullException("catalog");

			if (settings == null)
				throw new ArgumentNullException("settings");

			if (selection == null)
				throw new ArgumentNullException("selection");

			return new ImportArgs(this, catalog, settings.Clone(), selection.GetRanges());
		}

		private void RunImport(object state)
		{
			ImportArgs args = (ImportArgs)state;

			try
			{
				EventHandler handler = Start;
				if (handler != null)
					handler(this, EventArgs.Empty);

				DateTime inicio = DateTime.Now;

				string procid;
				ImportCommand cmd = new ImportCommand(args.Catalog.Session);
				cmd.Execute(args.Catalog.Catid, args.Settings, args.Ranges, out procid);
				// The count returned by the results procedure becomes the file count reported in
				// Complete.
				int total = _getResProc.GetResults(args.Catalog, procid);

				OnComplete(args.Catalog, string.Empty, total, DateTime.Now - inicio);
			}
			catch (Exception ex)
			{
				// A failure reports the exception message with zero files and zero elapsed time;
				// an empty message means success.
				OnComplete(args.Catalog, ex.Message, 0, TimeSpan.Zero);
			}
			finally
			{
				// This is cleared only after Complete has been raised, so a Complete handler still
				// sees IsRunning as true, and AsyncRun called from that handler throws.
				_isRunning = false;
			}
		}

		protected virtual void OnComplete(MediaCatalog catalog, string message, int fileCount, TimeSpan elapsed)
		{
			FileImportCompleteEventHandler handler = Complete;
			if (handler != null)
				handler(this, new FileImportCompleteEventArgs(catalog, message, fileCount, elapsed));
		}

		protected virtual void OnImport(MediaCatalog catalog, MediaItemList items)
		{
			FileImportEventHandler handler = Import;
			if (handler != null)
				handler(this, new FileImportEventArgs(catalog, items));
		}
	}
}

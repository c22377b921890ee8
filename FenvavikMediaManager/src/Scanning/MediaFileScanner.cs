/*
 * Created on 15-jun-2005
 */
using System;
using System.IO;
using System.Threading;
using Fenvavik.MediaManager.Protocol;

namespace Fenvavik.MediaManager.Scanning
{
        
	/// <summary>
 	/// Class that perform the actual media file scan and generates 
 	/// events with available results.
 	/// </summary>
	public class MediaFileScanner
	{
		/// <summary>
		/// These fields are volatile because they are read from the caller's thread and written by
		/// the worker thread.
		/// </summary>
		private volatile bool _isRunning;
		private volatile bool _stopRequested;
		private readonly GetResultsProcedure _getResProc;
		
		#region Event publics
		public event EventHandler Start;
		
		public event FileScanEventHandler Scan;
		
		public event FileScanCompleteEventHandler Complete;
		#endregion Event publics
		
		#region Constructores
		/// <summary>
		/// Initializes a new instance of the <see cref="MediaFileScanner"/> class.
		/// </summary>
		public MediaFileScanner()
		{
			ProcResultsHandler procHandler = new ProcResultsHandler(OnScan);
			_getResProc = new GetResultsProcedure(procHandler);
		}
		#endregion Constructores
		
		/// <summary>
		/// <para>Indicates whether the scanner is currently running.</para>
		/// </summary>
		public bool IsRunning {
			get {
				return _isRunning;
			}
		}
		
		/// <summary>
		/// <para>Request to breaks the currently running scan operation, if any.</para>
		/// </summary>
		public void Stop()
		{
			// Only the first call while running stops the result poller. Later calls do nothing.
			// The running scan may still finish and raise Complete.
			if(_isRunning && !_stopRequested)
			{
				_getResProc.Stop();
				_stopRequested = true;
			}
		}
		
		/// <summary>
		/// <para>Indicates whether the scanner currently running has been stopped by request.</para>
		/// </summary>
		public bool StopRequested {
			get {
				return _stopRequested;
			}
		}
		
		/// <summary>
		/// Starts scanning the source path in the background.
		/// </summary>
		/// <param name="catalog"></param>
		/// <param name="settings"></param>
		/// <param name="sourcePath"></param>
		public void AsyncRun(MediaCatalog catalog, ScanSettings settings, string sourcePath)
		{
			BatchData batchData = new BatchData();
			AsyncRun(catalog, settings, sourcePath, batchData);
		}
		
		/// <summary>
		/// Starts scanning the source path in the background.
		/// </summary>
		/// <param name="catalog"></param>
		/// <param name="settings"></param>
		/// <param name="sourcePath"></param>
		/// <param name="batchData"></param>
		public void AsyncRun(MediaCatalog catalog, ScanSettings settings, string sourcePath, BatchData batchData)
		{
			if (catalog == null)
				throw new ArgumentNullException("catalog");
			
			if (settings == null)
				throw new ArgumentNullException("settings");
			
			if (sourcePath == null)
				throw new ArgumentNullException("sourcePath");
			
			if (batchData == null)
				throw new ArgumentNullException("batchData");
			
			// The check and the later Reset are not atomic, so two threads calling at the same
			// time could both start.
			if (_isRunning)
				throw new InvalidOperationException("A scan task is already running");
			
			ValidateSettings(settings, sourcePath);
			
			Reset();
			
			// The settings are cloned, so the caller can change them during the scan without
			// affecting it.
			ScanArgs args = new ScanArgs(this, catalog, settings.Clone(), sourcePath, batchData);
			
			// Exceptions from the scan are caught in RunScan and reported through Complete, not
			// thrown to the caller.
			System.Threading.ThreadPool.QueueUserWorkItem(RunScan, args);
		}
		
		public FileScanEnumerable GetEnumerable(MediaCatalog catalog, ScanSettings settings, string sourcePath)
		{
			// An enumerable run is marked as running too, and RunScan never clears that flag here.
			// The enumerator clears it when it is disposed.
			BatchData batchData = new BatchData(string.Empty, 0);
			return GetEnumerable(catalog, settings, sourcePath, batchData);
		}
		
		public FileScanEnumerable GetEnumerable(MediaCatalog catalog, ScanSettings settings, string sourcePath, BatchData batchData)
		{
			if (catalog == null)
				throw new ArgumentNullException("catalog");
			
			if (settings == null)
				throw new ArgumentNullException("settings");
			
			if (sourcePath == null)
				throw new ArgumentNullException("sourcePath");
			
			if (batchData == null)
				throw new ArgumentNullException("batchData");
			
			if (_isRunning)
				throw new InvalidOperationException("A scan task is already running");
			
			ValidateSettings(settings, sourcePath);
			
			Reset();
			
			ScanArgs args = new ScanArgs(this, catalog, settings.Clone(), sourcePath, batchData);
			
			FileScanEnumerable enm = new FileScanEnumerable(args);
			return enm;
		}
		
		private void Reset()
		{
			_isRunning = true;
			_stopRequested = false;
		}

		/// <summary>
		/// Ends an enumerable run, so a new scan can start.
		/// </summary>
		internal void EndEnumerable()
		{
			_isRunning = false;
		}

		private static void ValidateSettings(ScanSettings settings, string sourcePath)
		{
			// Validated before Reset, so bad input throws without leaving the scanner marked as
			// running.
			if (sourcePath == null || sourcePath.Length < 1)
				throw new ArgumentException("Source path is null or empty", "sourcePath");
			
			if (!Directory.Exists(sourcePath))
				throw new ArgumentException(string.Format("The source path does not exists: {0}", sourcePath));
			
			string folderFilter = settings.FolderFilter;
			if (folderFilter == null || folderFilter.Length < 1)
				throw new ArgumentException("Folder filter is null or empty", "FolderFilter");
			
			string fileFilter = settings.FileFilter;
			if (fileFilter == null || fileFilter.Length < 1)
				throw new ArgumentException("File filter is null or empty", "FileFilter");
		}
		
		private void RunScan(object state)
		{
			ScanArgs args = (ScanArgs)state;
			
			try
			{
				OnStart(args.Catalog);
				
				// Elapsed time counts only ScanFiles, not the Start handlers.
				DateTime inicio = System.DateTime.Now;
				
				int totalMediaItems = ScanFiles(args);
				
				// Calcula el tiempo transcurrido
				TimeSpan transcurrido = DateTime.Now - inicio;
				
				OnComplete(args.Catalog, totalMediaItems, transcurrido);
			}
			catch(Exception ex)
			{
				// Any failure, including one inside a Start or Complete handler, goes to Complete
				// with the message and a count of 0.
				OnError(args.Catalog, ex.Message);
			}
			finally
			{
			 	// Cleared even on failure, so a new scan can start. This happens after Complete
			 	// has been raised.
			 	_isRunning = false;
			}
		}

		private int ScanFiles(ScanArgs args)
		{
			MediaCatalog catalog = args.Catalog;
			MediaManagerSession session = catalog.Session;
			
			string catid = catalog.Catid;
			
			ScanCommand proc = new ScanCommand(session);
			
			string requestId;
			// The server starts the batch and returns a request id. Results are then polled with
			// that id, and each batch raises Scan through OnScan.
			proc.Execute(catid, args.SourcePath, args.Settings, args.BatchData, out requestId);
			
			// Repeatedly asks results tho the server while batch proccess is running
			int totalMediaItems = _getResProc.GetResults(catalog, requestId);
			
			return totalMediaItems;
		}
		
		protected virtual void OnStart(MediaCatalog catalog)
		{
			EventHandler handler = Start;
			
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		protected virtual void OnComplete(MediaCatalog catalog, int fileCount, TimeSpan elapsed)
		{
			FileScanCompleteEventHandler handler = Complete;
			
			if (handler != null)
			{
				FileScanCompleteEventArgs resultArgs = new FileScanCompleteEventArgs(catalog, string.Empty, fileCount, elapsed);
				
				handler(this, resultArgs);
			}
		}
		
		protected virtual void OnError(MediaCatalog catalog, string message)
		{
			FileScanCompleteEventHandler handler = Complete;
			
			if (handler != null)
			{
				FileScanCompleteEventArgs resultArgs = new FileScanCompleteEventArgs(catalog, message, 0, TimeSpan.Zero);
				
				handler(this, resultArgs);
			}
		}
		
		protected virtual void OnScan(MediaCatalog catalog, MediaItemList items)
		{
			FileScanEventHandler handler = Scan;
			
			if(handler != null)
			{
				FileScanEventArgs resultArgs = new FileScanEventArgs(catalog, items);
				
				handler(this, resultArgs);
			}
		}
	}
}

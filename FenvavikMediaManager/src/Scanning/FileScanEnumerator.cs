using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Fenvavik.MediaManager.Protocol;

namespace Fenvavik.MediaManager.Scanning
{
	/// <summary>
	/// Provides an enumeration of the files returned from the server
	/// for a particular scan request.
	/// </summary>
	public sealed class FileScanEnumerator : IEnumerator, IDisposable
	{
		readonly GetResultsEnumerator   _getResEnum;
		readonly ScanArgs               _args;
		
		internal FileScanEnumerator(ScanArgs args)
		{
			if (args == null) {
				throw new ArgumentNullException("args");
			}
			// The scan is not started here. The results enumerator calls StartProcedure on its
			// first fetch, and by then _args is set.
			StartProcHandler startProcDel = this.StartProcedure;
			_getResEnum = new GetResultsEnumerator(args.Catalog, startProcDel);
			_args = args;
		}

		#region IDisposable Members

		/// <summary>
		/// Releases resources of the enumerator.
		/// </summary>
		public void Dispose()
		{
			// The results enumerator drops its items and calls End; later MoveNext or Current
			// calls throw ObjectDisposedException. The scanner is no longer marked running.
			_getResEnum.Dispose();
			_args.Scanner.EndEnumerable();
		}

		#endregion

		internal IList RawList
		{
			get { return _getResEnum.RawList; }
		}

		#region IEnumerator Members

		/// <summary>
		/// Gets the current <see cref="FileScanItem"/> from the enumeration.
		/// </summary>
		public object Current
		{
			get { return _getResEnum.Current; }
		}

		/// <summary>
		/// Advances the enumerator to the next element of the collection.
		/// </summary>
		/// <returns>True if an element is available.</returns>
		public bool MoveNext()
		{
			return _getResEnum.MoveNext();
		}

		/// <summary>
		/// Not supported.
		/// </summary>
		public void Reset()
		{
			// Results are pulled from the server once and cannot be replayed.
			throw new NotSupportedException();
		}

		#endregion

		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
		void StartProcedure(MediaCatalog catalog, out string procid)
		{
			ScanCommand command = new ScanCommand(catalog.Session);
			command.Execute(catalog.Catid, _args.SourcePath, 
				_args.Settings, _args.BatchData, out procid);
		}
	}
}

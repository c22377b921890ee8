/*
 * Created on 16-jun-2005
 */

using System;
using System.Collections;

namespace Fenvavik.MediaManager.Scanning
{
	/// <summary>
	/// FileScanEnumerable implements the <see cref="IEnumerable"/> interface for the <see cref="MediaFileScanner"/> class.
	/// </summary>
	public sealed class FileScanEnumerable : IEnumerable
	{
		ScanArgs _args;
		
		internal FileScanEnumerable(ScanArgs args)
		{
			if (args == null)
				throw new ArgumentNullException("args");
			
			_args = args;
		}
		
		public IEnumerator GetEnumerator()
		{
			return new FileScanEnumerator(_args);
		}
		
		/// <summary>
		/// Runs the whole scan at once, then copies the collected items. The enumerator is disposed
		/// even if the scan throws.
		/// </summary>
		public MediaItem[] ToArray()
		{
			using (FileScanEnumerator enumt = new FileScanEnumerator(_args))
			{
				while (enumt.MoveNext()) {}
				
				// RawList is the internal IList. The contract says it is holding MediaItem instances, so we can cast it safely.
				IList list = enumt.RawList;
				
				MediaItem[] array = new MediaItem[list.Count];
				list.CopyTo(array, 0);
				
				return array;
			}
		}
		
		/// <summary>
		/// Like ToArray, but wraps the collected list in a MediaItemList.
		/// </summary>
		public MediaItemList ToList()
		{
			using (FileScanEnumerator enumt = new FileScanEnumerator(_args))
			{
				while (enumt.MoveNext()) {}
				
				// RawList is the internal IList. The contract says it is holding MediaItem instances, so we can cast it safely.
				IList list = enumt.RawList;
				
				MediaItemList mitems = new MediaItemList(list);
				
				return mitems;
			}
		}
	}
}

/*
 * Walks a directory tree depth-first as a resumable state machine, yielding a FileSummary per file
 * and a FolderSummary per folder that pass the optional filters. _frame holds one folder's listing
 * position and _stack holds its ancestors, pushed on descent and popped when a folder is done. In
 * each folder files come before subfolders, and an accepted subfolder is yielded just before its
 * contents.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Collections;

namespace Fenvavik.MediaManager.FileSystem
{
	/// <summary>
	/// Enumerates over files and/or folder.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1035:ICollectionImplementationsHaveStronglyTypedMembers")]
	internal class FileOrFolderEnumerator : IEnumerator, IDisposable
	{
		readonly string             _path;
		readonly int                _maxDepth;
		readonly FolderPredicate    _folderFilter;
		readonly FilePredicate      _fileFilter;
		readonly Stack              _stack;

		IFileOrFolder               _current;
		int                         _state;
		FileEnumeratorFrame         _frame;

		internal FileOrFolderEnumerator(string path, int maxDepth, FolderPredicate folderFilter, FilePredicate fileFilter)
		{
			_path = path;
			_maxDepth = maxDepth;
			_folderFilter = folderFilter;
			_fileFilter = fileFilter;
			// The capacity is only the initial size, capped at 48; the stack still grows for
			// deeper trees.
			_stack = new Stack(Math.Min(48, maxDepth));
			_state = 0;
		}

		#region IDisposable Members

		public void Dispose()
		{
			DisposeFrames();
		}

		#endregion

		#region IEnumerator Members

		public object Current
		{
			get { return _current; }
		}

		#endregion

		void DisposeFrames()
		{
			_frame = null;
			_stack.Clear();
		}

		void PushFrame(string path, int depth)
		{
			if (_frame != null) {
				_stack.Push(_frame);
			}
			_frame = new FileEnumeratorFrame(path, depth);
		}

		void PopFrame()
		{
			_frame = null;
			if (_stack.Count > 0) {
				_frame = (FileEnumeratorFrame) _stack.Pop();
			}
		}

		bool IsInvalid 
		{ 
			get { return _frame == null; }
		}

		#region IEnumerator Members

		public void Reset()
		{
			DisposeFrames();
			_state = 0;
		}

		public bool MoveNext()
		{
			// Current is null after any call that returns false.
			_current = null;
			for (;;) {
				switch (_state) {
				case 0:
					Reset();

					if (!Directory.Exists(_path)) {
						// root directory doesn't exist, nothing to do.
						return false;
					}

					PushFrame(_path, 0);
					_frame.FetchNextFile();
					_state = 1;
					continue;

				case 1:
					if (IsInvalid) {
						return false;
					}
					// State is set to 2 before yielding so the next call fetches the next file
					// instead of returning this one again; an empty path or a filtered-out file
					// falls through to the same step.
					_state = 2;
					string filepath = _frame.CurrentFile;
					if (filepath.Length > 0) {
						FileSummary fileSummary = new FileSummary(new FileInfo(filepath));
						if (_fileFilter != null) {
							if (!_fileFilter(fileSummary)) {
								continue;
							}
						}
						_current = fileSummary;
						return true;
					}
					continue;

				case 2:
					if (IsInvalid) {
						return false;
					}
					if (_frame.FetchNextFile()) {
						_state = 1;
					}
					else {
						_state = 3;
					}
					continue;

				case 3:
					if (IsInvalid) {
						return false;
					}
					_frame.FetchNextFolder();
					_state = 4;
					continue;

				case 4:
					if (IsInvalid) {
						return false;
					}
					// Rejected or empty folders go to state 6, so their contents are never
					// entered.
					_state = 6;
					string dirpath = _frame.CurrentFolder;
					if (dirpath.Length > 0) {
						FolderSummary folderSummary = new FolderSummary(new DirectoryInfo(dirpath));
						if (_folderFilter != null) {
							if (!_folderFilter(folderSummary)) {
								continue;
							}
						}
						_current = folderSummary;
						_state = 5;
						return true;
					}
					continue;

				case 5:
					if (IsInvalid) {
						return false;
					}
					// Depth counts from 0 at the root: with _maxDepth 1 the root's subfolders
					// (depth 1) are entered, but their own subfolders are yielded without being
					// entered.
					if (_frame.Depth < _maxDepth) {
						string subpath = _frame.CurrentFolder;
						PushFrame(subpath, _frame.Depth + 1);
						_frame.FetchNextFile();
						_state = 1;
					}
					else {
						_state = 6;
					}
					continue;

				case 6:
					if (IsInvalid) {
						return false;
					}
					if (_frame.FetchNextFolder()) {
						_state = 4;
					}
					else if (_stack.Count > 0) {
						// The parent frame is restored and its folder listing continues where it
						// left off.
						PopFrame();
						_state = 6;
					}
					else {
						_state = 10;
					}
					continue;

				case 10:
					DisposeFrames();
					return false;

				default:
					throw new InvalidOperationException("Invalid state in Enumerator");

				} // end switch
			} // end for
		}

		#endregion
	}
}

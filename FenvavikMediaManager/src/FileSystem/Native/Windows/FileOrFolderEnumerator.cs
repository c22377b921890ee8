/*
 * Walks a directory tree with the Win32 find-file calls and returns file and folder summaries one
 * at a time from a resumable state machine in MoveNext. Each directory being searched is a
 * FileEnumeratorFrame holding its path, pattern, depth and find handle. The directory in progress
 * is _frame, and its ancestors wait on _stack with their handles still open. Each directory is
 * read twice: first for files, then, after its search is reopened, for subfolders. Each accepted
 * subfolder is returned before its own contents are searched, so the order is depth-first. Dispose
 * or Reset releases every open handle.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Fenvavik.MediaManager.FileSystem.Native.Windows
{
    internal class FileOrFolderEnumerator : IEnumerator, IDisposable
    {
        private readonly string _path;
        private readonly int _maxDepth;
        private readonly FolderPredicate _folderFilter;
        private readonly FilePredicate _fileFilter;
        /// <summary>
        /// Holds the ancestor frames, pushed when descending into a subfolder and popped once that
        /// subfolder is exhausted; their handles stay open so each parent's folder pass resumes
        /// where it left off.
        /// </summary>
        private readonly Stack _stack;
        private FileOrFolder _current;
        /// <summary>
        /// One buffer is reused by every FindFirstFile and FindNextFile call, so each yielded
        /// summary is built from a Copy that later calls cannot alter.
        /// </summary>
        private readonly NativeLayer.WIN32_FIND_DATA _findData = new NativeLayer.WIN32_FIND_DATA();
        /// <summary>
        /// Where MoveNext resumes: 0 starts, 1 and 2 run the files pass, 3 reopens the search, 4 to
        /// 6 run the folders pass and descent, and 10 finishes.
        /// </summary>
        private int _state;
        private FileEnumeratorFrame _frame;

        internal FileOrFolderEnumerator(string path, int maxDepth, FolderPredicate folderFilter, FilePredicate fileFilter)
        {
            _path = path;
            _maxDepth = maxDepth;
            _folderFilter = folderFilter;
            _fileFilter = fileFilter;
            // The initial capacity is capped at 48, and a negative maxDepth makes the Stack
            // constructor throw ArgumentOutOfRangeException.
            _stack = new Stack(Math.Min(48, maxDepth));
            _state = 0;
        }

        public void Dispose()
        {
            DisposeFrames();
        }

        public object Current
        {
            get
            {
                return this._current;
            }
        }

        /// <summary>
        /// Releases the current frame and every stacked frame, leaving no find handle open.
        /// </summary>
        private void DisposeFrames()
        {
            if (_frame != null)
            {
                _frame.Dispose();
                _frame = null;
            }
            while (_stack.Count > 0)
            {
                FileEnumeratorFrame other = (FileEnumeratorFrame)_stack.Pop();
                other.Dispose();
            }
        }

        /// <summary>
        /// The current frame becomes the parent and is stored on the stack without being disposed,
        /// so its search position survives the descent.
        /// </summary>
        private void PushFrame(string path, string pattern, int depth, SafeFindHandle findHandle)
        {
            if (_frame != null)
            {
                _stack.Push(_frame);
            }
            _frame = new FileEnumeratorFrame(path, pattern, depth, findHandle);
        }

        /// <summary>
        /// Disposes the finished child frame and restores its parent, or leaves _frame null when
        /// the stack is empty.
        /// </summary>
        private void PopFrame()
        {
            if (_frame != null)
            {
                _frame.Dispose();
                _frame = null;
            }

            if (_stack.Count > 0)
            {
                _frame = (FileEnumeratorFrame)_stack.Pop();
            }
        }

        /// <summary>
        /// True when there is no frame or its handle is invalid; states 1 to 6 each end the
        /// enumeration with false in that case.
        /// </summary>
        private bool IsInvalid
        {
            get
            {
                if (_frame == null)
                {
                    return true;
                }
                return _frame.IsInvalid;
            }
        }

        public void Reset()
        {
            DisposeFrames();
            _state = 0;
        }

        public bool MoveNext()
        {
            // Because Current is cleared first, it is null after any call that returns false.
            _current = null;
            while (true)
            {
                switch (_state)
                {
                    case 0:
                        {
                            // Restarting at state 0 releases any frames left from an earlier walk.
                            Reset();

                            string pattern = System.IO.Path.Combine(_path, "*");
                            IntPtr findHandle = NativeLayer.FindFirstFile(pattern, _findData);

                            SafeFindHandle safeFindHandle = new SafeFindHandle(findHandle);
                            if (safeFindHandle.IsInvalid)
                            {
                                return false;
                            }
                            else
                            {
                                PushFrame(_path, pattern, 0, safeFindHandle);
                                _state = 1;
                                continue;
                            }
                        }
                    case 1:

                        if (IsInvalid)
                        {
                            return false;
                        }
                        // The state is set before the checks, so a directory entry, a file
                        // rejected by the filter and the call after a returned file all move on to
                        // FindNextFile.
                        _state = 2;
                        if (((int)_findData.dwFileAttributes & ((int)System.IO.FileAttributes.Directory)) != 0)
                        {
                            continue;
                        }
                        FileSummary fileSummary = new FileSummary(_frame.Path, _findData.Copy());
                        if (_fileFilter != null)
                        {
                            if (!_fileFilter(fileSummary))
                            {
                                continue;
                            }
                        }
                        this._current = fileSummary;
                        return true;
                    case 2:

                        if (IsInvalid)
                        {
                            return false;
                        }
                        if (NativeLayer.FindNextFile(_frame.Handle, _findData))
                        {
                            _state = 1;
                            continue;
                        }
                        else
                        {
                            _state = 3;
                            continue;
                        }
                    case 3:

                        if (IsInvalid)
                        {
                            return false;
                        }
                        // Reopens the same directory's search from its first entry for the folders
                        // pass; the FindHandle setter disposes the exhausted handle first.
                        IntPtr findNext = NativeLayer.FindFirstFile(_frame.Pattern, _findData);
                        SafeFindHandle safeNext = new SafeFindHandle(findNext);
                        _frame.FindHandle = safeNext;
                        if (safeNext.IsInvalid)
                        {
                            return false;
                        }
                        _state = 4;
                        continue;
                    case 4:

                        if (IsInvalid)
                        {
                            return false;
                        }
                        // State 6 is preset so that files and the "." and ".." entries are skipped
                        // by advancing to the next entry.
                        _state = 6;
                        if (((int)_findData.dwFileAttributes & ((int)System.IO.FileAttributes.Directory)) == 0)
                        {
                            continue;
                        }
                        if (_findData.cFileName == ".")
                        {
                            continue;
                        }
                        if (_findData.cFileName == "..")
                        {
                            continue;
                        }

                        // A folder rejected by _folderFilter is neither returned nor descended
                        // into.
                        FolderSummary folderSummary = new FolderSummary(_frame.Path, _findData.Copy());
                        if (_folderFilter != null)
                        {
                            if (!_folderFilter(folderSummary))
                            {
                                continue;
                            }
                        }
                        this._current = folderSummary;
                        // State 5 defers the descent to the next MoveNext call, which relies on
                        // _findData still holding this folder's entry.
                        _state = 5;
                        return true;
                    case 5:

                        try
                        {
                            if (IsInvalid)
                            {
                                return false;
                            }
                            // Descent happens only while the frame's depth is below _maxDepth.
                            // With maxDepth 1, the root at depth 0 descends into a child frame at
                            // depth 1. That child's subfolders are still returned, but 1 < 1
                            // fails, so they are not searched.
                            if (_frame.Depth < _maxDepth)
                            {
                                string nextpath = System.IO.Path.Combine(_frame.Path, _findData.cFileName);
                                string nextpattern = System.IO.Path.Combine(nextpath, "*");
                                // This call overwrites _findData with the subfolder's first entry,
                                // which state 1 then reads.
                                IntPtr nextfind = NativeLayer.FindFirstFile(nextpattern, _findData);
                                SafeFindHandle safenextfind = new SafeFindHandle(nextfind);
                                if (!safenextfind.IsInvalid)
                                {
                                    PushFrame(nextpath, nextpattern, _frame.Depth + 1, safenextfind);
                                    _state = 1;
                                }
                                else
                                {
                                    _state = 6;
                                }
                            }
                            else
                            {
                                _state = 6;
                            }
                            continue;
                        }
                        catch
                        {
                            // Any exception while opening the subfolder skips it and resumes the
                            // parent's folder pass.
                            _state = 6;
                            continue;
                        }
                    case 6:

                        if (IsInvalid)
                        {
                            return false;
                        }
                        // When a directory's folders pass runs out, its frame is popped and the
                        // parent's search continues after the folder just descended; only an
                        // exhausted root ends the walk.
                        if (NativeLayer.FindNextFile(_frame.Handle, _findData))
                        {
                            _state = 4;
                        }
                        else if (_stack.Count > 0)
                        {
                            PopFrame();
                            _state = 6;
                        }
                        else
                        {
                            _state = 10;
                        }
                        continue;
                    case 10:
                        // Releases the root handle once the whole tree has been walked.
                        DisposeFrames();
                        return false;

                    default:
                        // Only states 0 to 6 and 10 are ever assigned.
                        throw new InvalidOperationException("Invalid state in Enumerator");

                }
            }
        }
    }
}

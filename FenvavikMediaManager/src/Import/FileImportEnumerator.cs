/*
 * Enumerates the results of an import run by delegating every step to a GetResultsEnumerator built
 * for the catalog in the arguments. It passes that enumerator a callback that starts the import
 * command with the arguments' settings and ranges. Reset is not supported, and Dispose forwards to
 * the inner enumerator.
 */
using System;
using System.Collections;
using Fenvavik.MediaManager.Protocol;

namespace Fenvavik.MediaManager.Import
{
    /// <threadsafety static="true" instance="false" />
    public sealed class FileImportEnumerator : IEnumerator, IDisposable
    {
        readonly GetResultsEnumerator _getResEnum;
        readonly ImportArgs _args;

        internal FileImportEnumerator(ImportArgs args)
        {
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            // StartProcedure is not called here. It is handed over as a delegate, and the inner
            // enumerator decides when to run it.
            StartProcHandler addProcProc = StartProcedure;
            _getResEnum = new GetResultsEnumerator(args.Catalog, addProcProc);
            _args = args;
        }

        public void Dispose()
        {
            _getResEnum.Dispose();
        }

        internal IList RawList
        {
            get { return _getResEnum.RawList; }
        }

        #region IEnumerator members
        public object Current
        {
            get
            {
                return _getResEnum.Current;
            }
        }

        public bool MoveNext()
        {
            return _getResEnum.MoveNext();
        }

        public void Reset()
        {
            throw new NotSupportedException();
        }
        #endregion

        /// <summary>
        /// Returns the procedure id from ImportCommand through the out parameter. _args must
        /// already be set when this runs.
        /// </summary>
        private void StartProcedure(MediaCatalog catalog, out string procid)
        {
            ImportCommand cmd = new ImportCommand(catalog.Session);
            cmd.Execute(catalog.Catid, _args.Settings, _args.Ranges, out procid);
        }
    }
}

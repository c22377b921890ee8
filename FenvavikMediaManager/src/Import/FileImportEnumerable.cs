using System.Collections;

using Fenvavik.MediaManager.Protocol;

namespace Fenvavik.MediaManager.Import
{
    /// <summary>Extends the functionality of <see cref="FileImportEnumerator"/> to
    /// support fast and easy import operations.</summary>
    /// <remarks>This type adds convenient methods to probide materialization of
    /// collections from during media items import operations.</remarks>
    public sealed class FileImportEnumerable : IEnumerable
    {
        private ImportArgs _args;


        internal FileImportEnumerable(ImportArgs args) {
            // The args are stored and replayed for each enumerator, so every enumeration starts a
            // fresh import pass.
            if (args == null) {
                throw new System.ArgumentNullException("args"); }

            _args = args;
        }


        /// <summary>Returns an enumerator that can be used to iterate the imported
        /// items.</summary>
        public IEnumerator GetEnumerator() {
            // Each call creates a new enumerator over the same args.
            return new FileImportEnumerator(_args);
        }


        /// <summary>Creates a new array and fill it with all media items which are
        /// part of an import operation.</summary>
        /// <remarks>This method create a <see cref="FileImportEnumerator"/> instance
        /// which is internally read until the stream has been completely readed.
        /// </remarks>
        public MediaItem[] ToArray() {
            // The enumerator is drained completely before its RawList is read, and disposed after
            // copying.
            using (FileImportEnumerator enr = new FileImportEnumerator(_args)) {
                while (enr.MoveNext()) ;

                IList ar = enr.RawList;
                MediaItem[] items = new MediaItem[ar.Count];
                ar.CopyTo(items, 0);

                return items;
            }
        }

        /// <summary>Creates a new list and fill it with all media items which are
        /// part of an import operation.</summary>
        /// <remarks>This method create a <see cref="FileImportEnumerator"/> instance
        /// which is internally read until the stream has been completely readed.
        /// </remarks>
        public MediaItemList ToList() {
            using (FileImportEnumerator enr = new FileImportEnumerator(_args)) {
                while (enr.MoveNext()) ;

                // The list is built inside the using block, before disposal.
                return new MediaItemList(enr.RawList);
            }
        }
    }
}

using System;
using System.IO;

namespace Fenvavik.MediaManager
{
    /// <summary>Provides basic services to determine the folders where certain media versions
    /// are or should be stored.</summary>
    public class CatalogPathResolver
    {
        private readonly MediaCatalog _catalog;

        /// <summary>Creates a new instance of CatalogPathResolver, using the specified
        /// catalog as context.</summary>
        /// <param name="catalog">The source of catalog configuration options (i.e., the
        /// Catalog path).</param>
        public CatalogPathResolver(MediaCatalog catalog) {
            // The catalog is held by reference; CatalogPath is read on every call, so later path
            // changes apply.
            if (catalog == null)
                { throw new ArgumentNullException("catalog"); }
            _catalog = catalog;
        }


        /// <summary>Determines the path of the directory where the thumbnail
        /// images are located or should be located if they are of a media in this
        /// catalog.</summary>
        /// <remarks>This method does not ensure that the returned directory exists,
        /// it is just a combination of paths and names, without any file system check.</remarks>
        /// <returns>The path of a directory, i.e. a file path without the final file name</returns>
        public string GetThumbnailFolder() {
            // Subfolder names "stamp", "original" and "screen" fix the on-disk catalog layout.
            return Path.Combine(_catalog.CatalogPath, "stamp");
        }

        /// <summary>Determines the path of the file that holds the specified item's
        /// thumbnail.</summary>
        /// <param name="item">A media item. Cannot be null.</param>
        /// <returns>A file path for the thumbnail of the specified item.</returns>
        /// <exception cref="ArgumentNullException"><i>item</i> is null reference.</exception>
        /// <exception cref="ArgumentException"><i>item</i> has no thumbnail assigned.</exception>
        public string GetThumbnailFilePath(MediaItem item) {
            if (item == null)
                { throw new ArgumentNullException("item"); }
            // Requires an existing thumbnail; GetOrCreateThumbnailFilePath covers the missing
            // case.
            if (!item.HasThumbnail)
                { throw new ArgumentException(
                        "The specified item has not thumbnail"); }

            string folder = GetThumbnailFolder();
            return Path.Combine(folder, item.ThumbFileName);
        }

        /// <summary>Determines the path of a file that may be used to hold the
        /// specified
        /// item's thumbnail, if it's not available.</summary>
        /// <returns>A file path for the thumbnail of the specified item.</returns>
        /// <exception cref="ArgumentNullException">item is null.</exception>
        public string GetOrCreateThumbnailFilePath(MediaItem item) {
            if (item == null)
                { throw new ArgumentNullException("item"); }

            if (item.HasThumbnail) {
                return GetThumbnailFilePath(item);
            }

            string folder = GetThumbnailFolder();
            // New thumbnail files are named ThumbName plus a fixed ".jpg".
            return Path.Combine(folder, item.ThumbName + ".jpg");
        }

        /// <summary>Determines the path of the directory where the original image
        /// files are located or should be located if they are of a media in this
        /// catalog.</summary>
        /// <remarks>This method does not ensure that the returned directory exists,
        /// it is just a combination of paths and names, without any file system check.</remarks>
        /// <returns>The path of a directory, i.e. a file path without the final file name.</returns>
        public string GetOriginalFolder() {
            return Path.Combine(_catalog.CatalogPath, "original");
        }

        /// <summary>Determines the path of the file that holds the specified item's
        /// original.</summary>
        /// <param name="item">A media item. Cannot be null.</param>
        /// <returns>A file path for the original of the specified item.</returns>
        /// <exception cref="ArgumentNullException"><i>item</i> is null reference.</exception>
        /// <exception cref="ArgumentException"><i>item</i> has no original file
        /// stored.</exception>
        public string GetOriginalFilePath(MediaItem item) {
            if (item == null)
                { throw new ArgumentNullException("item"); }
            if (!item.HasOriginal)
                { throw new ArgumentException(
                        "The specified item has not been imported"); }

            string folder = GetOriginalFolder();
            return Path.Combine(folder, item.OriginalFileName);
        }

        /// <summary>Determines the path of a file that may be used to hold the
        /// specified
        /// item's original content, if it's not available.</summary>
        /// <returns>A file path for the original of the specified item.</returns>
        /// <exception cref="ArgumentNullException">item is null.</exception>
        public string GetOrCreateOriginalFilePath(MediaItem item) {
            if (item == null)
                { throw new ArgumentNullException("item"); }

            if (item.HasOriginal) {
                return GetOriginalFilePath(item);
            }

            string folder = GetOriginalFolder();
            // A new original is named ThumbName plus the source extension, unlike existing
            // originals, which use OriginalFileName.
            return Path.Combine(folder, item.ThumbName + item.SourceExt);
        }


        /// <summary>Determines the path of the directory where the screen images
        /// are located or should be located if they are of a media in this
        /// catalog.</summary>
        /// <remarks>This method does not ensure that the returned directory exists,
        /// it is just a combination of paths and names, without any file system check.</remarks>
        /// <returns>The path of a directory, i.e. a file path without the final file name.</returns>
        public string GetScreenFolder() {
            return Path.Combine(_catalog.CatalogPath, "screen");
        }

        /// <summary>Determines the path of the file that holds the specified item's
        /// screen image.</summary>
        /// <param name="item">A media item. Cannot be null.</param>
        /// <returns>A file path for the screen image of the specified item.</returns>
        /// <exception cref="ArgumentNullException"><i>item</i> is null reference.</exception>
        /// <exception cref="ArgumentException"><i>item</i> has no screen image
        /// created.</exception>
        public string GetScreenFilePath(MediaItem item) {
            if (item == null)
                { throw new ArgumentNullException("item"); }
            if (!item.HasScreen)
                { throw new ArgumentException(
                        "The screen image has not been created"); }

            string folder = GetScreenFolder();
            return Path.Combine(folder, item.ScreenFileName);
        }

        /// <summary>Determines the path of a file that may be used to hold the
        /// specified
        /// item's screen image, if it's not available.</summary>
        /// <returns>A file path for the screen image of the specified item.</returns>
        /// <exception cref="ArgumentNullException">item is null.</exception>
        public string GetOrCreateScreenFilePath(MediaItem item) {
            if (item == null)
                { throw new ArgumentNullException("item"); }

            if (item.HasScreen) {
                return GetScreenFilePath(item);
            }

            string folder = GetScreenFolder();
            // A new screen image is named ThumbName plus ".jpg".
            return Path.Combine(folder, item.ThumbName + ".jpg");
        }
    }
}

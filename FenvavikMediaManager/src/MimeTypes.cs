using System;

namespace Fenvavik.MediaManager
{
    /// <summary>Common MIME types to refer media formats.</summary>
    public sealed class MimeTypes
    {
        /// <summary>
        /// Private constructor; the type only exposes static members and is never instantiated.
        /// </summary>
        private MimeTypes() {}


        /// <summary>The MIME type corresponding to JPEG image format.</summary>
        public static readonly string ImageJpeg = "image/jpeg";

        /// <summary>The MIME type corresponding to PNG  image format.</summary>
        public static readonly string ImagePng  = "image/png";

        /// <summary>The MIME type corresponding to TIFF  image format.</summary>
        public static readonly string ImageTiff = "image/tiff";

        /// <summary>The MIME type corresponding to GIF  image format.</summary>
        public static readonly string ImageGif  = "image/gif";

        /// <summary>The MIME type corresponding to BMP  image format.</summary>
        public static readonly string ImageBmp  = "image/bmp";

        /// <summary>List of known media (image) types.</summary>
        public static readonly string[] KnownImageTypes =
            new string[]{ImageJpeg, ImagePng, ImageTiff, ImageGif, ImageBmp};

        /// <summary>
        /// Parallel to KnownImageTypes: index i of one matches index i of the other, so both arrays
        /// must keep the same order and length.
        /// </summary>
        private static readonly string[] KnownImageTypesExt =
            new string[]{".jpg", ".png", ".tif", ".gif", ".bmp"};


        /// <summary>Determines if the specified MIME type is known in this
        /// application.</summary>
        /// <param name="mimeType">A MIME type.</param>
        /// <returns>True if the type is a known media (image) type; otherwise,
        /// false.</returns>
        public static bool IsKnownImageType(string mimeType) {
            if (mimeType == null) { return false; }

            for (int i = 0; i < KnownImageTypes.Length; i++) {
                // Ordinal comparison is case sensitive, so "IMAGE/JPEG" is not recognised.
                if (String.CompareOrdinal(mimeType, KnownImageTypes[i]) == 0)
                    { return true; }
            }

            return false;
        }
        /// <summary>Gets the file extension corresponding to the specified MIME
        /// type.</summary>
        /// <param name="mimeType">A known MIME type.</param>
        /// <returns>The corresponding file extension (ex: .gif).</returns>
        public static string FileExtensionFromType(string mimeType) {
            // A null mimeType matches nothing here and ends in the ArgumentException below rather
            // than a NullReferenceException.
            for (int i = 0; i < KnownImageTypes.Length; i++) {
                if (String.CompareOrdinal(mimeType, KnownImageTypes[i]) == 0)
                    { return KnownImageTypesExt[i]; }
            }
            throw new ArgumentException("Unknown image format " + mimeType);
        }
        /// <summary>Gets the MIME type corresponding to the specified file
        /// extension.</summary>
        /// <param name="ext">A file extension (ex: .gif).</param>
        /// <returns>The corresponding MIME type, or an empty string if the
        /// extension does not correspond to a known media type.</returns>
        public static string TypeFromFileExtension(string ext) {
            // Lower-casing lets ".JPG" match ".jpg"; a null ext throws a NullReferenceException
            // here. ToLower uses the current culture.
            ext = ext.ToLower();

            for (int i = 0; i < KnownImageTypesExt.Length; i++) {
                if (String.CompareOrdinal(ext, KnownImageTypesExt[i]) == 0)
                    { return KnownImageTypes[i]; }
            }
            // Callers must test for the empty string; no exception is raised for unknown
            // extensions.
            return String.Empty;
        }
    }
}

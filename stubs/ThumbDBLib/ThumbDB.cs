// Stand-in for the Thumbs.db reader library (the Windows thumbnail cache beside a folder's pictures).
// It reads no cache: every file is reported as having no cached thumbnail, so our callers fall back to
// making the thumbnail from the picture itself.
using System.Drawing;
using System.IO;

namespace fenvavik.ThumbDBLib
{
	public class ThumbDB : global::ThumbDBLib.ThumbsFile
	{
		public ThumbDB(string thumbsDbFile) : base(thumbsDbFile)
		{
		}

		/// <summary>The cached thumbnail of the named file, or null when the cache has none.</summary>
		public Image GetThumbnailImage(string fileName)
		{
			return null;
		}
	}
}

namespace ThumbDBLib
{
	/// <summary>The Thumbs.db file a reader was opened on.</summary>
	public class ThumbsFile
	{
		public ThumbsFile(string path)
		{
			if (!File.Exists(path))
				throw new FileNotFoundException("No Thumbs.db", path);
			Path = path;
		}

		public string Path { get; private set; }
	}
}

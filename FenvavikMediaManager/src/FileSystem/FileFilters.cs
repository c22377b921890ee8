/*
 * Created on 19-oct-2005
 */

namespace Fenvavik.MediaManager.FileSystem
{
	/// <summary>
	/// FileFilters is a factory class that provides many of the most 
	/// common <see cref="FilePredicate"/>s.
	/// </summary>
	public sealed class FileFilters
	{
		private FileFilters()
		{
		
		}
		
		
		/// <summary>
		/// Extensions without the dot and in lower case, as passed to ByExtension. This array is
		/// public and mutable, and OfTypeImage reads it on each call.
		/// </summary>
		public static readonly string[] ImageExtensions = {"bmp", "gif", "jpg", "jpeg", "png", "tif", "tiff"};
		
		/// <summary>
		/// Shared instance; providers compare against it by reference to skip filtering.
		/// </summary>
		public static readonly FilePredicate AllFiles = new FilePredicate(MatchAll);
				
		
		static private bool MatchAll (IFileSummary summary)
		{
			return true;
		}
		
		/// <summary>
		/// Each call builds a new delegate, so the result never equals AllFiles by reference.
		/// </summary>
		public static FilePredicate ByExtension (System.Collections.ICollection extensions)
		{
			ByExtensionFilter filter = new ByExtensionFilter(extensions);
			return new FilePredicate(filter.Match);
		}
		
		/// <summary>
		/// Returns a <see cref="FilePredicate"/> that accepts 
		/// all common image types: bmp, gif, jpg, jpeg, png, tif, tiff
		/// </summary>
		public static FilePredicate OfTypeImage ()
		{
			return ByExtension(ImageExtensions);
		}
		
		/// <summary>
		/// Returns a <see cref="FilePredicate"/> that accepts 
		/// jpeg type imagenes only: jpg and jpeg
		/// </summary>
		public static FilePredicate OfTypeJpg ()
		{
			string[] jpgs = {"jpg","jpeg"};
			return ByExtension(jpgs);
		}
		
		/// <summary>
		/// Returns a <see cref="FilePredicate"/> that accepts 
		/// all files whose names match the supplied regular expression.
		/// </summary>
		public static FilePredicate ByRegex(string regex)
		{
			ByRegexFilter filter = new ByRegexFilter(regex);
			return new FilePredicate(filter.Match);
		}
	}
}

/*
 * Created on 19-oct-2005
 */

namespace Fenvavik.MediaManager.FileSystem
{
	/// <summary>
	/// FolderFilters is a factory class that provides many of the most 
	/// common <see cref="FolderPredicate"/>s.
	/// </summary>
	public sealed class FolderFilters
	{
		private FolderFilters()
		{
		
		}
		
		/// <summary>
		/// Shared instance; providers compare against it by reference to skip filtering.
		/// </summary>
		public static readonly FolderPredicate AllFolders = new FolderPredicate(MatchAll);
		
		static private bool MatchAll (IFolderSummary summary)
		{
			return true;
		}
		
		/// <summary>
		/// Returns a <see cref="FolderPredicate"/> that accepts 
		/// all folders whose names match the supplied regular expression.
		/// </summary>
		public static FolderPredicate ByRegex(string regex)
		{
			ByRegexFilter filter = new ByRegexFilter(regex);
			return new FolderPredicate(filter.Match);
		}
	}
}

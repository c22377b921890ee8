using System;
using System.Text.RegularExpressions;

namespace Fenvavik.MediaManager.FileSystem
{
	/// <summary>
	/// A file filter that matches file names
	/// for a regular expression.
	/// </summary>
	public class ByRegexFilter
	{
		/// <summary>
		/// Shared by every Match overload, so all of them use the same options.
		/// </summary>
		private readonly Regex _filter;

		/// <summary>
		/// Initializes a new instance of <see cref="ByRegexFilter"/> filter.
		/// </summary>
		/// <param name="filter">A regular expression to filter file names.</param>
		public ByRegexFilter(Regex filter)
		{
			if (filter == null)
				throw new ArgumentNullException("filter");

			_filter = filter;
		}

		/// <summary>
		/// Initializes a new instance of <see cref="ByRegexFilter"/> filter.
		/// </summary>
		/// <param name="pattern">A pattern to create a regular expression.</param>
		public ByRegexFilter(string pattern)
		{
			if (pattern == null)
				throw new ArgumentNullException("pattern");

			// Patterns from text match case-insensitively and culture-independently, so "IMG.JPG"
			// matches a "jpg" pattern; a Regex passed in directly keeps its own options.
			_filter = new Regex(pattern, RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);
		}

		/// <summary>
		/// Determines whether the specified match is accepted or not.
		/// </summary>
		/// <param name="summary">The file system summary to match.</param>
		/// <returns>True if match can be accepted, otherwise False.</returns>
		public bool Match(IFileOrFolder summary)
		{
			// Only the name is tested, never the folder path, so a folder name cannot cause a
			// match.
			return _filter.IsMatch(summary.Name);
		}

		/// <summary>
		/// Determines whether the specified match is accepted or not.
		/// </summary>
		/// <param name="summary">The file summary to match.</param>
		/// <returns>True if match can be accepted, otherwise False.</returns>
		public bool Match(IFileSummary summary)
		{
			return _filter.IsMatch(summary.Name);
		}

		/// <summary>
		/// Determines whether the specified match is accepted or not.
		/// </summary>
		/// <param name="summary">The folder summary to match.</param>
		/// <returns>True if match can be accepted, otherwise False.</returns>
		public bool Match(IFolderSummary summary)
		{
			return _filter.IsMatch(summary.Name);
		}

		/// <summary>
		/// Determines whether the specified match is accepted or not.
		/// </summary>
		/// <param name="name">The name to match.</param>
		/// <returns>True if match can be accepted, otherwise False.</returns>
		public bool Match(string name)
		{
			// A null name is not checked here and is passed straight to the regex.
			return _filter.IsMatch(name);
		}
	}
}

using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;

namespace Fenvavik.MediaManager.FileSystem
{
	/// <summary>
	/// A file filter that matches file names
	/// by their extensions.
	/// </summary>
	public class ByExtensionFilter : ByRegexFilter
	{
		/// <summary>
		/// Initializes a new instance of <see cref="ByExtensionFilter"/> filter.
		/// </summary>
		/// <param name="extensions">A delimited list of extensions.</param>
		/// <param name="delimiter">The delimiter between extensions.</param>
		public ByExtensionFilter(string extensions, char delimiter)
			: this((ICollection) extensions.Split(new char[] { delimiter }))
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="ByExtensionFilter"/> filter.
		/// </summary>
		/// <param name="extensions">A collection of extensions.</param>
		public ByExtensionFilter(ICollection extensions)
			: base(BuildRegex(extensions))
		{
		}

		/// <summary>
		/// Builds a pattern like ^.*\.(jpg|png)$ from the cleaned extensions, e.g. { ".JPG",
		/// "*.png" } becomes ^.*\.(jpg|png)$.
		/// </summary>
		private static string BuildRegex(ICollection extensions)
		{
			if (extensions == null)
				throw new ArgumentNullException("extensions");

			ICollection parsed = ParseExtensions(extensions);

			// Capacity guess: about eight characters of pattern per extension plus the fixed
			// parts.
			StringBuilder pattern = new StringBuilder(8 + parsed.Count * 8);
			pattern.Append("^.*\\.");
			// With no usable extensions the pattern is ^.*\.$, which matches only names ending in
			// a period.
			if (parsed.Count > 0)
			{
				int index = 0;
				pattern.Append('(');
				foreach (object extension in parsed)
				{
					if (index++ > 0)
						pattern.Append('|');
					// Extensions are appended as they are, without regex escaping.
					pattern.Append(extension);
				}
				pattern.Append(')');
			}
			pattern.Append('$');

			return pattern.ToString();
		}

		private static ICollection ParseExtensions(ICollection extensions)
		{
			if (extensions == null)
				throw new ArgumentNullException("extensions");

			// Keyed by the cleaned extension so duplicates such as "JPG" and ".jpg" appear once,
			// in first-seen order.
			ListDictionary unique = new ListDictionary();
			foreach (string extension in extensions)
			{
				string parsed = ParseExtension(extension);
				// Entries that clean down to nothing, like "*." or "  ", are dropped.
				if (parsed.Length > 0 && !unique.Contains(parsed))
					unique.Add(parsed, parsed);
			}

			return unique.Values;
		}

		private static string ParseExtension(string extension)
		{
			if (extension == null)
				throw new ArgumentNullException("extension");

			// Strips every period and asterisk, not just leading ones, and lowercases: " *.JPG "
			// becomes "jpg".
			return extension.Trim().Replace(".", String.Empty).Replace("*", String.Empty).ToLower();
		}
	}
}

/*
 * Each call reads the whole file afresh and scans it line by line, tracking the current section
 * from the bracketed header lines. Section and key names match ignoring case, and a missing file
 * reads as empty. GetString returns the trimmed text after the first '=' of the first matching
 * key, and the typed getters parse that text or fall back to the default. WriteValue replaces the
 * matching line, or inserts the key into its section, creating the section when it is absent.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;

namespace fenvavik.utils.INI
{
	/// <summary>
	/// A settings file in sections: "[Section]" lines and "key=value" lines under them. Each
	/// WriteValue rewrites the file; numbers are written and read with a dot.
	/// </summary>
	public class IniFile
	{
		private readonly string path;

		public IniFile(string path)
		{
			this.path = path;
		}

		public string[] GetSectionNames()
		{
			ArrayList names = new ArrayList();
			foreach (string line in Lines())
			{
				string l = line.Trim();
				if (l.StartsWith("[") && l.EndsWith("]"))
					names.Add(l.Substring(1, l.Length - 2));
			}
			return (string[])names.ToArray(typeof(string));
		}

		public string GetString(string section, string key, string defaultvalue)
		{
			string current = null;
			// A line counts as a key only when its '=' comes after the first character, so "=x" is
			// skipped; lines above any header belong to no named section.
			foreach (string line in Lines())
			{
				string l = line.Trim();
				if (l.StartsWith("[") && l.EndsWith("]"))
					current = l.Substring(1, l.Length - 2);
				else if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase) && l.IndexOf('=') > 0
					&& string.Equals(l.Substring(0, l.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
					return l.Substring(l.IndexOf('=') + 1).Trim();
			}
			return defaultvalue;
		}

		public double GetDouble(string section, string key, double defaultvalue)
		{
			double value;
			// A missing key gives null, which TryParse rejects, so the default comes back; "1,5"
			// fails the same way under the invariant culture.
			return double.TryParse(GetString(section, key, null), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultvalue;
		}

		public int GetInt32(string section, string key, int defaultvalue)
		{
			int value;
			return int.TryParse(GetString(section, key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultvalue;
		}

		public void WriteValue(string section, string key, object value)
		{
			ArrayList lines = new ArrayList(Lines());
			string text = key + "=" + Convert.ToString(value, CultureInfo.InvariantCulture);
			string current = null;
			// Index just after the last non-blank line of the section, or -1 while no header
			// matched; a header at 0, keys at 1 and 2 and a blank at 3 give 3.
			int sectionEnd = -1;
			for (int i = 0; i < lines.Count; i++)
			{
				string l = ((string)lines[i]).Trim();
				if (l.StartsWith("[") && l.EndsWith("]"))
				{
					current = l.Substring(1, l.Length - 2);
					if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
						sectionEnd = i + 1;
				}
				else if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
				{
					if (l.IndexOf('=') > 0 && string.Equals(l.Substring(0, l.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
					{
						lines[i] = text;
						File.WriteAllLines(path, (string[])lines.ToArray(typeof(string)));
						return;
					}
					if (l != "")
						sectionEnd = i + 1;
				}
			}
			// No header matched, so one is appended at the end and the key goes right after it.
			if (sectionEnd < 0)
			{
				lines.Add("[" + section + "]");
				sectionEnd = lines.Count;
			}
			lines.Insert(sectionEnd, text);
			File.WriteAllLines(path, (string[])lines.ToArray(typeof(string)));
		}

		private string[] Lines()
		{
			return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
		}
	}
}

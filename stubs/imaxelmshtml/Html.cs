// Stand-in for the MSHTML document interfaces: the HTML document the stand-in browser loaded, its
// elements by tag and their markup. Only the members our code calls, with a plain implementation.
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace imaxelmshtml
{
	public interface IHTMLElement
	{
		string outerHTML { get; }
	}

	public interface IHTMLElementCollection : IEnumerable
	{
		/// <summary>The elements with the given tag name.</summary>
		object tags(object tagName);
	}

	public interface IHTMLDocument2
	{
		IHTMLElementCollection all { get; }
	}

	/// <summary>A page's markup: each element is found by its tag and spans to its closing tag.</summary>
	public class HTMLDocument : IHTMLDocument2
	{
		readonly string html;

		public HTMLDocument(string html)
		{
			this.html = html ?? "";
		}

		public IHTMLElementCollection all { get { return new HTMLElementCollection(html, null); } }

		public string title
		{
			get
			{
				Match m = Regex.Match(html, "<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
				return m.Success ? System.Net.WebUtility.HtmlDecode(m.Groups[1].Value.Trim()) : "";
			}
		}
	}

	class HTMLElement : IHTMLElement
	{
		public HTMLElement(string outerHTML)
		{
			this.outerHTML = outerHTML;
		}

		public string outerHTML { get; private set; }
	}

	class HTMLElementCollection : IHTMLElementCollection
	{
		readonly string html;
		readonly string tag;

		public HTMLElementCollection(string html, string tag)
		{
			this.html = html;
			this.tag = tag;
		}

		public object tags(object tagName)
		{
			return new HTMLElementCollection(html, (string)tagName);
		}

		public IEnumerator GetEnumerator()
		{
			List<IHTMLElement> found = new List<IHTMLElement>();
			string name = tag == null ? "[a-z][a-z0-9]*" : Regex.Escape(tag);
			foreach (Match m in Regex.Matches(html, "<(" + name + ")\\b[^>]*>", RegexOptions.IgnoreCase))
			{
				int end = html.IndexOf("</" + m.Groups[1].Value, m.Index, System.StringComparison.OrdinalIgnoreCase);
				int close = end < 0 ? -1 : html.IndexOf('>', end);
				found.Add(new HTMLElement(close < 0 ? m.Value : html.Substring(m.Index, close + 1 - m.Index)));
			}
			return found.GetEnumerator();
		}
	}
}

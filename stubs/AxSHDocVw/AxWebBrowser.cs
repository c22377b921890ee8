// Stand-in for the Internet Explorer browser control (AxSHDocVw.AxWebBrowser): a plain control with no
// browser engine. Navigate loads file and http(s) URLs, shows the page's title and text, keeps the markup
// as Document and raises the events our code handles. Below the text, the page's links and each form's
// submit button: the user follows them (a form sends its fields as the markup gives them, GET or POST)
// through Navigate, with its events. Only the members our code calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using imaxelmshtml;

namespace AxSHDocVw
{
	public class DWebBrowserEvents2_BeforeNavigate2Event
	{
		public object uRL;
		public bool cancel;
	}

	public class DWebBrowserEvents2_NavigateComplete2Event
	{
		public object uRL;
	}

	public class DWebBrowserEvents2_DocumentCompleteEvent
	{
		public object uRL;
	}

	public class DWebBrowserEvents2_NavigateErrorEvent
	{
		public object uRL;
		public object statusCode;
	}

	public class DWebBrowserEvents2_NewWindow2Event
	{
		public object ppDisp;
	}

	public class DWebBrowserEvents2_WindowClosingEvent
	{
	}

	public class DWebBrowserEvents2_UpdatePageStatusEvent
	{
	}

	public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);
	public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);
	public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);
	public delegate void DWebBrowserEvents2_NavigateErrorEventHandler(object sender, DWebBrowserEvents2_NavigateErrorEvent e);
	public delegate void DWebBrowserEvents2_NewWindow2EventHandler(object sender, DWebBrowserEvents2_NewWindow2Event e);
	public delegate void DWebBrowserEvents2_WindowClosingEventHandler(object sender, DWebBrowserEvents2_WindowClosingEvent e);
	public delegate void DWebBrowserEvents2_UpdatePageStatusEventHandler(object sender, DWebBrowserEvents2_UpdatePageStatusEvent e);

	public class AxWebBrowser : Control, ISupportInitialize
	{
		readonly Label title = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(FontFamily.GenericSansSerif, 11, FontStyle.Bold) };
		readonly TextBox text = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, BorderStyle = BorderStyle.None };
		readonly FlowLayoutPanel links = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
		int navigation;
		byte[] lastPost;
		string lastHeaders;

		public AxWebBrowser()
		{
			Controls.Add(text);
			Controls.Add(links);
			Controls.Add(title);
		}

		public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
		public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;
		public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;
		public event DWebBrowserEvents2_NavigateErrorEventHandler NavigateError;
		/// <summary>A plain control opens no windows of its own: never raised.</summary>
		public event DWebBrowserEvents2_NewWindow2EventHandler NewWindow2;
		/// <summary>Pages run no script that could close the window: never raised.</summary>
		public event DWebBrowserEvents2_WindowClosingEventHandler WindowClosing;
		public event DWebBrowserEvents2_UpdatePageStatusEventHandler UpdatePageStatus;
		public event EventHandler OnQuit;

		public ContainerControl ContainingControl { get; set; }
		public AxHost.State OcxState { get; set; }
		public bool Silent { get; set; }
		public bool TheaterMode { get; set; }
		public string LocationURL { get; private set; } = "";
		/// <summary>The loaded page as an IHTMLDocument2, or null before the first page.</summary>
		public object Document { get; private set; }
		public object Application { get { return this; } }

		public object GetOcx()
		{
			return this;
		}

		/// <summary>Loads url (GET, or POST when postData holds bytes) on a worker thread; the events come back on
		/// the control's thread.</summary>
		public void Navigate(string url, ref object flags, ref object targetFrameName, ref object postData, ref object headers)
		{
			DWebBrowserEvents2_BeforeNavigate2Event before = new DWebBrowserEvents2_BeforeNavigate2Event { uRL = url };
			BeforeNavigate2?.Invoke(this, before);
			if (before.cancel)
				return;
			lastPost = postData as byte[];
			lastHeaders = headers as string;
			Load(url, lastPost, lastHeaders);
		}

		/// <summary>Loads the page again when the code asks for it; a repaint the forms library asks for
		/// (Control.Refresh) reloads nothing.</summary>
		public new void Refresh()
		{
			base.Refresh();
			if (LocationURL != "")
				Load(LocationURL, lastPost, lastHeaders);
		}

		/// <summary>Forgets the page being loaded: its events are not raised.</summary>
		public void Stop()
		{
			Interlocked.Increment(ref navigation);
		}

		/// <summary>Lays the page out again once the children have their windows: Mono's text box takes back the
		/// one-line height it had before it was docked when its window is made, and a plain control lays out no more.</summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			PerformLayout();
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Stop();
				OnQuit?.Invoke(this, EventArgs.Empty);
			}
			base.Dispose(disposing);
		}

		void Load(string url, byte[] post, string headers)
		{
			int id = Interlocked.Increment(ref navigation);
			if (!IsHandleCreated)
				CreateHandle();
			ThreadPool.QueueUserWorkItem(_ =>
			{
				string html = null;
				object status = null;
				try
				{
					html = Fetch(url, post, headers);
				}
				catch (WebException ex)
				{
					HttpWebResponse response = ex.Response as HttpWebResponse;
					status = response != null ? (int)response.StatusCode : (int)ex.Status;
				}
				catch (Exception)
				{
					status = -1;
				}
				try
				{
					BeginInvoke((MethodInvoker)(() => Loaded(id, url, html, status)));
				}
				catch (InvalidOperationException)
				{
					// the control is gone
				}
			});
		}

		static string Fetch(string url, byte[] post, string headers)
		{
			Uri uri = new Uri(url);
			if (uri.IsFile)
				return File.ReadAllText(uri.LocalPath);
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
			request.Timeout = 60000;
			if (!string.IsNullOrEmpty(headers))
				foreach (string line in headers.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
				{
					int colon = line.IndexOf(':');
					if (colon < 0)
						continue;
					string name = line.Substring(0, colon).Trim(), value = line.Substring(colon + 1).Trim();
					if (name.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
						request.ContentType = value;
					else if (!WebHeaderCollection.IsRestricted(name))
						request.Headers[name] = value;
				}
			if (post != null && post.Length > 0)
			{
				request.Method = "POST";
				if (request.ContentType == null)
					request.ContentType = "application/x-www-form-urlencoded";
				using (Stream body = request.GetRequestStream())
					body.Write(post, 0, post.Length);
			}
			using (WebResponse response = request.GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
				return reader.ReadToEnd();
		}

		void Loaded(int id, string url, string html, object status)
		{
			if (id != navigation || IsDisposed)
				return;
			if (status != null)
			{
				NavigateError?.Invoke(this, new DWebBrowserEvents2_NavigateErrorEvent { uRL = url, statusCode = status });
				html = "<html><head><title>" + WebUtility.HtmlEncode(url) + "</title></head><body>" + status + "</body></html>";
			}
			HTMLDocument document = new HTMLDocument(html);
			Document = document;
			LocationURL = url;
			title.Text = document.title;
			text.Text = WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(html, "<(script|style)[^>]*>.*?</\\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase), "<[^>]+>", " ")).Trim();
			ShowLinks(url, html);
			NavigateComplete2?.Invoke(this, new DWebBrowserEvents2_NavigateComplete2Event { uRL = url });
			UpdatePageStatus?.Invoke(this, new DWebBrowserEvents2_UpdatePageStatusEvent());
			DocumentComplete?.Invoke(this, new DWebBrowserEvents2_DocumentCompleteEvent { uRL = url });
		}

		/// <summary>A link for each http or file link of the page, a button for each form.</summary>
		void ShowLinks(string url, string html)
		{
			while (links.Controls.Count > 0)
				links.Controls[0].Dispose();
			foreach (Match a in Regex.Matches(html, "<a\\b([^>]*)>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
			{
				Uri target = Target(url, Attribute(a.Groups[1].Value, "href"));
				if (target == null)
					continue;
				LinkLabel link = new LinkLabel { AutoSize = true, Text = WebUtility.HtmlDecode(Regex.Replace(a.Groups[2].Value, "<[^>]+>", "")).Trim() };
				link.LinkClicked += (sender, e) => Go(target.AbsoluteUri, null);
				links.Controls.Add(link);
			}
			foreach (Match form in Regex.Matches(html, "<form\\b([^>]*)>(.*?)</form>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
			{
				Uri target = Target(url, Attribute(form.Groups[1].Value, "action") ?? "");
				if (target == null)
					continue;
				bool post = "post".Equals(Attribute(form.Groups[1].Value, "method"), StringComparison.OrdinalIgnoreCase);
				StringBuilder fields = new StringBuilder();
				string submit = null;
				foreach (Match input in Regex.Matches(form.Groups[2].Value, "<input\\b[^>]*>", RegexOptions.IgnoreCase))
				{
					string type = (Attribute(input.Value, "type") ?? "text").ToLowerInvariant(), name = Attribute(input.Value, "name");
					if (type == "submit")
						submit = submit ?? Attribute(input.Value, "value");
					if (name == null || type == "submit" || type == "button" || type == "reset" || type == "image" || ((type == "checkbox" || type == "radio") && !Regex.IsMatch(input.Value, "\\bchecked\\b", RegexOptions.IgnoreCase)))
						continue;
					fields.Append(fields.Length > 0 ? "&" : "").Append(WebUtility.UrlEncode(name)).Append('=').Append(WebUtility.UrlEncode(Attribute(input.Value, "value") ?? ""));
				}
				Button send = new Button { AutoSize = true, Text = submit ?? "Submit" };
				send.Click += (sender, e) => Go(post ? target.AbsoluteUri : target.GetLeftPart(UriPartial.Path) + "?" + fields, post ? Encoding.ASCII.GetBytes(fields.ToString()) : null);
				links.Controls.Add(send);
			}
		}

		void Go(string url, byte[] post)
		{
			object none = null, data = post;
			Navigate(url, ref none, ref none, ref data, ref none);
		}

		/// <summary>The address a link or form leads to, from the page's; null when it is not http or a file.</summary>
		static Uri Target(string page, string href)
		{
			Uri target;
			if (href == null || !Uri.TryCreate(new Uri(page), href, out target))
				return null;
			return target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps || target.IsFile ? target : null;
		}

		static string Attribute(string tag, string name)
		{
			Match m = Regex.Match(tag, "\\b" + name + "\\s*=\\s*(?:\"([^\"]*)\"|'([^']*)'|([^\\s>]+))", RegexOptions.IgnoreCase);
			return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value) : null;
		}
	}
}

// Stand-in for the MediaManager server, the cataloguing process that part 033 (Fenvavik.MediaManager)
// starts and drives. It answers the client's JSON-RPC 2.0 calls (HTTP POST, application/json-rpc, UTF-16LE)
// on the address and port of its command line (--silent=true --address=127.0.0.1 --port=N), scans real
// folders, reads image sizes and EXIF dates, writes thumbnails ("stamp"), screens and original copies into
// the catalog folder, and hands items back in the keyed form the client reads (_01 .. _30).
// Catalogs live in memory while the server runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Script.Serialization;

namespace MediaManagerServer
{
	internal static class Program
	{
		private static int Main(string[] args)
		{
			string address = "127.0.0.1";
			int port = 8765;
			foreach (string arg in args)
			{
				if (arg.StartsWith("--address=", StringComparison.Ordinal) && arg.Length > 10)
					address = arg.Substring(10);
				else if (arg.StartsWith("--port=", StringComparison.Ordinal))
					port = int.Parse(arg.Substring(7), CultureInfo.InvariantCulture);
			}

			new Server().Run(address, port);
			return 0;
		}
	}

	internal sealed class Item
	{
		public uint Id;
		public string FullPath;
		public readonly Dictionary<string, object> Fields = new Dictionary<string, object>();
		public readonly long[] Times = new long[7]; // scan, import, metadata, thumbnail, copy, decode, screen (ms)
	}

	internal sealed class Proc
	{
		public readonly List<Item> Results = new List<Item>();
		public readonly DateTime Started = DateTime.Now;
		public volatile bool Complete;
		public volatile bool Cancelled;
	}

	internal sealed class Catalog
	{
		public string Id;
		public string Path;
		public string LogPath;
		public uint LastId;
		public int LastProc;
		public readonly List<Item> Items = new List<Item>();
		public readonly HashSet<uint> Selection = new HashSet<uint>();
		public readonly Dictionary<string, Proc> Procs = new Dictionary<string, Proc>();
	}

	internal sealed class Server
	{
		private const int ThumbSize = 160;
		private const int ScreenSize = 1024;

		private readonly object _lock = new object();
		private readonly Dictionary<string, Catalog> _catalogs = new Dictionary<string, Catalog>();
		private readonly ManualResetEvent _running = new ManualResetEvent(true);
		private readonly JavaScriptSerializer _json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
		private int _lastCatalog;
		private bool _stop;

		public void Run(string address, int port)
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(string.Format(CultureInfo.InvariantCulture, "http://{0}:{1}/", address, port));
			listener.Start();
			while (!_stop)
			{
				HttpListenerContext context = listener.GetContext();
				try
				{
					Answer(context);
				}
				catch (Exception ex)
				{
					Console.Error.WriteLine(ex);
				}
			}
			listener.Stop();
		}

		private void Answer(HttpListenerContext context)
		{
			string body;
			using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.Unicode))
				body = reader.ReadToEnd();

			Dictionary<string, object> response = new Dictionary<string, object>();
			response["jsonrpc"] = "2.0";
			object id = null;
			try
			{
				Dictionary<string, object> request = (Dictionary<string, object>)_json.DeserializeObject(body);
				request.TryGetValue("id", out id);
				object parms;
				request.TryGetValue("params", out parms);
				response["result"] = Call((string)request["method"], parms as Dictionary<string, object> ?? new Dictionary<string, object>());
			}
			catch (Exception ex)
			{
				response["error"] = new Dictionary<string, object> { { "code", ex is MissingMethodException ? -32601 : 400 }, { "message", ex.Message } };
			}
			response["id"] = id;

			byte[] bytes = Encoding.Unicode.GetBytes(_json.Serialize(response));
			context.Response.ContentType = "application/json-rpc; charset=utf-16le";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		private object Call(string method, Dictionary<string, object> p)
		{
			switch (method)
			{
				case "ping":
					return new Dictionary<string, object> { { "version", "1.0" } };
				case "shutdown":
					_stop = true;
					return null;
				case "pause":
					if (Convert.ToBoolean(p["pause"])) _running.Reset(); else _running.Set();
					return null;
				case "open_catalog":
					return OpenCatalog(p);
			}

			lock (_lock)
			{
				Catalog cat;
				if (!_catalogs.TryGetValue(Text(p, "catid"), out cat))
					throw new ArgumentException("unknown catalog: " + Text(p, "catid"));
				Log(cat, method);

				switch (method)
				{
					case "close_catalog":
						foreach (Proc proc in cat.Procs.Values) proc.Cancelled = true;
						_catalogs.Remove(cat.Id);
						return null;
					case "scan":
						return StartProc(cat, proc => Scan(cat, proc, p));
					case "import":
						List<Item> items = InRanges(cat, Text(p, "range"));
						return StartProc(cat, proc => Import(cat, proc, items, p));
					case "get_result":
						Proc found = FindProc(cat, p);
						lock (found.Results)
						{
							Dictionary<string, object> page = Page(found.Results, p, ItemValue);
							double seconds = (DateTime.Now - found.Started).TotalSeconds;
							page["complete"] = found.Complete;
							page["tot"] = found.Results.Count;
							page["vel"] = seconds > 0 ? found.Results.Count / seconds : 0;
							return page;
						}
					case "cancel_proc":
						FindProc(cat, p).Cancelled = true;
						return null;
					case "close_proc":
						FindProc(cat, p).Cancelled = true;
						cat.Procs.Remove(Text(p, "procid"));
						return null;
					case "get_all":
						return Page(cat.Items, p, ItemValue);
					case "get_selection":
						return Page(cat.Items.Where(i => cat.Selection.Contains(i.Id)).ToList(), p, ItemValue);
					case "set_selection":
						cat.Selection.Clear();
						foreach (Item item in InRanges(cat, Text(p, "range"))) cat.Selection.Add(item.Id);
						return null;
					case "get_stats":
						return Page(cat.Items, p, StatsValue);
				}
			}
			throw new MissingMethodException("unknown method: " + method);
		}

		private object OpenCatalog(Dictionary<string, object> p)
		{
			string path = Text(p, "path");
			// the ids go on after those of the copies already in the catalog folder, so that the
			// copies of a catalog opened again are not overwritten
			uint lastId = 0;
			foreach (string folder in new[] { "stamp", "original", "screen" })
			{
				Directory.CreateDirectory(Path.Combine(path, folder));
				foreach (string file in Directory.GetFiles(Path.Combine(path, folder)))
				{
					uint id;
					string name = Path.GetFileNameWithoutExtension(file);
					if (name.Length == 8 && uint.TryParse(name, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out id))
						lastId = Math.Max(lastId, id);
				}
			}

			lock (_lock)
			{
				Catalog cat = new Catalog { Id = "cat" + (++_lastCatalog).ToString(CultureInfo.InvariantCulture), Path = path, LogPath = Text(p, "log"), LastId = lastId };
				_catalogs[cat.Id] = cat;
				Log(cat, "open_catalog " + path);
				return new Dictionary<string, object> { { "catid", cat.Id } };
			}
		}

		private object StartProc(Catalog cat, Action<Proc> work)
		{
			Proc proc = new Proc();
			string procid = "proc" + (++cat.LastProc).ToString(CultureInfo.InvariantCulture);
			cat.Procs[procid] = proc;
			new Thread(() =>
			{
				try { work(proc); }
				catch (Exception ex) { Console.Error.WriteLine(ex); }
				finally { proc.Complete = true; }
			}) { IsBackground = true }.Start();
			return new Dictionary<string, object> { { "procid", procid } };
		}

		private Proc FindProc(Catalog cat, Dictionary<string, object> p)
		{
			Proc proc;
			if (!cat.Procs.TryGetValue(Text(p, "procid"), out proc))
				throw new ArgumentException("unknown procedure: " + Text(p, "procid"));
			return proc;
		}

		private static Dictionary<string, object> Page(List<Item> items, Dictionary<string, object> p, Func<Item, object> value)
		{
			int first = Convert.ToInt32(p["first"], CultureInfo.InvariantCulture);
			int count = Convert.ToInt32(p["count"], CultureInfo.InvariantCulture);
			List<object> values = items.Skip(first).Take(count).Select(value).ToList();
			return new Dictionary<string, object> { { "vtype", "ItemList" }, { "vcount", values.Count }, { "value", values } };
		}

		private static List<Item> InRanges(Catalog cat, string ranges)
		{
			List<Item> items = new List<Item>();
			foreach (string range in ranges.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] ends = range.Split('-');
				uint from = uint.Parse(ends[0], CultureInfo.InvariantCulture);
				uint to = uint.Parse(ends[ends.Length - 1], CultureInfo.InvariantCulture);
				items.AddRange(cat.Items.Where(i => i.Id >= from && i.Id <= to && !items.Contains(i)));
			}
			return items;
		}

		// scan: every file under source (down to depth) whose name matches fileFilter, in the folders
		// whose names match folderFilter, becomes a new item of the catalog.
		private void Scan(Catalog cat, Proc proc, Dictionary<string, object> p)
		{
			string source = Path.GetFullPath(Text(p, "source"));
			Regex folderFilter = new Regex(Text(p, "folderFilter"), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
			Regex fileFilter = new Regex(Text(p, "fileFilter"), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
			int depth = int.Parse(Text(p, "depth"), CultureInfo.InvariantCulture);
			bool omitHidden = Convert.ToBoolean(p["omitHidden"]);
			bool thumbs = Convert.ToBoolean(p["extractThumbs"]);

			Queue<KeyValuePair<string, int>> folders = new Queue<KeyValuePair<string, int>>();
			folders.Enqueue(new KeyValuePair<string, int>(source, 0));
			while (folders.Count > 0 && !proc.Cancelled)
			{
				KeyValuePair<string, int> folder = folders.Dequeue();
				foreach (string file in Directory.GetFiles(folder.Key).OrderBy(f => f, StringComparer.Ordinal))
				{
					_running.WaitOne();
					if (proc.Cancelled) return;
					FileInfo info = new FileInfo(file);
					if (!fileFilter.IsMatch(info.Name) || (omitHidden && (info.Attributes & FileAttributes.Hidden) != 0))
						continue;

					Item item;
					lock (_lock)
						item = new Item { Id = ++cat.LastId, FullPath = info.FullName };
					Describe(cat, item, info, p, thumbs);
					lock (_lock)
						cat.Items.Add(item);
					lock (proc.Results)
						proc.Results.Add(item);
				}
				if (folder.Value < depth)
					foreach (string sub in Directory.GetDirectories(folder.Key).OrderBy(f => f, StringComparer.Ordinal))
						if (folderFilter.IsMatch(Path.GetFileName(sub)))
							folders.Enqueue(new KeyValuePair<string, int>(sub, folder.Value + 1));
			}
		}

		private void Describe(Catalog cat, Item item, FileInfo info, Dictionary<string, object> p, bool thumbs)
		{
			DateTime start = DateTime.Now;
			string root = Path.GetPathRoot(info.FullName);
			Dictionary<string, object> f = item.Fields;
			f["_01"] = item.Id;
			f["_02"] = info.FullName;
			f["_04"] = "ok";
			f["_05"] = "ok";
			f["_06"] = "";
			f["_07"] = root;
			f["_08"] = info.FullName.Substring(root.Length);
			f["_09"] = MimeType(info.Extension);
			f["_10"] = info.Length;
			f["_11"] = info.LastWriteTime.ToString("s", CultureInfo.InvariantCulture);
			f["_14"] = item.Id.ToString("x8", CultureInfo.InvariantCulture);
			f["_15"] = ".jpg";
			f["_18"] = "";
			f["_21"] = 0;
			f["_22"] = "";
			f["_25"] = "";
			f["_28"] = p.ContainsKey("mediaNum") ? p["mediaNum"] : 0;
			f["_29"] = Text(p, "appData");
			SetSize(f, "_12", "_13", Size.Empty);
			SetSize(f, "_16", "_17", Size.Empty);
			SetSize(f, "_23", "_24", Size.Empty);
			SetSize(f, "_26", "_27", Size.Empty);
			f["_19"] = f["_30"] = "";
			f["_20"] = 0;
			item.Times[0] = Elapsed(start);

			try
			{
				start = DateTime.Now;
				using (Image image = Load(info.FullName))
				{
					item.Times[5] = Elapsed(start);
					SetSize(f, "_12", "_13", image.Size);
					start = DateTime.Now;
					string taken = ExifText(image, 0x9003);
					DateTime time;
					if (taken != null && DateTime.TryParseExact(taken, "yyyy:MM:dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
						f["_19"] = f["_30"] = time.ToString("s", CultureInfo.InvariantCulture);
					if (Array.IndexOf(image.PropertyIdList, 0x0112) >= 0)
						f["_20"] = BitConverter.ToUInt16(image.GetPropertyItem(0x0112).Value, 0);
					item.Times[2] = Elapsed(start);
					if (thumbs)
					{
						start = DateTime.Now;
						SetSize(f, "_16", "_17", SaveResized(image, ThumbSize, Path.Combine(cat.Path, "stamp", f["_14"] + ".jpg")));
						item.Times[3] = Elapsed(start);
					}
				}
			}
			catch (Exception ex)
			{
				f["_05"] = "cannot decode: " + ex.Message;
			}
		}

		// import: copies the originals, writes screens and thumbnails of the items, as asked.
		private void Import(Catalog cat, Proc proc, List<Item> items, Dictionary<string, object> p)
		{
			foreach (Item item in items)
			{
				_running.WaitOne();
				if (proc.Cancelled) return;
				Dictionary<string, object> f = item.Fields;
				string name = (string)f["_14"];
				try
				{
					if (Convert.ToBoolean(p["importFiles"]))
					{
						DateTime start = DateTime.Now;
						string ext = Path.GetExtension(item.FullPath);
						File.Copy(item.FullPath, Path.Combine(cat.Path, "original", name + ext), true);
						f["_21"] = new FileInfo(item.FullPath).Length;
						f["_22"] = ext;
						f["_23"] = f["_12"];
						f["_24"] = f["_13"];
						item.Times[4] = Elapsed(start);
					}
					bool screens = Convert.ToBoolean(p["createScreens"]);
					bool thumbs = (int)f["_16"] == 0;
					if (screens || thumbs)
					{
						using (Image image = Load(item.FullPath))
						{
							DateTime start = DateTime.Now;
							if (screens)
							{
								SetSize(f, "_26", "_27", SaveResized(image, ScreenSize, Path.Combine(cat.Path, "screen", name + ".jpg")));
								f["_25"] = ".jpg";
								item.Times[6] = Elapsed(start);
							}
							if (thumbs)
								SetSize(f, "_16", "_17", SaveResized(image, ThumbSize, Path.Combine(cat.Path, "stamp", name + ".jpg")));
						}
					}
					f["_06"] = "ok";
				}
				catch (Exception ex)
				{
					f["_06"] = "cannot import: " + ex.Message;
				}
				item.Times[1] = item.Times[4] + item.Times[6];
				lock (proc.Results)
					proc.Results.Add(item);
			}
		}

		private static Size SaveResized(Image image, int max, string path)
		{
			double scale = Math.Min(1.0, Math.Min((double)max / image.Width, (double)max / image.Height));
			Size size = new Size(Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
			using (Bitmap bitmap = new Bitmap(image, size))
			using (FileStream file = File.Create(path))
				bitmap.Save(file, ImageFormat.Jpeg);
			return size;
		}

		// images are read and written through streams, whose paths Mono maps (MONO_IOMAP: the
		// client's paths joined with ''), while libgdiplus opens the path as given
		private static Image Load(string path)
		{
			return Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
		}

		private static string ExifText(Image image, int id)
		{
			if (Array.IndexOf(image.PropertyIdList, id) < 0)
				return null;
			return Encoding.ASCII.GetString(image.GetPropertyItem(id).Value).TrimEnd('\0');
		}

		private static void SetSize(Dictionary<string, object> f, string width, string height, Size size)
		{
			f[width] = size.Width;
			f[height] = size.Height;
		}

		private static object ItemValue(Item item)
		{
			return new Dictionary<string, object>(item.Fields);
		}

		private static object StatsValue(Item item)
		{
			Dictionary<string, object> stats = new Dictionary<string, object> { { "_01", item.Id }, { "_02", item.Fields["_02"] } };
			for (int i = 0; i < item.Times.Length; i++)
				stats["_0" + (i + 3).ToString(CultureInfo.InvariantCulture)] = item.Times[i];
			return stats;
		}

		private static string MimeType(string ext)
		{
			switch (ext.ToLowerInvariant())
			{
				case ".jpg": case ".jpeg": return "image/jpeg";
				case ".png": return "image/png";
				case ".gif": return "image/gif";
				case ".bmp": return "image/bmp";
				case ".tif": case ".tiff": return "image/tiff";
			}
			return "application/octet-stream";
		}

		private static long Elapsed(DateTime start)
		{
			return (long)(DateTime.Now - start).TotalMilliseconds;
		}

		private static string Text(Dictionary<string, object> p, string key)
		{
			object value;
			return p.TryGetValue(key, out value) && value != null ? Convert.ToString(value, CultureInfo.InvariantCulture) : string.Empty;
		}

		private static void Log(Catalog cat, string line)
		{
			if (cat.LogPath.Length > 0)
				File.AppendAllText(Path.Combine(cat.LogPath, "MediaManagerServer.log"), DateTime.Now.ToString("s", CultureInfo.InvariantCulture) + " " + line + Environment.NewLine);
		}
	}
}

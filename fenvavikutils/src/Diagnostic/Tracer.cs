using System;
using System.IO;
using System.Text;

namespace fenvavik.utils.Diagnostic
{
	public delegate void IxTraceEventHandler(object sender, IxTraceEventArgs e);
	public delegate void IxTraceAddedEventHandler(object sender, IxTraceEventArgs e);

	/// <summary>
	/// Which tracer (by its key in IxTrace) wrote or was added.
	/// </summary>
	public class IxTraceEventArgs : EventArgs
	{
		public readonly string Key;
		public readonly Tracer Tracer;

		public IxTraceEventArgs(string key, Tracer tracer)
		{
			Key = key;
			Tracer = tracer;
		}
	}

	/// <summary>
	/// One trace file: basePath\folder\filename. When the file reaches maxsize bytes it is kept as
	/// filename.1 (the older ones move on to .2, ...) and a new one is begun, keeping maxfiles files
	/// in all. The last trace written stays in TraceText, TraceLevel, ... for the listeners of
	/// IxTrace.TracerTrace.
	/// </summary>
	public class Tracer
	{
		private readonly string filePath;
		private readonly int maxSize;
		private readonly int maxFiles;
		private readonly TraceFormat format;
		// Kept as given: the files are written in plain text.
		private readonly bool encrypt;
		private TraceLevel maxLevel;

		public string TraceText = "";
		public TraceLevel TraceLevel = TraceLevel.Verbose;
		public TraceType TraceType = TraceType.Normal;
		public string FileName = "";
		public string FunctionName = "";
		public string ClassName = "";

		public Tracer(string basePath, string folder, string filename, int maxsize, int maxfiles, TraceLevel maxlevel, TraceFormat format, bool encrypt)
		{
			filePath = Path.Combine(Path.Combine(basePath, folder), filename);
			maxSize = maxsize;
			maxFiles = maxfiles;
			maxLevel = maxlevel;
			this.format = format;
			this.encrypt = encrypt;
		}

		public string FilePath
		{
			get { return filePath; }
		}

		public TraceLevel MaxLevel
		{
			get { return maxLevel; }
			set { maxLevel = value; }
		}

		/// <summary>
		/// Writes the trace when its level is at or under MaxLevel; false when it is left out or the
		/// file can't be written.
		/// </summary>
		public bool Write(string message, TraceLevel tracelevel, TraceType tracetype, string filename, string functionname, string classname)
		{
			if ((int)tracelevel > (int)maxLevel)
				return false;

			TraceText = message;
			TraceLevel = tracelevel;
			TraceType = tracetype;
			FileName = filename;
			FunctionName = functionname;
			ClassName = classname;
			return Append(Format(DateTime.Now));
		}

		public bool WriteException(string appmessage, Exception ex, TraceLevel tracelevel, TraceType tracetype)
		{
			string message = appmessage == null || appmessage == "" ? ex.ToString() : appmessage + Environment.NewLine + ex.ToString();
			return Write(message, tracelevel, tracetype, "", ex.TargetSite != null ? ex.TargetSite.Name : "", ex.Source);
		}

		public void Close()
		{
		}

		private string Format(DateTime now)
		{
			switch (format)
			{
				case TraceFormat.Excel:
					return string.Join("\t", new string[] { now.ToString("yyyy-MM-dd"), now.ToString("HH:mm:ss.fff"), LevelName(TraceLevel), TypeName(TraceType),
						FileName, ClassName, FunctionName, TraceText.Replace("\r", " ").Replace("\n", " ").Replace("\t", " ") });
				case TraceFormat.Humanized:
					return string.Format("{0:dd/MM/yyyy HH:mm:ss} {1}", now, TraceText);
				default:
					return string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] [{2}] {3}.{4}: {5}", now, LevelName(TraceLevel), TypeName(TraceType), ClassName, FunctionName, TraceText);
			}
		}

		private static string LevelName(TraceLevel level)
		{
			string[] names = { "EXCEPTION", "ERROR", "WARNING", "INFO", "DEBUG", "VERBOSE" };
			return names[(int)level];
		}

		private static string TypeName(TraceType type)
		{
			string[] names = { "LOG", "BEGIN", "END", "WARNING", "ERROR", "EXCEPTION" };
			return names[(int)type];
		}

		private bool Append(string line)
		{
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(filePath));
				if (maxSize > 0 && File.Exists(filePath) && new FileInfo(filePath).Length >= maxSize)
					Rotate();
				using (FileStream fs = new FileStream(filePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
				using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
					sw.WriteLine(line);
				return true;
			}
			catch (IOException)
			{
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}
		}

		private void Rotate()
		{
			for (int i = maxFiles - 1; i >= 1; i--)
			{
				string older = filePath + "." + i;
				if (!File.Exists(older))
					continue;
				if (i == maxFiles - 1)
					File.Delete(older);
				else
				{
					File.Delete(filePath + "." + (i + 1));
					File.Move(older, filePath + "." + (i + 1));
				}
			}
			if (maxFiles > 1)
			{
				File.Delete(filePath + ".1");
				File.Move(filePath, filePath + ".1");
			}
			else
				File.Delete(filePath);
		}
	}
}

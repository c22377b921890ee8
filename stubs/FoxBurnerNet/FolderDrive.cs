// Stand-in for the FoxBurner CD/DVD burning library (under 005 GardeRio): no disc drive is driven. The one
// drive it offers "burns" a compilation by copying its files into a folder, the disc, reporting progress and
// completion as a burner does. The folder: the FOXBURNER_DRIVE_FOLDER environment variable, else
// "FoxBurnerNet-drive" under the temp folder; each burn makes a sub-folder named after the disc label.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace FoxBurnerNet
{
	public class BurnProgressEventArgs : EventArgs
	{
		public BurnProgressEventArgs(int percent)
		{
			Percent = percent;
		}

		public int Percent { get; private set; }
	}

	public class BurnDoneEventArgs : EventArgs
	{
		public BurnDoneEventArgs(bool success, bool cancelled, string error, string discFolder)
		{
			Success = success;
			Cancelled = cancelled;
			Error = error;
			DiscFolder = discFolder;
		}

		public bool Success { get; private set; }
		public bool Cancelled { get; private set; }
		public string Error { get; private set; }
		/// <summary>The folder the disc was written to.</summary>
		public string DiscFolder { get; private set; }
	}

	public class FolderDrive
	{
		/// <summary>DVD capacity: the most a compilation may hold.</summary>
		public const long Capacity = 4700000000L;

		readonly List<KeyValuePair<string, string>> files = new List<KeyValuePair<string, string>>();
		readonly List<string> folders = new List<string>();
		volatile bool cancel;

		public event EventHandler<BurnProgressEventArgs> Progress;
		public event EventHandler<BurnDoneEventArgs> BurnDone;

		public static string DriveFolder
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable("FOXBURNER_DRIVE_FOLDER");
				return string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "FoxBurnerNet-drive") : folder;
			}
		}

		public string Name { get { return "Folder drive (" + DriveFolder + ")"; } }

		/// <summary>A writable blank "disc" is always in the drive.</summary>
		public bool IsDiscReady { get { return true; } }

		public string DiscLabel { get; set; }

		public bool Burning { get; private set; }

		public void NewCompilation()
		{
			files.Clear();
			folders.Clear();
		}

		/// <summary>A folder on the disc, e.g. "\Pictures\2024".</summary>
		public void CreateDir(string discPath)
		{
			folders.Add(Clean(discPath));
		}

		/// <summary>Puts a file into a folder of the disc ("\" for the root).</summary>
		public void AddFile(string sourceFile, string discFolder)
		{
			if (!File.Exists(sourceFile))
				throw new FileNotFoundException("File to burn not found", sourceFile);
			files.Add(new KeyValuePair<string, string>(sourceFile, Clean(discFolder)));
		}

		public long CompilationSize
		{
			get { return files.Sum(f => new FileInfo(f.Key).Length); }
		}

		/// <summary>Writes the compilation on a worker thread; Progress goes from 0 to 100, then BurnDone.</summary>
		public void Burn()
		{
			if (Burning)
				throw new InvalidOperationException("Already burning");
			if (CompilationSize > Capacity)
				throw new InvalidOperationException("The compilation does not fit on the disc");
			cancel = false;
			Burning = true;
			string label = string.IsNullOrEmpty(DiscLabel) ? "disc-" + DateTime.Now.ToString("yyyyMMdd-HHmmss") : DiscLabel;
			string disc = Path.Combine(DriveFolder, string.Join("_", label.Split(Path.GetInvalidFileNameChars())));
			var todo = files.ToList();
			var dirs = folders.ToList();
			new Thread(() => Write(disc, dirs, todo)) { IsBackground = true, Name = "FolderDrive burn" }.Start();
		}

		public void Cancel()
		{
			cancel = true;
		}

		void Write(string disc, List<string> dirs, List<KeyValuePair<string, string>> todo)
		{
			BurnDoneEventArgs done;
			try
			{
				Directory.CreateDirectory(disc);
				foreach (string dir in dirs)
					Directory.CreateDirectory(Path.Combine(disc, dir));
				Progress?.Invoke(this, new BurnProgressEventArgs(0));
				for (int i = 0; i < todo.Count && !cancel; i++)
				{
					string target = Path.Combine(disc, todo[i].Value);
					Directory.CreateDirectory(target);
					File.Copy(todo[i].Key, Path.Combine(target, Path.GetFileName(todo[i].Key)), true);
					Progress?.Invoke(this, new BurnProgressEventArgs((i + 1) * 100 / todo.Count));
				}
				done = new BurnDoneEventArgs(!cancel, cancel, null, disc);
			}
			catch (Exception ex)
			{
				done = new BurnDoneEventArgs(false, false, ex.Message, disc);
			}
			Burning = false;
			BurnDone?.Invoke(this, done);
		}

		static string Clean(string discPath)
		{
			return (discPath ?? "").Replace('\\', '/').Trim('/');
		}
	}
}

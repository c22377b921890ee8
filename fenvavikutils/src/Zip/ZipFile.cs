using System;
using System.IO;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

namespace fenvavik.utils
{
	/// <summary>
	/// Zip archives of the program (order zips, the error log zip, catalogs, materials), on
	/// SharpZipLib. Entries are stored flat, by file name. An empty password means none.
	/// </summary>
	public class ZipFile
	{
		private const int NivelPorDefecto = 6;

		private readonly string zipPath;
		private readonly string folder;

		/// <summary>
		/// Raised once before the first entry, with the number of files.
		/// </summary>
		public event ZipStartEventHandler ZipStart;
		/// <summary>
		/// Raised for each file before it is stored, with its path and a stream to read it.
		/// </summary>
		public event ZipEntryEventHandler ZipEntry;
		/// <summary>
		/// Raised at the end, whether the archive was made or not.
		/// </summary>
		public event ZipEndEventHandler ZipEnd;

		public ZipFile()
		{
		}

		/// <summary>
		/// The archive and the folder that unZip fills.
		/// </summary>
		public ZipFile(string zipPath, string folder)
		{
			this.zipPath = zipPath;
			this.folder = folder;
		}

		/// <summary>
		/// Extracts the archive into the folder, overwriting files of the same name.
		/// </summary>
		public void unZip()
		{
			UnZipFiles(zipPath, folder, "", false);
		}

		/// <summary>
		/// Stores the files into the archive given to the constructor; level 0 (store) to 9.
		/// </summary>
		public bool doZip(string[] files, int level, string password)
		{
			return Comprimir(files, zipPath, level, password, false);
		}

		public bool doZipWithPass(string[] files, string zipFile, string password)
		{
			return Comprimir(files, zipFile, NivelPorDefecto, password, false);
		}

		/// <summary>
		/// As doZipWithPass, raising ZipStart, ZipEntry for each file and ZipEnd.
		/// </summary>
		public bool doZipWithEvents(string[] files, string zipFile, string password)
		{
			return Comprimir(files, zipFile, NivelPorDefecto, password, true);
		}

		/// <summary>
		/// Extracts zipPathAndFile into outputFolder (made if missing); deleteZipFile removes the
		/// archive once it is extracted.
		/// </summary>
		public static void UnZipFiles(string zipPathAndFile, string outputFolder, string password, bool deleteZipFile)
		{
			Directory.CreateDirectory(outputFolder);
			FastZip zip = new FastZip();
			if (!string.IsNullOrEmpty(password))
				zip.Password = password;
			zip.ExtractZip(zipPathAndFile, outputFolder, null);
			if (deleteZipFile)
				File.Delete(zipPathAndFile);
		}

		private bool Comprimir(string[] files, string zipFile, int level, string password, bool events)
		{
			bool ok = false;
			int done = 0;
			if (events && ZipStart != null)
				ZipStart(this, new ZipEventArgs(files.Length));
			try
			{
				using (ZipOutputStream zip = new ZipOutputStream(File.Create(zipFile)))
				{
					zip.SetLevel(level);
					if (!string.IsNullOrEmpty(password))
						zip.Password = password;
					foreach (string file in files)
					{
						if (events && ZipEntry != null)
						{
							using (FileStream leer = File.OpenRead(file))
							{
								ZipEntry(this, new ZipEventArgs(files.Length, done + 1, file, leer));
							}
						}
						ICSharpCode.SharpZipLib.Zip.ZipEntry entry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(Path.GetFileName(file));
						entry.DateTime = File.GetLastWriteTime(file);
						zip.PutNextEntry(entry);
						using (FileStream input = File.OpenRead(file))
						{
							StreamUtils.Copy(input, zip, new byte[81920]);
						}
						zip.CloseEntry();
						done++;
					}
					zip.Finish();
				}
				ok = true;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("ZipFile: " + ex.Message);
			}
			finally
			{
				if (events && ZipEnd != null)
					ZipEnd(this, new ZipEventArgs(files.Length, done));
			}
			return ok;
		}
	}
}

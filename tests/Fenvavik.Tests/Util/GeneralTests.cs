/*
 * Checks three utilities: NaturalSorter, FileManager.CopyTree under the IfNewer policy, and
 * IniFile read-back. Each test that touches disk uses its own temp path and removes it in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using fenvavik.utils;
using fenvavik.utils.FileManagement;
using fenvavik.utils.INI;
using Xunit;

namespace Fenvavik.Tests.Util
{
	public class GeneralTests
	{
		[Fact]
		public void NaturalSorterOrdersNumbersByValueAndLettersIgnoringCase()
		{
			List<string> names = new List<string> { "foto10.jpg", "Foto2.jpg", "foto1.jpg", "album", "foto02b.jpg" };
			names.Sort(new NaturalSorter());
			// Numbers compare by value, so foto10 comes after Foto2, and case is ignored, so Foto2
			// sits between foto1 and foto02b.
			Assert.Equal(new[] { "album", "foto1.jpg", "Foto2.jpg", "foto02b.jpg", "foto10.jpg" }, names);
		}

		[Fact]
		public void CopyTreeIfNewerKeepsNewerFilesAtTheDestinationAndCopiesTheRest()
		{
			string root = Path.Combine(Path.GetTempPath(), "copy" + Guid.NewGuid().ToString("N"));
			string source = Path.Combine(root, "src"), dest = Path.Combine(root, "dst");
			try
			{
				Directory.CreateDirectory(Path.Combine(source, "Cliparts"));
				File.WriteAllText(Path.Combine(source, "a.txt"), "new a");
				File.WriteAllText(Path.Combine(source, "Cliparts", "b.txt"), "b");
				Directory.CreateDirectory(dest);
				File.WriteAllText(Path.Combine(dest, "a.txt"), "user a");
				// The destination a.txt is dated a day ahead, so it counts as newer than the
				// source copy and must be kept.
				File.SetLastWriteTimeUtc(Path.Combine(dest, "a.txt"), DateTime.UtcNow.AddDays(1));

				FileManager manager = new FileManager();
				manager.FileOverwritePolicy = OverwritePolicy.IfNewer;
				manager.AttributesPolicy = FileAttributesPolicy.NormalInDestination;
				List<int> progress = new List<int>();
				manager.CopyProgress += new OnCopyProgressEvent(percent => progress.Add(percent));
				manager.CopyTree(source, dest);

				Assert.Equal("user a", File.ReadAllText(Path.Combine(dest, "a.txt")));
				Assert.Equal("b", File.ReadAllText(Path.Combine(dest, "Cliparts", "b.txt")));
				// The last progress report must be 100.
				Assert.Equal(100, progress[progress.Count - 1]);
				// 7 bytes: "user a" (6) plus "b" (1), counting the Cliparts subfolder.
				Assert.Equal(7UL, FileManager.GetDirectorySize(dest, true));
			}
			finally
			{
				if (Directory.Exists(root)) Directory.Delete(root, true);
			}
		}

		[Fact]
		public void IniFileReadsBackWhatItWroteBySectionAndFallsBackToTheDefault()
		{
			string file = Path.GetTempFileName();
			try
			{
				IniFile ini = new IniFile(file);
				ini.WriteValue("Gpars", "shpstrength", 0.75f);
				ini.WriteValue("Config", "SKIPmode", 2);
				ini.WriteValue("Gpars", "r", -1.5);
				// Writing the same key again overwrites it, and the sections keep the order they
				// were first written in: Gpars, then Config.
				ini.WriteValue("Gpars", "shpstrength", 0.25f);

				IniFile read = new IniFile(file);
				Assert.Equal(new[] { "Gpars", "Config" }, read.GetSectionNames());
				Assert.Equal(0.25, read.GetDouble("Gpars", "shpstrength", 0.5), 5);
				Assert.Equal(-1.5, read.GetDouble("Gpars", "r", 0.0), 5);
				Assert.Equal(2, read.GetInt32("Config", "SKIPmode", 0));
				// Missing keys give the default, and a key from Gpars is not found under Config.
				Assert.Equal(1, read.GetInt32("Config", "SHPmode", 1));
				Assert.Equal(0.5, read.GetDouble("Config", "shpstrength", 0.5), 5);
			}
			finally { File.Delete(file); }
		}
	}
}

using System;
using System.Collections.Generic;
using System.IO;
using fenvavik.utils;
using fenvavik.utils.FileManagement;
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
				File.SetLastWriteTimeUtc(Path.Combine(dest, "a.txt"), DateTime.UtcNow.AddDays(1));

				FileManager manager = new FileManager();
				manager.FileOverwritePolicy = OverwritePolicy.IfNewer;
				manager.AttributesPolicy = FileAttributesPolicy.NormalInDestination;
				List<int> progress = new List<int>();
				manager.CopyProgress += new OnCopyProgressEvent(percent => progress.Add(percent));
				manager.CopyTree(source, dest);

				Assert.Equal("user a", File.ReadAllText(Path.Combine(dest, "a.txt")));
				Assert.Equal("b", File.ReadAllText(Path.Combine(dest, "Cliparts", "b.txt")));
				Assert.Equal(100, progress[progress.Count - 1]);
				Assert.Equal(7UL, FileManager.GetDirectorySize(dest, true));
			}
			finally
			{
				if (Directory.Exists(root)) Directory.Delete(root, true);
			}
		}
	}
}

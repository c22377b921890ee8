using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using fenvavik.CommonControls;
using fenvavik.iDesk;
using fenvavik.utils;
using Fenvavik.Tests.Checkout;
using Fenvavik.Tests.IDesk;
using Xunit;

namespace Fenvavik.Tests.Prints
{
	/// <summary>
	/// The photos iDesk lists from a folder, whatever the case of their extension (as on Windows).
	/// </summary>
	public class PhotoListTests
	{
		static readonly string[] Photos = { "UP1.JPG", "p1.jpg" };

		static string Folder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "case" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			foreach (string name in Photos.Concat(new[] { "notes.txt" }))
				File.WriteAllBytes(Path.Combine(folder, name), new byte[0]);
			return folder;
		}

		// The folder selection WorkFlowNew opens on the folder last chosen.
		[Fact]
		public void TheFolderSelectionListsUpperAndLowerCaseExtensions()
		{
			string folder = Folder();
			using (WorkFlowHarness h = new WorkFlowHarness())
			{
				h.Leftovers.Add(folder);
				SelectFolderControllerNew select = h.Get<SelectFolderControllerNew>("oSelectFolderControl");
				select.InitialPath = folder;
				h.Get<Form>("myForm").Show();
				h.Flow.ShowView(select);
				SelectPicturesViewControl pictures = ((SelectFolderControlNew)select.Control).selectPicturesViewControl1;
				OfflineIDesk.Pump(() => pictures.Paths != null && pictures.Paths.Length > 0);

				Assert.Equal(Photos, pictures.Paths.Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
			}
		}

		// The print screen's "Add photos" dialog, on the same folder.
		[Fact]
		public void ThePrintScreensAddPhotosDialogListsUpperAndLowerCaseExtensions()
		{
			string folder = Folder();
			using (PrintsScreen screen = new PrintsScreen())
			{
				string[] listed = null;
				// the dialog opens on the current folder
				string current = Environment.CurrentDirectory;
				Environment.CurrentDirectory = folder;
				// the files it lists are read, then it is cancelled once Mono's file view has made their thumbnails
				// (its thumbnail thread and its closing wait for each other); after 10 s at the latest
				DateTime limit = DateTime.Now.AddSeconds(10), listedAt = DateTime.MaxValue;
				Timer look = new Timer { Interval = 100 };
				look.Tick += delegate
				{
					Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
					ListView files = dialog == null ? null : OfflineIDesk.Descendants(dialog).OfType<ListView>().FirstOrDefault(l => l.Items.Count > 0);
					if (files != null && listed == null)
					{
						listed = files.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
						listedAt = DateTime.Now;
					}
					if (dialog == null || (DateTime.Now < listedAt.AddSeconds(1) && DateTime.Now < limit))
						return;
					look.Dispose();
					OfflineIDesk.Descendants(dialog).OfType<Button>().Single(b => b.DialogResult == DialogResult.Cancel).PerformClick();
				};
				look.Start();
				((iDeskPrintControlNew)screen.Control.Control).btnAddMore.PerformClick();
				Environment.CurrentDirectory = current;

				Assert.Equal(Photos, listed.OrderBy(n => n, StringComparer.Ordinal));
			}
			Directory.Delete(folder, true);
		}
	}
}

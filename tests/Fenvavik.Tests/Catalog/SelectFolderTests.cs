/*
 * Drives the photo folder picker inside a shown form. It builds temp folders of small JPEGs and
 * points the controller at them, either directly through InitialPath or by opening its drive tree
 * node by node. It then waits, pumping messages, for the view's all-pictures-loaded event. Checks
 * cover natural name order, the progress label and bar, the selection the next button hands on,
 * and the order of subfolders in the tree. Each test calls controller.Reset before the form is
 * disposed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using fenvavik.CommonControls;
using fenvavik.utils;
using fenvavik.utils.Image;
using Fenvavik.Tests.CommonUI;
using Xunit;

namespace Fenvavik.Tests.Catalog
{
	public class SelectFolderTests
	{
		/// <summary>
		/// Makes a new temp folder and writes every name as a 40x30 steel-blue JPEG whatever its
		/// extension, so "notas.txt" holds JPEG data and can only be left out because of its
		/// extension.
		/// </summary>
		static string PhotoFolder(params string[] names)
		{
			string folder = CatalogServers.NewDataFolder();
			foreach (string name in names)
				using (Bitmap bmp = new Bitmap(40, 30))
				{
					using (Graphics g = Graphics.FromImage(bmp))
						g.Clear(Color.SteelBlue);
					bmp.Save(Path.Combine(folder, name), System.Drawing.Imaging.ImageFormat.Jpeg);
				}
			return folder;
		}

		/// <summary>
		/// Polls for up to 20 seconds, pumping messages so events raised through the UI thread can
		/// run; a timeout returns quietly and the assertions that follow report the failure.
		/// </summary>
		static void WaitFor(Func<bool> done)
		{
			DateTime limit = DateTime.Now.AddSeconds(20);
			while (!done() && DateTime.Now < limit)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}

		// The photo source: the folder chosen in the tree shows its photos in the order people read their names,
		// two are picked, and "next" hands on their paths and thumbnails.
		[Fact]
		public void PhotosOfTheFolderShowInNaturalOrderAndThePickedOnesArePassedOn()
		{
			// A plain string sort would give foto1, foto10, foto2, while the expected natural
			// order is foto1, foto2, foto10; the .txt file is excluded by the "jpg" extension
			// filter.
			string folder = PhotoFolder("foto10.jpg", "foto2.jpg", "foto1.jpg", "notas.txt");
			SelectFolderAppearanceNew appearance = (SelectFolderAppearanceNew)UiTestHelper.LoadAppearance(Path.Combine("Config", "SelectFolder", "SelectFolder.xml"), typeof(SelectFolderAppearanceNew));
			iDeskToolbarAppearance toolbar = (iDeskToolbarAppearance)UiTestHelper.LoadAppearance(Path.Combine("Config", "Common", "iDeskToolbarAppearanceConfig.xml"), typeof(iDeskToolbarAppearance));
			SelectFolderControllerNew controller = new SelectFolderControllerNew(Path.Combine(UiTestHelper.DataFolder, "Img"), null, new ImageProcessing(),
				appearance, SelectPicturesSelectionMode.MultipleSelectMultipleFolders, new[] { "jpg" }, toolbar);
			bool loaded = false, passedOn = false;
			controller.OnRight1Click += delegate { passedOn = true; };
			SelectFolderControlNew view = (SelectFolderControlNew)controller.Control;
			// Subscribed before Show so the load that Show starts cannot finish unseen.
			view.selectPicturesViewControl1.OnAllPicturesLoaded += delegate { loaded = true; };
			using (Form form = new Form { Size = new Size(1024, 768) })
			{
				form.Controls.Add(view);
				form.Show();
				// InitialPath is set before Show, and LastSelectedPath is expected to equal it
				// afterwards.
				controller.InitialPath = folder;
				controller.Show();
				WaitFor(() => loaded);

				Assert.Equal(folder, controller.LastSelectedPath);
				Assert.Equal(new[] { "foto1.jpg", "foto2.jpg", "foto10.jpg" }, view.selectPicturesViewControl1.Paths.Select(Path.GetFileName).ToArray());
				// the last progress report is 100: "Loading..." and its bar go away
				Assert.False(view.lbLoadImagesProgress.Visible);
				Assert.False(view.pbLoadImagesProgress.Visible);

				// Toggling selects each photo by its full path; toggling the same path again would
				// unselect it.
				view.selectPicturesViewControl1.ToggleSelection(Path.Combine(folder, "foto2.jpg"));
				view.selectPicturesViewControl1.ToggleSelection(Path.Combine(folder, "foto10.jpg"));
				Assert.Equal(2, view.selectPicturesImageList1.SelectedPics.Length);
				view.ButtonRight1.PerformClick();
				Assert.True(passedOn);

				string[] paths;
				Bitmap[] thumbnails;
				controller.GetSelectedPathsAndBitmaps(out paths, out thumbnails);
				// The order of the handed-on paths is not asserted, so they are sorted by name
				// before comparing.
				Assert.Equal(new[] { "foto10.jpg", "foto2.jpg" }, paths.Select(Path.GetFileName).OrderBy(p => p).ToArray());
				Assert.Equal(2, thumbnails.Length);
				controller.Reset();
			}
		}

		// The folder tree: the drives are its roots, a folder opened shows its subfolders in the order people read
		// their names, and clicking one shows its photos.
		[Fact]
		public void TheTreeOpensFromTheDriveAndShowsTheClickedFolderPhotos()
		{
			// The folders are created as rollo10, rollo2, rollo1 so that creation order, plain
			// string order and the expected natural order all differ.
			string parent = CatalogServers.NewDataFolder();
			foreach (string name in new[] { "rollo10", "rollo2", "rollo1" })
				Directory.CreateDirectory(Path.Combine(parent, name));
			string rollo2 = Path.Combine(parent, "rollo2");
			// Each photo is made in its own temp folder and copied into rollo2, b before a, so the
			// expected a, b order comes from sorting.
			foreach (string name in new[] { "b.jpg", "a.jpg" })
				File.Copy(Path.Combine(PhotoFolder(name), name), Path.Combine(rollo2, name));
			SelectFolderAppearanceNew appearance = (SelectFolderAppearanceNew)UiTestHelper.LoadAppearance(Path.Combine("Config", "SelectFolder", "SelectFolder.xml"), typeof(SelectFolderAppearanceNew));
			iDeskToolbarAppearance toolbar = (iDeskToolbarAppearance)UiTestHelper.LoadAppearance(Path.Combine("Config", "Common", "iDeskToolbarAppearanceConfig.xml"), typeof(iDeskToolbarAppearance));
			SelectFolderControllerNew controller = new SelectFolderControllerNew(Path.Combine(UiTestHelper.DataFolder, "Img"), null, new ImageProcessing(),
				appearance, SelectPicturesSelectionMode.MultipleSelectMultipleFolders, new[] { "jpg" }, toolbar);
			SelectFolderControlNew view = (SelectFolderControlNew)controller.Control;
			bool loaded = false;
			view.selectPicturesViewControl1.OnAllPicturesLoaded += delegate { loaded = true; };
			using (Form form = new Form { Size = new Size(1024, 768) })
			{
				form.Controls.Add(view);
				form.Show();
				controller.Show();
				// Root nodes are found by their Tag equal to the drive root, so the drive list
				// must be loaded before the search.
				controller.CheckForNewUnits();

				// from the drive down, as the user opens each folder
				TreeNode node = view.treeControl.Nodes.Cast<TreeNode>().Single(n => (string)n.Tag == Path.GetPathRoot(parent));
				// The path below the drive root is split into folder names, and each node is
				// expanded to load its children before the next name is looked up by Text.
				foreach (string name in parent.Substring(Path.GetPathRoot(parent).Length).Split(Path.DirectorySeparatorChar))
				{
					node.Expand();
					node = node.Nodes.Cast<TreeNode>().Single(n => n.Text == name);
				}
				node.Expand();
				Assert.Equal(new[] { "rollo1", "rollo2", "rollo10" }, node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

				// Index 1 is rollo2, given the order asserted just above.
				view.treeControl.SelectedNode = node.Nodes[1];
				WaitFor(() => loaded);
				Assert.Equal(rollo2, controller.LastSelectedPath);
				Assert.Equal(new[] { "a.jpg", "b.jpg" }, view.selectPicturesViewControl1.Paths.Select(Path.GetFileName).ToArray());
				controller.Reset();
			}
		}
	}
}

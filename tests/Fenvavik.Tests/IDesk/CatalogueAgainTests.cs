/*
 * Builds the catalogue navigator on a shown form over a test database holding one album in folder
 * 2. It sets the collections twice, as iDesk does, then goes home and opens the Albums folder by
 * invoking the folder tile's private click handler. It then asserts that the album's tile appears
 * exactly once and that a later GoHome shows the Albums folder again. Application.DoEvents after
 * each step lets the form handle its pending messages before the control tree is searched.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using fenvavik.CommonControls;
using fenvavik.iDesk;
using fenvavik.PRBDManager.Albums;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;
using fenvavik.utils.Database;
using Fenvavik.Tests.CommonUI;
using Fenvavik.Tests.Database;
using Xunit;

namespace Fenvavik.Tests.IDesk
{
	public class CatalogueAgainTests
	{
		// iDesk sets the catalogue at LoadViews and again after the catalogue load: a folder then shows its album
		// once, and the module selection's GoHome opens the catalogue again after a folder was chosen.
		[Fact]
		public void ACatalogueSetAgainShowsEachProductOnceAndOpensAgainFromTheModules()
		{
			AccessDatabase bd = TestDatabase.Create();
			Album album = new Album { IDProducto = 201, CodigoProducto = "A20x20", Nombre = "Album 20x20", IdCarpeta = 2, MinHojas = 10 };
			new AlbumControl(bd).insertAccess(ref album, 7, true);
			// Folder 1 is the root (parent 0); folders 2 and 3 hang below it, ordered by
			// FolderOrder.
			FolderStruct[] folders =
			{
				new FolderStruct { IdFolder = 1, IdParentFolder = 0, FolderName = "Catalogue", FolderIcon = "" },
				new FolderStruct { IdFolder = 2, IdParentFolder = 1, FolderName = "Albums", FolderIcon = "", FolderOrder = 1 },
				new FolderStruct { IdFolder = 3, IdParentFolder = 1, FolderName = "Gifts", FolderIcon = "", FolderOrder = 2 },
			};
			iDeskCatalogNavigatorAppearance appearance = (iDeskCatalogNavigatorAppearance)UiTestHelper.LoadAppearance(Path.Combine("Config", "iDeskCatalogNavigator", "CatalogNavigatorConfig.xml"), typeof(iDeskCatalogNavigatorAppearance));
			iDeskToolbarAppearance toolbar = (iDeskToolbarAppearance)UiTestHelper.LoadAppearance(Path.Combine("Config", "Common", "iDeskToolbarAppearanceConfig.xml"), typeof(iDeskToolbarAppearance));
			// The price format "{0:0.00} EUR" shows prices with two decimals followed by EUR.
			iDeskCatalogNavigatorControler navigator = new iDeskCatalogNavigatorControler(Path.Combine(UiTestHelper.DataFolder, "Img"), null, appearance, toolbar, new fenvavik.iDesk.Config { UseWebService = false }, bd, "{0:0.00} EUR");
			using (Form form = new Form { Size = new System.Drawing.Size(1024, 768) })
			{
				form.Controls.Add(navigator.Control);
				form.Show();
				navigator.setColecciones(folders, new[] { album }, new Composition[0], new Gift[0], false);
				// The same data is set a second time. If the products were added again, the
				// assertion below would find two A20x20 tiles instead of one.
				navigator.setColecciones(folders, new[] { album }, new Composition[0], new Gift[0], false);
				navigator.GoHome();
				navigator.Show();
				Application.DoEvents();

				// Descendants walks the whole control tree. OnFolder_Click is non-public, so it is
				// reached by reflection and given the folder tile itself as sender.
				FolderViewerControl albums = OfflineIDesk.Descendants(navigator.View).OfType<FolderViewerControl>().First(f => f.FolderData.Folder.IdFolder == 2);
				albums.GetType().GetMethod("OnFolder_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(albums, new object[] { albums, EventArgs.Empty });
				Application.DoEvents();
				Assert.Equal(new[] { "A20x20" }, OfflineIDesk.Descendants(navigator.View).OfType<ProductViewerControl>().Select(p => p.Product.CodigoProducto).ToArray());

				navigator.GoHome();
				Application.DoEvents();
				// At least one visible folder tile for folder 2 must exist after going home.
				Assert.Contains(OfflineIDesk.Descendants(navigator.View).OfType<FolderViewerControl>(), f => f.Visible && f.FolderData.Folder.IdFolder == 2);
			}
		}
	}
}

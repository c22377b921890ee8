using System.IO;
using System.Linq;
using fenvavik.iDesk;
using fenvavik.iDesk.Common.Constants;
using fenvavik.PRBDManager.Albums;
using fenvavik.ProductModel.Products;
using Fenvavik.Tests.Engine;
using Fenvavik.Tests.IDesk;
using Xunit;

namespace Fenvavik.Tests.Catalog
{
	public class OfflineTemplateTests
	{
		// Offline, an album whose template is where the catalogue download puts it (the row keeps the path within
		// the catalogue folder, "\Albums\..."), is offered in the catalogue and can be carried on.
		[Fact]
		public void OfflineAnAlbumWithItsTemplateInTheCatalogueFolderCanBeChosen()
		{
			string plantilla = Path.Combine(iDeskConstants.GetCatalogoPath(true), "Albums", "A20X20.tpl");
			Directory.CreateDirectory(Path.GetDirectoryName(plantilla));
			File.WriteAllText(plantilla, AlbumDePrueba.Plantilla);
			try
			{
				using (OfflineIDesk idesk = new OfflineIDesk(prepare: bd =>
				{
					Album album = new AlbumControl(bd).findAlbumByProductCode("A20X20");
					album.Path = "\\Albums\\A20X20.tpl";
					new AlbumControl(bd).modifyAccess(ref album, false);
				}))
				{
					idesk.Click("btnNewComposition");
					iDeskCatalogNavigatorControler navigator = OfflineIDesk.Field<iDeskCatalogNavigatorControler>(idesk.Workflow, "oCatalogNavigatorControl");

					navigator.SelectedProduct = OfflineIDesk.Field<Album[]>(idesk.Workflow, "oAlbumList").Single(a => a.CodigoProducto == "A20X20");

					Assert.True(navigator.EnableContinue);
				}
			}
			finally
			{
				File.Delete(plantilla);
			}
		}
	}
}

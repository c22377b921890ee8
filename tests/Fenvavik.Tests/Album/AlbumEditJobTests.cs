using Fenvavik.Tests.Engine;
using iDeskAlbum.Operacion;
using PhotoProducts.Albums;
using Xunit;

namespace Fenvavik.Tests.Albums
{
	public sealed partial class AlbumControllerTests
	{
		// "Your products" edits an album job again, and removes it, from the work folder the job names
		// (WorkFlowNew.OnViewMoreProducts_ButtonEditJobClick, iDeskMoreProductsControllerNew): the job the
		// editor adds to the order names its catalogue folder (it named none, and Edit ended iDesk on 'savePath').
		[Fact]
		public void AnAlbumJobNamesTheFolderItIsEditedFrom()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			EditorConFoto(prueba);

			controlador.PostAppCommand(IdComando.PREPARAR_PEDIDO);

			Assert.True(Esperar(iDeskAlbumState.Finished, 40000));
			Assert.Equal(controlador.CatalogPath, controlador.Order.JobList[0].WorkPath);
			prueba.Dispose();
		}

		// An album job edited again (EditJobId) and confirmed replaces its frames in the order: they were
		// added again on each confirm, and the iof.xml an order sent by FTP carries listed them each time.
		[Fact]
		public void AnAlbumEditedAndConfirmedAgainKeepsItsFramesOnce()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			EditorConFoto(prueba);
			controlador.PostAppCommand(IdComando.PREPARAR_PEDIDO);
			Assert.True(Esperar(iDeskAlbumState.Finished, 40000));
			fenvavik.OrderModel.Order pedido = controlador.Order;
			controlador.Dispose();
			estados.Clear();

			EditorConFoto(prueba, delegate { controlador.Order = pedido; controlador.EditJobId = pedido.JobList[0].JobID.ToString(); });
			controlador.PostAppCommand(IdComando.PREPARAR_PEDIDO);

			Assert.True(Esperar(iDeskAlbumState.Finished, 40000));
			Assert.Single(pedido.JobList);
			Assert.Single(pedido.FrameList);
			prueba.Dispose();
		}
	}
}

using System.Collections.Generic;
using System.IO;
using Fenvavik.Tests.Engine;
using iDeskAlbum.Operacion;
using iDeskAlbum.Presentacion.Vistas;
using PhotoProducts.Albums;
using Xunit;

namespace Fenvavik.Tests.Albums
{
	public sealed partial class AlbumControllerTests
	{
		/// <summary>
		/// Two gifts made into one order each take a job id of their own: iDesk's cart and its edit,
		/// delete and upselling tell the order's jobs by it (the second one stopped the cart).
		/// </summary>
		[Fact]
		public void TwoGiftsInOneOrderTakeJobIdsOfTheirOwn()
		{
			AlbumDePrueba prueba = new AlbumDePrueba();
			File.WriteAllText(prueba.UbicacionPlantilla, PlantillaUnaHoja);
			fenvavik.OrderModel.Job[] anteriores = null;
			for (int i = 0; i < 2; i++)
			{
				List<iDeskGiftState> estados = new List<iDeskGiftState>();
				using (iDeskGiftControler regalo = IniciarRegalo(prueba.UbicacionPlantilla, estados))
				{
					Assert.True(Esperar(delegate { return VistaActiva() is VistaEditarGift; }, 20000));
					PonerFoto(regalo, (VistaEditarGift)VistaActiva());
					if (anteriores != null) regalo.Order.JobList = anteriores;
					regalo.PostAppCommand(IdComando.PREPARAR_PEDIDO);
					Assert.True(Esperar(delegate { return estados.Contains(iDeskGiftState.Finished); }, 40000));
					anteriores = regalo.Order.JobList;
				}
			}
			Assert.Equal(2, anteriores.Length);
			Assert.NotEqual(anteriores[0].JobID, anteriores[1].JobID);
			prueba.Dispose();
		}
	}
}

/*
 * Checks the composition summary's billing. The billable sheets are the greater of the sheets used
 * and the product minimum, and the order amount is billable sheets times unit price times copies.
 * With no argument, the copy count is CopiasSolicitadas.
 */
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Composicion;
using Xunit;

namespace Fenvavik.Tests.Engine
{
	public class SumarioComposicionTests : IClassFixture<AlbumDePrueba>
	{
		private readonly AlbumDePrueba prueba;

		public SumarioComposicionTests(AlbumDePrueba prueba)
		{
			this.prueba = prueba;
		}

		[Fact]
		public void AnOrderIsChargedAtLeastTheProductsMinimumSheets()
		{
			using (Album album = prueba.AbrirAlbum(prueba.CrearCatalogo()))
			{
				ComposicionAlbum composicion = prueba.Componer(album, false);
				composicion.Producto.HojasMinimo = 5;
				composicion.Producto.PrecioUnidad = 2m;
				composicion.CopiasSolicitadas = 3;

				SumarioComposicion sumario = composicion.ObtenerSumario();

				Assert.True(sumario.HojasUtilizadas < 5);
				Assert.Equal(5, sumario.HojasFacturables);
				// 5 billable sheets x 2 = 10 per copy; 2 copies give 20, and CopiasSolicitadas 3
				// gives 30.
				Assert.Equal(20m, sumario.CalcularImportePedido(2));
				Assert.Equal(30m, sumario.CalcularImportePedido());
			}
		}
	}
}

using System.Drawing;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.Presentacion;
using Xunit;

namespace Fenvavik.Tests.Engine
{
	public class PresentacionTests : IClassFixture<AlbumDePrueba>
	{
		private readonly AlbumDePrueba prueba;

		public PresentacionTests(AlbumDePrueba prueba)
		{
			this.prueba = prueba;
		}

		private sealed class ClasificadorSinFotos : IClasificadorFigura
		{
			public void ObtenerEstiloFigura(ContextoGrafico contexto, Capa capa, Figura figura, EstiloFigura estiloFigura)
			{
				if (CapasConocidas.EsCapaDeFotos(capa.Clave))
				{
					estiloFigura.OmitirFigura = true;
				}
			}
		}

		private static Bitmap Dibujar(VistaDiseño vista, PaginaComposicionBase hoja)
		{
			Bitmap miniatura = new Bitmap(100, 50);
			using (Graphics g = Graphics.FromImage(miniatura))
			{
				g.Clear(Color.Blue);
				vista.Dibujar(g, hoja, new Rectangle(0, 0, 100, 50));
			}
			return miniatura;
		}

		[Fact]
		public void AViewDrawsASheetIntoAThumbnailAsItsClassifierDecides()
		{
			CatalogoImagenes catalogo = prueba.CrearCatalogo();
			catalogo.AgregarArchivos(new string[] { prueba.CrearFoto("vista.png", 60, 40, Color.Red, 9) });
			ComposicionAlbum composicion = prueba.Componer(prueba.AbrirAlbum(catalogo), true);
			VistaDiseño vista = new VistaDiseño();

			// The cover (200 x 100 mm) fills the thumbnail: white paper, the red photo in its
			// frame (50,10)-(150,90) mm.
			using (Bitmap miniatura = Dibujar(vista, composicion.Hojas[0]))
			{
				Assert.Equal(Color.Red.ToArgb(), miniatura.GetPixel(50, 25).ToArgb());
				Assert.Equal(Color.White.ToArgb(), miniatura.GetPixel(10, 25).ToArgb());
			}
			// A classifier that leaves the photo layer out leaves the paper.
			vista.Clasificador = new ClasificadorSinFotos();
			using (Bitmap miniatura = Dibujar(vista, composicion.Hojas[0]))
			{
				Assert.Equal(Color.White.ToArgb(), miniatura.GetPixel(50, 25).ToArgb());
			}
		}
	}
}

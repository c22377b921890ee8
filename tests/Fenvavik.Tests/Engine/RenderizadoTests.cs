/*
 * Tests GDI rendering of album sheets to PNG. A TrabajoRenderizadoAlbum is built from a
 * composition and ParametrosTrabajoRenderizado, and TareaRenderizadoAlbum.Ejecutar returns one
 * HojaRenderizada per sheet file written. The tests check the output size, where the photo and
 * paper fall at 50 dpi, shadow placement, and that text stays inside its box. Pixel positions
 * convert as mm x 50 / 25.4.
 */
using System.Drawing;
using System.IO;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.Rendering.Gdi;
using Fenvavik.ImageAlbum.Renderizado;
using Xunit;

namespace Fenvavik.Tests.Engine
{
	public class RenderizadoTests : IClassFixture<AlbumDePrueba>
	{
		private readonly AlbumDePrueba prueba;

		public RenderizadoTests(AlbumDePrueba prueba)
		{
			this.prueba = prueba;
		}

		[Fact]
		public void ASheetRendersToAnImageOfItsSizeWithThePhotoInItsFrame()
		{
			CatalogoImagenes catalogo = prueba.CrearCatalogo();
			catalogo.AgregarArchivos(new string[] { prueba.CrearFoto("roja.png", 60, 40, Color.Red, 7) });
			ComposicionAlbum composicion = prueba.Componer(prueba.AbrirAlbum(catalogo), true);
			string salida = Path.Combine(prueba.Carpeta, "salida");
			Directory.CreateDirectory(salida);
			// Prefix A, job 7 and format Png give file names like A_007_001_cover.png.
			ParametrosTrabajoRenderizado parametros = new ParametrosTrabajoRenderizado(composicion, salida, "A", 7, "Png");
			parametros.DpiSalida = 50;
			TrabajoRenderizadoAlbum trabajo = new TrabajoRenderizadoAlbum(prueba.Traza, parametros);

			HojaRenderizada[] hojas = new TareaRenderizadoAlbum(trabajo).Ejecutar(new RenderizadorAlbumPng(), new ParametrosRenderizado(prueba.Traza));

			// Only the cover has content: one file, named after the job and the special sheet.
			Assert.Equal(1, hojas.Length);
			Assert.Equal("A_007_001_cover.png", hojas[0].NombreArchivo);
			using (Bitmap hoja = new Bitmap(hojas[0].Ubicacion))
			{
				// 200 x 100 mm at 50 dpi.
				Assert.Equal(new Size(394, 197), hoja.Size);
				// The frame (50,10)-(150,90) mm holds the red photo; the paper around it is white.
				Assert.Equal(Color.Red.ToArgb(), hoja.GetPixel(197, 98).ToArgb());
				// (110, 30) px is about (55.9, 15.2) mm, just inside the frame's top-left corner.
				Assert.Equal(Color.Red.ToArgb(), hoja.GetPixel(110, 30).ToArgb());
				// 60 px is about 30.5 mm, left of the frame edge at 50 mm; 190 px down is about
				// 96.5 mm, below the frame bottom at 90 mm.
				Assert.Equal(Color.White.ToArgb(), hoja.GetPixel(60, 98).ToArgb());
				Assert.Equal(Color.White.ToArgb(), hoja.GetPixel(197, 190).ToArgb());
			}
			// Tamaño equals the size of the written file on disk.
			Assert.Equal(new FileInfo(hojas[0].Ubicacion).Length, hojas[0].Tamaño);
		}

		[Fact]
		public void AShadedFrameCastsItsShadowBesideItAndStaysOnTop()
		{
			CatalogoImagenes catalogo = prueba.CrearCatalogo();
			catalogo.AgregarArchivos(new string[] { prueba.CrearFoto("sombra.png", 60, 40, Color.Red, 7) });
			ComposicionAlbum composicion = prueba.Componer(prueba.AbrirAlbum(catalogo), true);
			// Shadow is turned on for frame f1 of the cover before rendering.
			composicion.Hojas[0].ObtenerDiseño().Figuras.Buscar("f1").Estilo.Sombreado = true;
			string salida = Path.Combine(prueba.Carpeta, "sombra");
			Directory.CreateDirectory(salida);
			ParametrosTrabajoRenderizado parametros = new ParametrosTrabajoRenderizado(composicion, salida, "S", 1, "Png");
			parametros.DpiSalida = 50;

			HojaRenderizada[] hojas = new TareaRenderizadoAlbum(new TrabajoRenderizadoAlbum(prueba.Traza, parametros))
				.Ejecutar(new RenderizadorAlbumPng(), new ParametrosRenderizado(prueba.Traza));

			using (Bitmap hoja = new Bitmap(hojas[0].Ubicacion))
			{
				// The shadow is the frame (50,10)-(150,90) mm moved 1.5 mm right and down: a grey
				// strip right of the frame and below it; the photo covers the rest.
				Color derecha = hoja.GetPixel(297, 98);
				Color abajo = hoja.GetPixel(197, 179);
				// 297 px is about 150.9 mm, between the frame edge at 150 and the shadow edge at
				// 151.5. 179 px down is about 90.9 mm. Grey means equal channels darker than 220.
				Assert.True(derecha.R < 220 && derecha.R == derecha.G && derecha.G == derecha.B, "right of the frame " + derecha);
				Assert.True(abajo.R < 220 && abajo.R == abajo.G && abajo.G == abajo.B, "below the frame " + abajo);
				Assert.Equal(Color.Red.ToArgb(), hoja.GetPixel(197, 98).ToArgb());
				// 302 px is about 153.4 mm, past the shadow, so it is plain paper.
				Assert.Equal(Color.White.ToArgb(), hoja.GetPixel(302, 98).ToArgb());
			}
		}

		[Fact]
		public void TheTextOfATextFrameIsDrawnInsideItsBox()
		{
			// Composed without photos; only the sheet at index 2 has its title drawn.
			ComposicionAlbum composicion = prueba.Componer(prueba.AbrirAlbum(prueba.CrearCatalogo()), false);
			MarcoTexto titulo = (MarcoTexto)composicion.Hojas[2].ObtenerDiseño().Figuras.Buscar("t1");
			titulo.Texto = "MMMM";
			titulo.Fuente.Tamaño = 40f;
			titulo.Fuente.Color = Color.Blue;
			string salida = Path.Combine(prueba.Carpeta, "texto");
			Directory.CreateDirectory(salida);
			ParametrosTrabajoRenderizado parametros = new ParametrosTrabajoRenderizado(composicion, salida, "T", 1, "Png");
			parametros.DpiSalida = 50;

			HojaRenderizada[] hojas = new TareaRenderizadoAlbum(new TrabajoRenderizadoAlbum(prueba.Traza, parametros))
				.Ejecutar(new RenderizadorAlbumPng(), new ParametrosRenderizado(prueba.Traza));

			Assert.Equal(2, hojas.Length);
			// The second rendered file is the sheet with the title; job 1 gives the 001 in the
			// name.
			Assert.Equal("T_001_002_001.png", hojas[1].NombreArchivo);
			using (Bitmap hoja = new Bitmap(hojas[1].Ubicacion))
			{
				int azules = 0, azulesFuera = 0;
				for (int x = 0; x < hoja.Width; x++)
				{
					for (int y = 0; y < hoja.Height; y++)
					{
						Color c = hoja.GetPixel(x, y);
						// Blue text pixels: high blue, low red and green. Box (5,5)-(95,25) mm is
						// (9.8, 9.8)-(187, 49.2) px; the bounds allow about 2 px of slack for
						// antialiasing.
						if (c.B > 150 && c.R < 100 && c.G < 100)
						{
							// The box is (5,5)-(95,25) mm: (10,10)-(187,49) px.
							if (x >= 8 && x <= 189 && y >= 8 && y <= 51) azules++; else azulesFuera++;
						}
					}
				}
				Assert.True(azules > 50, "blue text pixels " + azules);
				Assert.Equal(0, azulesFuera);
				// The paper of this template is green.
				Assert.Equal(Color.Lime.ToArgb(), hoja.GetPixel(100, 150).ToArgb());
			}
		}
	}
}

/*
 * Exercises the editing operations of a composed album on the shared AlbumDePrueba fixture, whose
 * album has a cover and two normal sheets: one on the two-frame "doble" template and one holding
 * the text frame t1. Each test opens and composes its own album through the fixture. The tests
 * cover sheet navigation, adding and removing sheets against a range, template locks read from
 * XML, photo use counts and shifting, the text style shared through the frame's theme, and grey
 * and sepia adjustments applied when a photo is loaded.
 */
using System.Drawing;
using System.IO;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Atributos;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Figuras;
using Xunit;

namespace Fenvavik.Tests.Engine
{
	/// <summary>
	/// What the album editors do to a composition: walk its sheets, add and remove sheets, obey
	/// the template's locks, count the photos in use and shift them, and edit the text style.
	/// </summary>
	public class EdicionComposicionTests : IClassFixture<AlbumDePrueba>
	{
		/// <summary>
		/// Shared by all tests of the class; it supplies catalogs, albums and photos, and its
		/// folder (Carpeta) holds the files the tests write.
		/// </summary>
		private readonly AlbumDePrueba prueba;

		public EdicionComposicionTests(AlbumDePrueba prueba)
		{
			this.prueba = prueba;
		}

		[Fact]
		public void PageNavigationWalksTheSheetsAndStopsAtTheFirstAndTheLast()
		{
			ComposicionAlbum composicion = prueba.Componer(prueba.AbrirAlbum(prueba.CrearCatalogo()), false);
			ColeccionHojasComposicion hojas = composicion.Hojas;

			Assert.Same(hojas[0], hojas.Primera);
			Assert.Same(hojas[2], hojas.Ultima);
			// The cover is first; editing starts on the first normal sheet.
			Assert.Same(hojas[1], hojas.Inicial);
			// PaginaSiguiente exists both as a sheet property and as a collection method; past the
			// last sheet the collection form returns null instead of wrapping round.
			Assert.Same(hojas[2], hojas[1].PaginaSiguiente);
			Assert.Same(hojas[0], hojas.PaginaAnterior(hojas[1]));
			Assert.False(hojas[0].ExistePaginaAnterior);
			Assert.Null(hojas.PaginaSiguiente(hojas[2]));
			Assert.False(hojas[2].ExistePaginaSiguiente);
		}

		[Fact]
		public void SheetsAreAddedBesideANormalSheetAndRemovedFromTheEndDownToTheRange()
		{
			ComposicionAlbum composicion = prueba.Componer(prueba.AbrirAlbum(prueba.CrearCatalogo()), false);
			PaginaComposicion doble = (PaginaComposicion)composicion.Hojas[1];

			// The new sheet goes straight after doble, at index 2, pushing the title sheet to 3;
			// it reuses doble's template but gets its own design object.
			PaginaComposicion nueva = composicion.AgregarHojaDespues(doble);
			Assert.Same(nueva, composicion.Hojas[2]);
			Assert.Same(doble.Plantilla, nueva.Plantilla);
			Assert.NotSame(doble.ObtenerDiseño(), nueva.ObtenerDiseño());
			// Inserting before the first normal sheet gives cover, new sheet, doble, nueva, so two
			// steps forward from the returned sheet reach nueva.
			Assert.Same(nueva, composicion.AgregarHojaAntes((PaginaComposicion)composicion.ObtenerPrimeraHojaNormal()).PaginaSiguiente.PaginaSiguiente);

			// With 4 normal sheets now, a range of exactly 6 makes AgregarHojas add 2 and return
			// true.
			int agregadas;
			Assert.True(composicion.AgregarHojas(new RangoHojas(6, 6), out agregadas));
			Assert.Equal(2, agregadas);
			Assert.Equal(6, composicion.Hojas.ContarHojasNormales());

			// Selecting the last normal sheet lets the test check that removing a selected sheet
			// clears the selection.
			composicion.PaginaSeleccionada = composicion.ObtenerUltimaHojaNormal();
			int quitadas;
			// Bringing the count down to exactly 4 takes the last 2 normal sheets; the second call
			// finds nothing to remove and returns false.
			Assert.True(composicion.QuitarHojas(new RangoHojas(4, 4), out quitadas));
			Assert.Equal(2, quitadas);
			Assert.Equal(4, composicion.Hojas.ContarHojasNormales());
			// The cover stays and the selected sheet went with the removed ones.
			Assert.True(composicion.Hojas.Primera.EsTapa);
			Assert.False(composicion.ExistePaginaSeleccionada);
			Assert.False(composicion.QuitarHojas(new RangoHojas(4, 4), out quitadas));
		}

		[Fact]
		public void TheTemplateLocksTheBackgroundAndTheDesignOfItsSheetsAndHidesTemplatesFromThePicker()
		{
			Assert.True(prueba.AbrirAlbum(prueba.CrearCatalogo()).EsMultiplantilla);
			// The string replacement adds the lock and hidden attributes to the doble template
			// only, so its sheet ends up locked and the title sheet does not.
			string bloqueada = AlbumDePrueba.Plantilla.Replace("<Plantilla Clave=\"doble\"", "<Plantilla Clave=\"doble\" FondoBloqueado=\"1\" DiseñoBloqueado=\"1\" Oculta=\"1\"");
			string ubicacion = Path.Combine(prueba.Carpeta, "bloqueada.xml");
			File.WriteAllText(ubicacion, bloqueada);
			// The edited template is read from its own file and given a catalog before it is
			// composed.
			Album album = prueba.Gestor.RecuperarAlbum(prueba.Almacenamiento, new ProcesadorImagenesAlbumLead(prueba.Traza), ubicacion);
			album.EstablecerCatalogoImagenes(prueba.CrearCatalogo());
			ComposicionAlbum composicion = prueba.Componer(album, false);

			Assert.True(composicion.Hojas[1].EsFondoBloqueado);
			Assert.True(composicion.Hojas[1].EsDiseñoBloqueado);
			Assert.False(composicion.Hojas[2].EsFondoBloqueado);
			Assert.False(composicion.Hojas[2].EsDiseñoBloqueado);
			// With one of its two normal templates hidden there is nothing to pick from.
			Assert.False(album.EsMultiplantilla);
		}

		[Fact]
		public void UsageCountsTheFramesAndPapersShowingAPhotoAndAnEmptyImagePushesThePhotosOn()
		{
			CatalogoImagenes catalogo = prueba.CrearCatalogo();
			catalogo.AgregarArchivos(new string[] {
				prueba.CrearFoto("uso1.png", 30, 20, Color.Red, 1),
				prueba.CrearFoto("uso2.png", 30, 20, Color.Blue, 2),
				prueba.CrearFoto("uso3.png", 30, 20, Color.Green, 3) });
			ComposicionAlbum composicion = prueba.Componer(prueba.AbrirAlbum(catalogo), false);
			string[] claves = { catalogo.Archivos[0].Clave, catalogo.Archivos[1].Clave, catalogo.Archivos[2].Clave };
			ColeccionMarcosFoto marcos = composicion.Marcos;
			// The collection spans the frames of every sheet, 4 in this album. Use counting:
			// claves[0] is in frames 0 and 3 and on the paper of sheet 2, which makes 3; claves[1]
			// is used once and claves[2] not at all.
			Assert.Equal(4, marcos.Cuenta);
			marcos[0].EstablecerImagen(claves[0], 0f);
			marcos[1].EstablecerImagen(claves[1], 0f);
			marcos[3].EstablecerImagen(claves[0], 0f);
			composicion.Hojas[2].EstablecerImagenPapel(claves[0], 0f, 50f);

			// The counts are checked after this call, which recomputes them from the frames and
			// papers.
			composicion.ActualizarCuentaDeUsoImagenes();
			Assert.Equal(3, catalogo.ObtenerArchivoPorClave(claves[0]).CuentaUso);
			Assert.Equal(1, catalogo.ObtenerArchivoPorClave(claves[1]).CuentaUso);
			Assert.Equal(0, catalogo.ObtenerArchivoPorClave(claves[2]).CuentaUso);
			// Two of the three files are in use, and two entries come back.
			Assert.Equal(2, catalogo.IniciarDescargaArchivosUtilizados(true).Length);

			// The photos from the frame on move one frame forward, up to the first free frame.
			composicion.InsertarImagenVacia(marcos[0]);
			Assert.False(marcos[0].TieneImagen);
			Assert.Equal(claves[0], marcos[1].ClaveImagen);
			Assert.Equal(claves[1], marcos[2].ClaveImagen);
			Assert.Equal(claves[0], marcos[3].ClaveImagen);
		}

		[Fact]
		public void TheTextStyleTheEditorChangesIsTheOneTheTextFrameKeepsAndCopies()
		{
			ComposicionAlbum composicion = prueba.Componer(prueba.AbrirAlbum(prueba.CrearCatalogo()), false);
			MarcoTexto texto = (MarcoTexto)composicion.Hojas[2].ObtenerDiseño().Figuras.Buscar("t1");
			// The editor edits the text attribute of the frame's theme: the template's font.
			AtributoGrafico atributo = texto.ObtenerTema().EstiloTexto.Texto;
			Assert.Equal("DejaVu Sans", atributo.Fuente);
			// The flags combine with |=, so bold and italic are added to whatever style the font
			// already had.
			atributo.EstiloFuente |= EstiloFuente.Negrita | EstiloFuente.Cursiva;
			atributo.AlineacionTexto = AlineacionTexto.Derecha;
			atributo.TamañoFuente = MagnitudGrafica.Pt(20f);

			// The frame reads its size and alignment through the same theme attribute, so the
			// edits show without the frame being touched.
			Assert.Equal(20f, texto.Fuente.Tamaño);
			Assert.Equal(AlineacionTexto.Derecha, texto.Alineacion);
			// Duplicar carries the style over, and a Font built from it honours bold and italic.
			MarcoTexto copia = (MarcoTexto)texto.Duplicar();
			Assert.Equal(EstiloFuente.Negrita | EstiloFuente.Cursiva, copia.Fuente.EstiloFuente);
			Assert.Equal(AlineacionTexto.Derecha, copia.Alineacion);
			using (Font font = copia.Fuente.CrearFont())
			{
				Assert.True(font.Bold && font.Italic);
			}
			// Editing the copy leaves the original alone.
			copia.Fuente.EstiloFuente = EstiloFuente.Normal;
			Assert.Equal(EstiloFuente.Negrita | EstiloFuente.Cursiva, texto.Fuente.EstiloFuente);
		}
	

		[Fact]
		public void APhotoTurnedToGreyOrSepiaIsLoadedSoOnceItsCachedCopyIsRemoved()
		{
			CatalogoImagenes catalogo = prueba.CrearCatalogo();
			catalogo.AgregarArchivos(new string[] { prueba.CrearFoto("virada.png", 8, 8, Color.Red, 4) });
			Album album = prueba.AbrirAlbum(catalogo);
			ArchivoCatalogoImagenes archivo = catalogo.Archivos[0];
			GestorImagenesAlbum imagenes = album.GestorImagenes;
			// The first load shows the pure red the photo was made with.
			Assert.Equal(Color.Red.ToArgb(), ((Bitmap)imagenes.CargarImagen(archivo.Clave)).GetPixel(4, 4).ToArgb());

			// The adjustment takes effect when the photo is loaded, so the cached copy is removed
			// before each reload.
			archivo.Ajuste.Operaciones.TieneGrayScale = true;
			imagenes.RemoverItemCache(archivo.Clave);
			Color gris = ((Bitmap)imagenes.CargarImagen(archivo.Clave)).GetPixel(4, 4);
			// Equal channels mean grey; the band checks that the red became a mid-dark grey.
			Assert.True(gris.R == gris.G && gris.G == gris.B && gris.R > 60 && gris.R < 90, gris.ToString());

			// Sepia is turned on while grey is still set; the reload must show a warm tone, with
			// red above green and green above blue.
			archivo.Ajuste.Operaciones.TieneSepiaScale = true;
			imagenes.RemoverItemCache(archivo.Clave);
			Color sepia = ((Bitmap)imagenes.CargarImagen(archivo.Clave)).GetPixel(4, 4);
			Assert.True(sepia.R > sepia.G && sepia.G > sepia.B, sepia.ToString());
		}
	}
}

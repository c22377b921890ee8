/*
 * Renders composed sheets through the design view, the sheet viewer and the sheet, template, photo
 * and review lists, then checks pixels, items and selection events. The fixture makes photos in
 * solid colours, so a single pixel shows whether a frame, the paper or the background was drawn.
 * Nested classes change behaviour for single tests: a classifier that hides photo layers, a
 * comparer by width, and a subclass that exposes the red-eye editor's mouse handlers. Pixel
 * positions follow from the sheet being scaled into the drawing area.
 */
using System.Drawing;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Controles.EditorRedEyes;
using Fenvavik.ImageAlbum.Controles.ListaFotosAlbum;
using Fenvavik.ImageAlbum.Controles.ListaHojasAlbum;
using Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum;
using Fenvavik.ImageAlbum.Controles.ListaRevisarAlbum;
using Fenvavik.ImageAlbum.Controles.VisorHojaAlbum;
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

		/// <summary>
		/// Marks each figure on a layer that the known-layers check calls a photo layer to be
		/// skipped; figures on other layers are drawn.
		/// </summary>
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

		/// <summary>
		/// Clears to blue first so that any area the view leaves undrawn stays blue. The sheet is
		/// drawn into the whole 100 x 50 bitmap, and the caller disposes it.
		/// </summary>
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
				// At 0.5 px per mm the frame spans (25,5)-(75,45) px, so (50,25) is inside it;
				// (10,25), 20 mm across, is bare paper.
				Assert.Equal(Color.Red.ToArgb(), miniatura.GetPixel(50, 25).ToArgb());
				Assert.Equal(Color.White.ToArgb(), miniatura.GetPixel(10, 25).ToArgb());
			}
			// A classifier that leaves the photo layer out leaves the paper.
			vista.Clasificador = new ClasificadorSinFotos();
			using (Bitmap miniatura = Dibujar(vista, composicion.Hojas[0]))
			{
				// With the photo layer skipped, the frame centre shows the white paper.
				Assert.Equal(Color.White.ToArgb(), miniatura.GetPixel(50, 25).ToArgb());
			}
		}
	
		[Fact]
		public void TheSheetViewerShowsTheSheetAndWarnsOfAPhotoPrintedAtLowResolution()
		{
			CatalogoImagenes catalogo = prueba.CrearCatalogo();
			// 60 px across a 100 mm frame: far below the minimum resolution.
			catalogo.AgregarArchivos(new string[] { prueba.CrearFoto("visor.png", 60, 40, Color.Blue, 10) });
			ComposicionAlbum composicion = prueba.Componer(prueba.AbrirAlbum(catalogo), true);
			using (CtrlVisorHojaAlbum visor = new CtrlVisorHojaAlbum())
			using (Bitmap pantalla = new Bitmap(216, 116))
			{
				// 216 x 116 leaves 200 x 100 px for the paper, which is 1 px per mm.
				visor.Size = pantalla.Size;
				visor.TextoAlertaResolucion = "LOW";
				visor.CargarHoja(composicion.Hojas[0]);
				visor.DrawToBitmap(pantalla, new Rectangle(Point.Empty, pantalla.Size));

				// The paper fills the viewer less an 8 px border: the frame centre is blue.
				Assert.Equal(new Rectangle(8, 8, 200, 100), visor.ObtenerAreaPapel());
				// The frame spans (58,18)-(158,98) px, so (108,70) is well inside the blue photo.
				Assert.Equal(Color.Blue.ToArgb(), pantalla.GetPixel(108, 70).ToArgb());
				// Counts reddish pixels in the upper left of the frame; on a blue photo only the
				// warning can put them there.
				int rojos = 0;
				for (int x = 58; x < 108; x++)
					for (int y = 18; y < 40; y++)
						if (pantalla.GetPixel(x, y).R > 150 && pantalla.GetPixel(x, y).B < 100) rojos++;
				Assert.True(rojos > 0);
			}
		}
	
		[Fact]
		public void TheSheetListShowsEverySheetInMiniatureMarksTheActiveOneAndReportsTheSelection()
		{
			CatalogoImagenes catalogo = prueba.CrearCatalogo();
			catalogo.AgregarArchivos(new string[] { prueba.CrearFoto("lista.png", 60, 40, Color.Red, 11) });
			ComposicionAlbum composicion = prueba.Componer(prueba.AbrirAlbum(catalogo), true);
			using (CtrlListaHojasAlbum lista = new CtrlListaHojasAlbum())
			{
				lista.CreateControl();
				// The thumbnails match the size used in the drawing test, so (50,25) is again the
				// cover frame's red photo.
				lista.TamañoMiniaturas = new Size(100, 50);
				lista.ColorMarcador = Color.Lime;
				PaginaComposicionBase elegida = null;
				lista.SeleccionModificada += delegate(object sender, ListaHojasSeleccionModificadaEventArgs e) { elegida = e.HojaSeleccionada; };

				lista.CargarComposicion(composicion, OpcionesListaHojasAlbum.Ninguna);

				Assert.Equal(composicion.Hojas.Cuenta, lista.Items.Count);
				Assert.Equal(Color.Red.ToArgb(), ((Bitmap)lista.LargeImageList.Images[0]).GetPixel(50, 25).ToArgb());
				lista.EstablecerHojaActiva(composicion.Hojas[0]);
				// Making the cover active draws the marker colour at the left edge of its
				// thumbnail.
				Assert.Equal(Color.Lime.ToArgb(), ((Bitmap)lista.LargeImageList.Images[0]).GetPixel(1, 25).ToArgb());
				// SeleccionarHoja raises the selection event, and ObtenerHojaSeleccionada then
				// returns the same sheet.
				lista.SeleccionarHoja(composicion.Hojas[1], true);
				Assert.Same(composicion.Hojas[1], elegida);
				Assert.Same(composicion.Hojas[1], lista.ObtenerHojaSeleccionada());
			}
		}
	
		[Fact]
		public void TheTemplateListOffersTheTemplatesOfTheSheetsKindWithTheirFrameCount()
		{
			ComposicionAlbum composicion = prueba.Componer(prueba.AbrirAlbum(prueba.CrearCatalogo()), false);
			using (CtrlListaPlantillasAlbum lista = new CtrlListaPlantillasAlbum())
			{
				lista.CreateControl();
				// A format string that is given each template's frame count.
				lista.TextoNumeroDeMarcos = "Frames: {0}";

				// A normal sheet: the two normal templates, not the cover.
				lista.CargarPlantillas(composicion.Hojas[1], true);

				// doble with 2 frames comes first, then titulo with 1.
				Assert.Equal(2, lista.Items.Count);
				Assert.Equal("Frames: 2", lista.Items[0].Text);
				Assert.Equal("Frames: 1", lista.Items[1].Text);
				Assert.Equal("titulo", ((PlantillaAlbum)lista.Items[1].Tag).Clave);
				// The green paper of the title template is drawn in its thumbnail.
				Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), ((Bitmap)lista.LargeImageList.Images[1]).GetPixel(25, 40).ToArgb());
			}
		}
	
		/// <summary>
		/// Orders photos by pixel width, narrowest first.
		/// </summary>
		private sealed class PorAnchura : IComparadorListaFotosAlbum
		{
			public int Comparar(ItemListaFotos item1, ItemListaFotos item2)
			{
				return item1.Archivo.TamañoPx.Width.CompareTo(item2.Archivo.TamañoPx.Width);
			}
		}

		[Fact]
		public void ThePhotoListShowsTheCatalogsPhotosSortsThemAndGivesTheSelectedOnes()
		{
			CatalogoImagenes catalogo = prueba.CrearCatalogo();
			catalogo.AgregarArchivos(new string[] {
				prueba.CrearFoto("ancha.png", 90, 30, Color.Red, 12), prueba.CrearFoto("estrecha.png", 30, 60, Color.Blue, 13) });
			using (CtrlListaFotosAlbum lista = new CtrlListaFotosAlbum())
			{
				lista.CreateControl();
				// Each item's text becomes the photo's pixel size, "W x H".
				lista.MostrarInfoFoto = TipoInfoFoto.Tamano;
				ItemListaFotos[] elegidas = null;
				lista.SeleccionModificada += delegate(object sender, ListaFotosSeleccionEventArgs e) { elegidas = e.FotosSeleccionadas; };

				lista.CargarCatalogo(catalogo);
				Assert.Equal("90 x 30", lista.Items[0].Text);
				// The 30 px wide photo, added second, moves to the top.
				lista.OrdenarFotos(new PorAnchura());

				Assert.Equal("30 x 60", lista.Items[0].Text);
				Assert.Equal(catalogo.Archivos[1], lista.ObtenerArchivos()[0]);
				// After sorting, index 1 is the wide photo, the catalog's first file; selecting it
				// raises the event with that file.
				lista.SeleccionarFoto(1, true);
				Assert.Equal(new string[] { catalogo.Archivos[0].Clave }, lista.ObtenerClavesFotosSeleccionadas());
				Assert.Same(catalogo.Archivos[0], Assert.Single(elegidas).Archivo);
				// Removing the items takes them out of the list; only the list is checked
				// afterwards.
				lista.QuitarFotos(lista.ObtenerFotosSeleccionadas());
				Assert.Null(lista.ObtenerFotoPorClave(catalogo.Archivos[0].Clave));
				Assert.Equal(1, lista.Items.Count);
			}
		}
	
		/// <summary>
		/// Exposes the protected mouse handlers so that a drag can be sent as press, move and
		/// release.
		/// </summary>
		private sealed class EditorRedEyesDePrueba : CtrlEditorRedEyes
		{
			public void Arrastrar(System.Drawing.Point desde, System.Drawing.Point hasta)
			{
				OnMouseDown(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, desde.X, desde.Y, 0));
				OnMouseMove(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 0, hasta.X, hasta.Y, 0));
				OnMouseUp(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, hasta.X, hasta.Y, 0));
			}
		}

		[Fact]
		public void ARedEyeRegionMarkedOnThePhotoIsCorrectedInThePreviewAndCanBeRemoved()
		{
			CatalogoImagenes catalogo = prueba.CrearCatalogo();
			catalogo.AgregarArchivos(new string[] { prueba.CrearFoto("ojos.png", 40, 20, Color.FromArgb(200, 40, 60), 14) });
			using (EditorRedEyesDePrueba editor = new EditorRedEyesDePrueba())
			using (CtrlPreviewRedEyes preview = new CtrlPreviewRedEyes())
			{
				// 200 x 100 is five times the 40 x 20 photo, so each photo pixel covers 5 x 5
				// screen pixels.
				editor.Size = new Size(200, 100);
				int modificaciones = 0;
				editor.AlModificarDiseño += delegate { modificaciones++; };
				// The editor and the preview load the same photo with a default adjustment.
				editor.CargarImagenRedEyes(null, catalogo.Archivos[0], new Fenvavik.Util.Imagenes.AjusteImagen());
				preview.CargarImagenRedEyes(null, catalogo.Archivos[0], new Fenvavik.Util.Imagenes.AjusteImagen());

				// The photo fills the 200 x 100 editor at 5x: a drag from (50,25) to (100,75) marks
				// the region (10,5)-(20,15) of the photo.
				editor.EstablecerModoAgregar();
				// In add mode this drag marks a new region: (50,25) / 5 = (10,5) and (100,75) / 5
				// = (20,15).
				editor.Arrastrar(new Point(50, 25), new Point(100, 75));
				Size total = Size.Empty;
				// LeerRegiones also fills total with the photo's pixel size, the space in which
				// the regions are measured.
				Rectangle[] regiones = editor.LeerRegiones(ref total);

				Assert.Equal(1, modificaciones);
				Assert.Equal(new Size(40, 20), total);
				Assert.Equal(new Rectangle(10, 5, 10, 10), Assert.Single(regiones));
				Assert.True(editor.ExisteSeleccion);
				// The preview recomputes its corrected image from regions given in photo pixels.
				preview.ActualizarImagen(total, regiones);
				// Inside the region the red drops to the mean of green and blue; outside it stays.
				Assert.Equal(Color.FromArgb(50, 40, 60).ToArgb(), preview.ImagenCorregida.GetPixel(15, 10).ToArgb());
				Assert.Equal(Color.FromArgb(200, 40, 60).ToArgb(), preview.ImagenCorregida.GetPixel(2, 2).ToArgb());

				// Deleting removes the selected region, the only one there is, so none remain.
				editor.ProcesarComando(Fenvavik.ImageAlbum.ComandosAlbum.EDITAR_ELIMINAR);
				Assert.False(editor.ExistenRegiones);
			}
		}
	
		[Fact]
		public void TheReviewListLeavesEmptyTextFramesOutOfTheSheetsItShows()
		{
			ComposicionAlbum composicion = prueba.Componer(prueba.AbrirAlbum(prueba.CrearCatalogo()), false);
			PaginaComposicionBase titulo = composicion.Hojas[2];
			// The fill makes the empty text frame visible in a thumbnail.
			titulo.ObtenerDiseño().Figuras.Buscar("t1").Estilo.ColorRelleno = Color.Blue;
			using (CtrlListaHojasAlbum hojas = new CtrlListaHojasAlbum())
			using (CtrlListaRevisarAlbum revisar = new CtrlListaRevisarAlbum())
			{
				hojas.CreateControl();
				revisar.CreateControl();
				PaginaComposicionBase elegida = null;
				revisar.SeleccionModificada += delegate(object sender, ListaRevisarSeleccionModificadaEventArgs e) { elegida = e.HojaSeleccionada; };

				hojas.CargarComposicion(composicion, OpcionesListaHojasAlbum.Ninguna);
				// Both lists load the same composition, so their thumbnails of sheet 2 can be
				// compared pixel for pixel.
				revisar.CargarComposicion(composicion, OpcionesListaRevisarAlbum.MostrarHojasVacias);

				// The text frame (5,5)-(95,25) mm at (25,7) px: drawn blue in the sheet list, left
				// out (green paper) in the review list while it has no text.
				Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)hojas.LargeImageList.Images[2]).GetPixel(25, 7).ToArgb());
				Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), ((Bitmap)revisar.LargeImageList.Images[2]).GetPixel(25, 7).ToArgb());
				// The review list exposes the composition's own image catalog.
				Assert.Same(composicion.CatalogoImagenes, revisar.ObtenerCatalogoImagenes());
				// Selecting with false still raises the selection event.
				revisar.SeleccionarHoja(titulo, false);
				Assert.Same(titulo, elegida);
			}
		}
	}
}

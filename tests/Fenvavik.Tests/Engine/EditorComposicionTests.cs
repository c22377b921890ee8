/*
 * Drives the composition editor control through its protected mouse handlers and its command
 * interface on a 400 x 300 pixel surface. A nested subclass turns points into press, move and
 * release events. Each test loads a sheet of a newly composed album, then checks selection,
 * deletion, dragging, alignment, template application, undo and redo, and the page navigation
 * palettes. Pixel positions follow from the sheet scale of 1.84 px per mm, which leaves a 16 px
 * margin on each side, with the 184 px tall sheet centred vertically from y = 58.
 */
using System.Drawing;
using System.Windows.Forms;
using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Controles.EditorComposicion;
using Xunit;

namespace Fenvavik.Tests.Engine
{
	public class EditorComposicionTests : IClassFixture<AlbumDePrueba>
	{
		private readonly AlbumDePrueba prueba;

		public EditorComposicionTests(AlbumDePrueba prueba)
		{
			this.prueba = prueba;
		}

		/// <summary>The editor with the mouse reachable, 400 x 300 pixels.</summary>
		private sealed class Editor : CtrlEditorComposicion
		{
			public Editor()
			{
				Size = new Size(400, 300);
			}

			/// <summary>
			/// A single move event between press and release carries the drag to its end point.
			/// </summary>
			public void Arrastrar(Point desde, Point hasta)
			{
				OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, desde.X, desde.Y, 0));
				OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, hasta.X, hasta.Y, 0));
				OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, hasta.X, hasta.Y, 0));
			}

			/// <summary>
			/// A click with no move: it selects the figure under the point, or clears the selection
			/// on empty paper.
			/// </summary>
			public void Pulsar(Point punto)
			{
				OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, punto.X, punto.Y, 0));
				OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, punto.X, punto.Y, 0));
			}
		}

		/// <summary>
		/// Makes a new catalog, album and composition on each call.
		/// </summary>
		private ComposicionAlbum Componer()
		{
			return prueba.Componer(prueba.AbrirAlbum(prueba.CrearCatalogo()), false);
		}

		[Fact]
		public void AFrameClickedAndDeletedComesBackWithUndoAndGoesAgainWithRedo()
		{
			ComposicionAlbum composicion = Componer();
			PaginaComposicionBase hoja = composicion.Hojas[1];
			using (Editor editor = new Editor())
			{
				int cambios = 0;
				// Counts every change the editor reports; delete, undo and redo account for the 3
				// asserted at the end.
				editor.AlModificarDiseño += delegate { cambios++; };
				editor.CargarHoja(hoja);
				// The 200 x 100 mm sheet fits the width less the margins: 368 px for 200 mm, centred,
				// so frame f2 (110,10)-(190,90) mm has its centre at (200 + 50 * 1.84, 150).
				editor.Pulsar(new Point(292, 150));
				Assert.True(editor.EsMarcoFotoSeleccionado);
				Assert.Equal("f2", editor.ObtenerMarcoFotoSeleccionado().Clave);

				// Deleting removes f2 from the design and drops the selection along with it.
				Assert.True(editor.ProcesarComando(ComandosAlbum.EDITAR_ELIMINAR));
				Assert.Null(hoja.ObtenerDiseño().Figuras.Buscar("f2"));
				Assert.False(editor.ExisteSeleccion);

				string descripcion;
				// The description of the undo entry is the name of the command that made it.
				Assert.True(editor.EsComandoHabilitado("EDITAR_DESHACER", out descripcion));
				Assert.Equal("EDITAR_ELIMINAR", descripcion);
				editor.ProcesarComando("EDITAR_DESHACER");
				MarcoFoto vuelto = (MarcoFoto)hoja.ObtenerDiseño().Figuras.Buscar("f2");
				// Undo brings the frame back with its box and reattaches it to the sheet, so
				// MarcosFoto counts it again.
				Assert.Equal(new RectangleF(110, 10, 80, 80), vuelto.Caja);
				Assert.Same(hoja, vuelto.Hoja);
				Assert.Equal(2, hoja.MarcosFoto.Length);

				editor.ProcesarComando("EDITAR_REHACER");
				Assert.Single(hoja.MarcosFoto);
				// After the one redo there is nothing left to redo.
				Assert.False(editor.EsComandoHabilitado("EDITAR_REHACER"));
				Assert.Equal(3, cambios);
			}
		}

		[Fact]
		public void AFrameDraggedWithTheMouseMovesUndoPutsItBackAndRedoSparesOutsideChanges()
		{
			ComposicionAlbum composicion = Componer();
			PaginaComposicionBase hoja = composicion.Hojas[1];
			using (Editor editor = new Editor())
			{
				editor.CargarHoja(hoja);
				// 1.84 px per mm: 46 px to the right is 25 mm.
				editor.Arrastrar(new Point(108, 150), new Point(154, 150));
				Assert.Equal(new RectangleF(35, 10, 80, 80), hoja.MarcosFoto[0].Caja);
				// The drag ends as soon as the button is released.
				Assert.False(editor.ExisteArrastreEnCurso);

				editor.ProcesarComando("EDITAR_DESHACER");
				Assert.Equal(new RectangleF(10, 10, 80, 80), hoja.MarcosFoto[0].Caja);
				// A photo put into the sheet outside the editor is not lost to a redo.
				hoja.MarcosFoto[1].EstablecerImagen("foto", 0f);
				// Once the sheet has changed outside the editor, redo refuses to run and returns
				// false, so the photo set there stays.
				Assert.False(editor.ProcesarComando("EDITAR_REHACER"));
				Assert.Equal("foto", hoja.MarcosFoto[1].ClaveImagen);
			}
		}

		[Fact]
		public void DesignCommandsWaitForASelectionAndMoveTheSelectedFrames()
		{
			ComposicionAlbum composicion = Componer();
			using (Editor editor = new Editor())
			{
				editor.CargarHoja(composicion.Hojas[1]);
				// With nothing selected, commands that need a selection are disabled or return
				// false, and a freshly loaded sheet has no undo history.
				Assert.False(editor.EsComandoHabilitado("EDITAR_COPIAR"));
				Assert.False(editor.ProcesarComando("ALINEAR_N"));
				Assert.False(editor.EsComandoHabilitado("EDITAR_DESHACER"));

				// Both frames selected and centred across the 200 mm sheet.
				editor.ProcesarComando("SELECCIONAR_TODO");
				Assert.Equal(2, editor.CuentaFigurasSeleccionadas);
				// Each 80 mm frame is centred on its own, x = (200 - 80) / 2 = 60, so both boxes
				// end up the same.
				Assert.True(editor.ProcesarComando("CENTRAR_H"));
				Assert.Equal(new RectangleF(60, 10, 80, 80), composicion.Hojas[1].MarcosFoto[0].Caja);
				Assert.Equal(new RectangleF(60, 10, 80, 80), composicion.Hojas[1].MarcosFoto[1].Caja);
				// Clicking the empty paper of the photo layer clears the selection.
				editor.Pulsar(new Point(20, 150));
				Assert.False(editor.ExisteSeleccion);
				Assert.False(editor.EsComandoHabilitado("ROTAR_90"));
			}
		}

		[Fact]
		public void AnAppliedTemplateTakesTheSheetsPhotosInOrderAndUndoBringsBackTheOldOne()
		{
			CatalogoImagenes catalogo = prueba.CrearCatalogo();
			catalogo.AgregarArchivos(new string[] {
				prueba.CrearFoto("plantilla1.png", 30, 20, Color.Red, 1), prueba.CrearFoto("plantilla2.png", 30, 20, Color.Green, 2),
				prueba.CrearFoto("plantilla3.png", 30, 20, Color.Blue, 3) });
			// Composed with true, the doble sheet's two frames hold two different photos, as the
			// next lines assert.
			ComposicionAlbum composicion = prueba.Componer(prueba.AbrirAlbum(catalogo), true);
			PaginaComposicionBase hoja = composicion.Hojas[1];
			string primera = hoja.MarcosFoto[0].ClaveImagen, segunda = hoja.MarcosFoto[1].ClaveImagen;
			Assert.NotEqual(primera, segunda);
			using (Editor editor = new Editor())
			{
				editor.CargarHoja(hoja);
				// titulo has a single frame, which takes the sheet's first photo; the second photo
				// is left without a frame.
				editor.AplicarPlantilla(composicion.Album.Plantillas.Buscar("titulo"));
				Assert.Equal("titulo", hoja.Plantilla.Clave);
				Assert.Equal(primera, Assert.Single(hoja.MarcosFoto).ClaveImagen);

				// Undo restores the doble template and puts the second photo back in its frame.
				editor.ProcesarComando("EDITAR_DESHACER");
				Assert.Equal("doble", hoja.Plantilla.Clave);
				Assert.Equal(segunda, hoja.MarcosFoto[1].ClaveImagen);
			}
		}

		[Fact]
		public void TheNavigationPalettesGoToTheNextAndPreviousSheet()
		{
			ComposicionAlbum composicion = Componer();
			using (Editor editor = new Editor())
			{
				// Turns on the navigation palettes. The first button of the left palette goes back
				// and the second button of the right palette goes forward.
				editor.MostrarNavegacionPaginas = true;
				editor.CargarHoja(composicion.Hojas[0]);
				Button anterior = (Button)editor.PaletaNavegacionPaginasIzq.Controls[0];
				Button siguiente = (Button)editor.PaletaNavegacionPaginasDer.Controls[1];

				// The cover has no previous sheet, so this click keeps it selected; in the same
				// way, next on the last sheet stays there.
				anterior.PerformClick();
				Assert.Same(composicion.Hojas[0], editor.ObtenerPaginaSeleccionada());
				siguiente.PerformClick();
				siguiente.PerformClick();
				Assert.Same(composicion.Hojas[2], editor.ObtenerPaginaSeleccionada());
				siguiente.PerformClick();
				Assert.Same(composicion.Hojas[2], editor.ObtenerPaginaSeleccionada());
				anterior.PerformClick();
				Assert.Same(composicion.Hojas[1], editor.ObtenerPaginaSeleccionada());
			}
		}
	}
}

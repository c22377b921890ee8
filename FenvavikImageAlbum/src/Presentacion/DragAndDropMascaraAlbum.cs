/*
 * Handles dragging a mask image over design figures and dropping it onto one. The object acts as
 * its own search filter. Each drag event stores the cursor's paper position in punto and resets
 * the search. BusquedaDiseño then calls IncluirCapa and IncluirFigura, which accept only visible,
 * selectable photo or paper layers and unlocked figures under that point.
 */
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Filtros;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvavik.ImageAlbum.Presentacion
{
	public sealed class DragAndDropMascaraAlbum : DragAndDropImagenesAlbum, IFiltroDiseño, IFiltroCapa, IFiltroFigura
	{
		/// <summary>
		/// Cursor position on the paper. It must be written before each search because
		/// IncluirFigura reads it.
		/// </summary>
		PointF
			punto;
		BusquedaDiseño busqueda = new BusquedaDiseño();
		public DragAndDropMascaraAlbum() : base(TipoDatoDragAndDrop.ImagenAlbum)
		{
			busqueda.FiltrarPor(this);
		}
		public DragAndDropMascaraAlbum(string claveMascara) : base(TipoDatoDragAndDrop.ImagenAlbum)
		{
			busqueda.FiltrarPor(this);
			AgregarMascara(claveMascara);
		}
		public void AgregarMascara(string claveMascara)
		{
			base.AgregarItemDragAndDrop(
				new ReferenciaImagen("MASCARAS", claveMascara));
		}
		public void ReiniciarFiltro(Diseño diseño)
		{
		}
		public bool IncluirCapa(Capa capa)
		{
			if (!capa.Visible || !capa.Seleccionable)
			{
				return false;
			}
			if (CapasConocidas.EsCapaDeFotos(capa.Clave))
			{
				return true;
			}
			if (CapasConocidas.Papel == capa.Clave)
			{
				return true;
			}			
			return false;
		}
		public bool IncluirFigura(Fenvavik.ImageAlbum.Figuras.Figura figura)
		{
			if (!figura.Visible || !figura.Seleccionable || figura.BloquearImagen)
			{
				return false;
			}

			return figura.ContienePunto(punto);
		}

		public override void ProcesarDragOver(EventoDiseño e)
		{
			EventoUI ui = (EventoUI)e;
			DragEventArgs drag = ui.DragEvent;
			VistaSeleccionable vista = ui.VistaSeleccionable;
			// Views that cannot edit figures refuse the drop outright and keep their current
			// selection.
			if (!vista.PuedeEditarFiguras)
			{
				drag.Effect = DragDropEffects.None;
				return;
			}

			bool
				iniciaSeleccion, iniciaResaltado;
			// Selection and highlight are cleared inside the begin/end brackets, so only the
			// figure under the cursor ends up highlighted.
			vista.ComenzarSeleccion(out iniciaSeleccion);
			vista.VaciarSeleccion(ref iniciaSeleccion);
			vista.ComenzarResaltado(out iniciaResaltado);
			vista.VaciarResaltado(ref iniciaResaltado);

			punto = e.PosicionCursor.ProyeccionPapel;
			busqueda.Reiniciar(vista.Diseño);
			Fenvavik.ImageAlbum.Figuras.Figura fig;
			if (busqueda.BuscarFigura(out fig))
			{
				vista.Resaltar(fig, OperacionSeleccion.AutocompletarSeleccion, ref iniciaResaltado);
			}
			// Copy is offered only when a figure was found; otherwise the drop is refused.
			drag.Effect = fig != null ? DragDropEffects.Copy : DragDropEffects.None;

			vista.FinalizarSeleccion(iniciaSeleccion);
			vista.FinalizarResaltado(iniciaResaltado);
		}
		public override void ProcesarDragDrop(EventoDiseño e)
		{
			EventoUI ui = (EventoUI)e;
			VistaEditable vista = ui.VistaEditable;
			punto = e.PosicionCursor.ProyeccionPapel;

			// The figure is searched again at the drop point instead of reusing the highlight. It
			// then receives all queued drag items.
			busqueda.Reiniciar(vista.Diseño);
			Fenvavik.ImageAlbum.Figuras.Figura fig;
			if (busqueda.BuscarFigura(out fig))
			{
				vista.EfectuarDropOverFiguras(e, new Fenvavik.ImageAlbum.Figuras.Figura[] { fig }, this, base.Items);
			}
		}
	}
}

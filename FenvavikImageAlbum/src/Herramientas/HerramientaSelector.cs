/*
 * A left press selects the figure under the cursor, adding to the selection when Control is held.
 * Moving while pressed shifts the selection, and releasing ends the move. Two flags carry state
 * between mouse events. pulsado arms a drag, and arrastreEnCurso marks an open editor activity.
 * That activity is opened on the first real movement and closed only on MouseUp, so
 * ComenzarActividad and FinalizarActividad calls stay paired.
 */
using System.Drawing;
using System.Windows.Forms;
using Fenvavik.ImageAlbum.Controles.EditorComposicion;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.Recursos;

namespace Fenvavik.ImageAlbum.Herramientas
{
	/// <summary>
	/// Herramienta que selecciona figuras (con Control se suman a la selección) y arrastra las
	/// seleccionadas por la hoja.
	/// </summary>
	public sealed class HerramientaSelector : Herramienta
	{
		/// <summary>Clave y nombre de la herramienta</summary>
		public static readonly string ClaveHerramienta = "SelectorEditable";

		/// <summary>Botón pulsado sobre una figura seleccionada que se puede mover.</summary>
		private bool pulsado;
		/// <summary>Las figuras se están moviendo: hay una actividad abierta en el editor.</summary>
		private bool arrastreEnCurso;
		/// <summary>
		/// Last cursor point on the paper, in millimetres. Each move shifts the selection by the
		/// difference from this point, not from the press point.
		/// </summary>
		private PointF posicionAnterior;

		public override string Clave
		{
			get { return ClaveHerramienta; }
		}

		public override bool ExisteArrastreEnCurso
		{
			get { return arrastreEnCurso; }
		}

		protected override void AlActivar(EventoDiseño e)
		{
			pulsado = false;
			arrastreEnCurso = false;
			e.EstablecerCursorTipo(TipoCursor.Seleccionar);
			e.Consumido = true;
		}

		protected override void AlDesactivar()
		{
			pulsado = false;
			arrastreEnCurso = false;
		}

		protected override void ProcesarMouseDown(EventoDiseño e)
		{
			if ((e.Botones & MouseButtons.Left) == 0)
			{
				return;
			}
			CtrlEditorComposicion editor = e.Editor;
			PointF punto = e.PosicionCursor.ProyeccionPapel;
			Figura figura = editor.BuscarFigura(punto);
			editor.SeleccionarConRaton(figura, (Control.ModifierKeys & Keys.Control) != 0);
			// A drag is armed only if the figure is still selected after a possible Control toggle
			// and the design is editable. A press on empty paper arms nothing.
			pulsado = figura != null && editor.EstaSeleccionada(figura) && editor.PuedeEditarDiseño;
			posicionAnterior = punto;
			e.EstablecerCursorTipo(pulsado ? TipoCursor.Desplazar : TipoCursor.Seleccionar);
			e.Consumido = true;
		}

		protected override void ProcesarMouseMove(EventoDiseño e)
		{
			CtrlEditorComposicion editor = e.Editor;
			PointF punto = e.PosicionCursor.ProyeccionPapel;
			if (pulsado)
			{
				SizeF desplazamiento = new SizeF(punto.X - posicionAnterior.X, punto.Y - posicionAnterior.Y);
				// A zero delta returns before any activity is opened, so a click without motion
				// leaves no empty MOVER activity. This return also skips the cursor update below.
				if (desplazamiento.IsEmpty)
				{
					return;
				}
				if (!arrastreEnCurso)
				{
					arrastreEnCurso = true;
					// The activity opens lazily on the first nonzero movement, and the whole drag
					// falls inside it.
					editor.ComenzarActividad("MOVER");
				}
				editor.MoverSeleccion(desplazamiento);
				// For example, moving from (10,10) to (12,9) shifts the selection by (2,-1) mm,
				// and then (12,9) becomes the new anchor.
				posicionAnterior = punto;
			}
			Figura figura = editor.BuscarFigura(punto);
			e.EstablecerCursorTipo(figura != null && editor.EstaSeleccionada(figura) ? TipoCursor.Desplazar : TipoCursor.Seleccionar);
			e.Consumido = true;
		}

		protected override void ProcesarMouseUp(EventoDiseño e)
		{
			// The flag is read before the reset, so FinalizarActividad runs only when a MOVER
			// activity was actually begun.
			bool movido = arrastreEnCurso;
			pulsado = false;
			arrastreEnCurso = false;
			if (movido)
			{
				e.Editor.FinalizarActividad();
			}
			e.Consumido = true;
		}
	}
}

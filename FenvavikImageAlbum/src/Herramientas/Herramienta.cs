using System.Drawing;
using System.Windows.Forms;
using Fenvavik.ImageAlbum.Controles.EditorComposicion;
using Fenvavik.ImageAlbum.Presentacion;
using Fenvavik.ImageAlbum.Recursos;

namespace Fenvavik.ImageAlbum.Herramientas
{
	/// <summary>
	/// Herramienta del editor de composición: recibe los eventos del ratón sobre la hoja mientras
	/// está activa.
	/// </summary>
	public abstract class Herramienta
	{
		/// <summary>Clave que determina el tipo de herramienta.</summary>
		public abstract string Clave { get; }

		public void Activar(EventoDiseño e) { AlActivar(e); }

		public void Desactivar() { AlDesactivar(); }

		public void MouseDown(EventoDiseño e) { ProcesarMouseDown(e); }

		public void MouseMove(EventoDiseño e) { ProcesarMouseMove(e); }

		public void MouseUp(EventoDiseño e) { ProcesarMouseUp(e); }

		public void MouseEnter(EventoDiseño e) { ProcesarMouseEnter(e); }

		public void MouseLeave(EventoDiseño e) { ProcesarMouseLeave(e); }

		/// <summary>Indica si la herramienta tiene un arrastre del ratón en curso.</summary>
		public virtual bool ExisteArrastreEnCurso
		{
			get { return false; }
		}

		protected virtual void AlActivar(EventoDiseño e) { }

		protected virtual void AlDesactivar() { }

		protected virtual void ProcesarMouseDown(EventoDiseño e) { }

		protected virtual void ProcesarMouseMove(EventoDiseño e) { }

		protected virtual void ProcesarMouseUp(EventoDiseño e) { }

		protected virtual void ProcesarMouseEnter(EventoDiseño e) { }

		protected virtual void ProcesarMouseLeave(EventoDiseño e) { }
	}

	/// <summary>
	/// Posición del cursor: en pixels del control y proyectada sobre el papel en milímetros.
	/// </summary>
	public sealed class PosicionCursor
	{
		private Point pantalla;
		private PointF proyeccionPapel;

		public PosicionCursor(Point pantalla, PointF proyeccionPapel)
		{
			this.pantalla = pantalla;
			this.proyeccionPapel = proyeccionPapel;
		}

		public Point Pantalla { get { return pantalla; } }

		public PointF ProyeccionPapel { get { return proyeccionPapel; } }
	}

	/// <summary>
	/// Evento del ratón que el editor pasa a su herramienta activa; la herramienta responde el
	/// cursor que debe verse y si lo ha consumido.
	/// </summary>
	public sealed class EventoDiseño
	{
		private CtrlEditorComposicion editor;
		private PosicionCursor posicionCursor;
		private MouseButtons botones;
		private TipoCursor cursorTipo = TipoCursor.Predeterminado;
		private bool consumido;

		public EventoDiseño(CtrlEditorComposicion editor, PosicionCursor posicionCursor, MouseButtons botones)
		{
			this.editor = editor;
			this.posicionCursor = posicionCursor;
			this.botones = botones;
		}

		public CtrlEditorComposicion Editor { get { return editor; } }

		public VistaDiseño Vista { get { return editor.Vista; } }

		public PosicionCursor PosicionCursor { get { return posicionCursor; } }

		public MouseButtons Botones { get { return botones; } }

		public TipoCursor CursorTipo { get { return cursorTipo; } }

		public bool Consumido
		{
			get { return consumido; }
			set { consumido = value; }
		}

		public void EstablecerCursorTipo(TipoCursor cursor)
		{
			cursorTipo = cursor;
		}
	}
}

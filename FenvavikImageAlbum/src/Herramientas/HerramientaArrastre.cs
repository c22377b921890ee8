#region Using directives

using System.Drawing;

using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.Recursos;

#endregion

namespace Fenvavik.ImageAlbum.Herramientas
{
	/// <summary>
	/// Herramienta que arrastra el contenido del area visible en el escritorio
	/// </summary>
	public sealed class HerramientaArrastre : Herramienta
	{
		#region Atributos constantes privados

		/// <summary>
		/// Clave y nombre de la herramienta
		/// </summary>
		public static readonly string ClaveHerramienta = "Arrastre";

		#endregion

		#region Atributos privados

		/// <summary>
		/// Only true between a mouse-down and the next mouse-up or deactivation; mouse-move pans
		/// the page only while this is set.
		/// </summary>
		private bool arrastreEnCurso;
		/// <summary>
		/// Cursor position projected onto the paper at mouse-down; every pan offset is measured
		/// from this fixed point, not from the previous move.
		/// </summary>
		private System.Drawing.PointF posicionInicial;

		#endregion

		#region Constructores

		/// <summary>
		/// Crea una instancia de la herramienta Arrastre
		/// </summary>
		public HerramientaArrastre()
		{
			Preparar();
		}

		#endregion

		#region Propiedades publicas
		
		/// <summary>
		/// Obtiene una clave que determina el tipo de herramienta.
		/// </summary>
		public override string Clave
		{
			get
			{
                return HerramientaArrastre.ClaveHerramienta;
			}
		}
		
		#endregion

		#region Módulo privado

		private void Preparar()
		{
		}

		#endregion

		#region Métodos protegidos

		/// <summary>
		/// Este método se ejecuta al activar la herramienta
		/// </summary>
		/// <param name="e">Argumentos del evento que genera la herramienta</param>
		protected override void AlActivar(EventoDiseño e)
		{
			// Clears any drag left over from a previous activation so a move before the next press
			// does not pan.
			this.arrastreEnCurso = false;
			
			// Responder a la consulta de la vista sobre el cursor predefinido
			e.EstablecerCursorTipo(Fenvavik.ImageAlbum.Recursos.TipoCursor.Mano);

			// Consumir el comando
			e.Consumido = true;
		}

		/// <summary>
		/// Este método se ejecuta al desactivar la herramienta
		/// </summary>
		protected override void AlDesactivar()
		{
			// Ends the drag when another tool takes over, so returning to this tool does not
			// resume an old pan.
			this.arrastreEnCurso = false;
		}

		/// <summary>
		/// Este método se ejecuta cuando se libera el botón del mouse
		/// y se ha detectado una colisión
		/// </summary>
		/// <param name="e">Argumentos del evento que genera la herramienta</param>
		protected override void ProcesarMouseUp(EventoDiseño e)
		{
			// Mouse-up ends the drag; later moves only keep the hand cursor.
			this.arrastreEnCurso = false;

			// Responder a la consulta de la vista sobre el cursor predefinido
			e.EstablecerCursorTipo(Fenvavik.ImageAlbum.Recursos.TipoCursor.Mano);

			// Consumir el comando
			e.Consumido = true;
		}

		/// <summary>
		/// Este método se ejecuta cuando se presiona el botón del mouse
		/// y se ha detectado una colisión
		/// </summary>
		/// <param name="e">Argumentos del evento que genera la herramienta</param>
		protected override void ProcesarMouseDown(EventoDiseño e)
		{
			// The start point must be stored before the flag is set, so a move never uses a stale
			// origin.
			this.posicionInicial = e.PosicionCursor.ProyeccionPapel;
			this.arrastreEnCurso = true;
			
			// Responder a la consulta de la vista sobre el cursor predefinido
			e.EstablecerCursorTipo(Fenvavik.ImageAlbum.Recursos.TipoCursor.Mano);

			// Consumir el comando
			e.Consumido = true;
		}
		
		/// <summary>
		/// Este método se ejecuta cuando el puntero del mouse se desplaza
		/// y se ha detectado una colisión
		/// </summary>
		/// <param name="e">Argumentos del evento que genera la herramienta</param>
		protected override void ProcesarMouseMove(EventoDiseño e)
		{
			// ¿Arrastre en curso?
			if (this.arrastreEnCurso)
			{
				Presentacion.VistaDiseño vista = e.Vista;
				System.Drawing.PointF posicionCursor = e.PosicionCursor.ProyeccionPapel;
				// The offset is the total distance from the press point, e.g. press at (10, 20)
				// and cursor at (15, 18) gives DesplazarPapel(5, -2). Whether the view applies
				// this as an absolute or a cumulative shift decides if panning tracks the pointer.
				vista.DesplazarPapel(posicionCursor.X - this.posicionInicial.X, posicionCursor.Y - this.posicionInicial.Y, false);
			}

			// Responder a la consulta de la vista sobre el cursor predefinido
			e.EstablecerCursorTipo(Fenvavik.ImageAlbum.Recursos.TipoCursor.Mano);

			// Consumir el comando
			e.Consumido = true;
		}

		/// <summary>
		/// Este método se ejecuta cuando el puntero del mouse entra
		/// dentro del area prensentación de la vista
		/// </summary>
		/// <param name="e">Argumentos del evento que genera la herramienta</param>
		protected override void ProcesarMouseEnter(EventoDiseño e)
		{
		}
			
		/// <summary>
		/// Este método se ejecuta cuando el puntero del mouse sale del
		/// area prensentación de la vista
		/// </summary>
		/// <param name="e">Argumentos del evento que genera la herramienta</param>
		protected override void ProcesarMouseLeave(EventoDiseño e)
		{
		}
		
		#endregion
	}
}

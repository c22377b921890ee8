/*
 * Runs the opening of an album as a task. A Param carries the model, the product and the location,
 * and EfectuarTarea hands them to the model's AbrirAlbum. Any failure is turned into a logged,
 * recorded error.
 */
using System;

using Fenvavik.Aplicacion.Operacion;
using Fenvavik.Util.Traza;

using Fenvavik.ImageAlbum.Productos;

namespace iDeskAlbum.Operacion.Tareas
{
	public sealed class TareaAbrirAlbum: TareaBase
	{
		#region Interno
		public sealed class Param
		{
			/// <summary>
			/// Not set by the constructor, so the caller must assign it before the task runs;
			/// otherwise AbrirAlbum receives null.
			/// </summary>
			public string		 ubicacion;
			public Modelo		 modelo;
			public Producto		 producto;

			public Param(Modelo modelo, Producto producto)
			{
				this.modelo = modelo;
				this.producto = producto;
			}
		}
		#endregion
		
		public TareaAbrirAlbum(IControlador controlador):base(controlador)
		{}

		/// <param name="parametrosTarea">Parámetros de la tarea.</param>
		protected override void EfectuarTarea(object parametrosTarea)
		{
			if (parametrosTarea == null) throw new ArgumentNullException("parametrosTarea");

			// The cast sits outside the try, so a parameter of another type escapes as an
			// InvalidCastException instead of being recorded.
			Param param = (Param)parametrosTarea;

			try
			{
				param.modelo.AbrirAlbum(param.ubicacion, param.producto);
			}
			catch(Exception exc)
			{
				// Only the message is logged, not the whole exception, and the exception is not
				// rethrown.
				Traza.RegistrarError(AmbitoTraza.producto, exc.Message);
				EstablecerError(exc.Message);
			}
		}

	}
}

/*
 * Loads the texture catalogue from a folder as a task: Param carries the model and the folder, and
 * EfectuarTarea calls Cargar on the model's CatalogoTexturas, logging and recording any failure.
 */
using System;

using Fenvavik.Aplicacion.Operacion;
using Fenvavik.Util.Traza;

namespace iDeskAlbum.Operacion.Tareas
{
	public sealed class TareaCatalogarTexturas: TareaBase
	{
		#region Interno
		public sealed class Param
		{
			/// <summary>
			/// Left unset by the constructor; the caller assigns the folder before the task runs.
			/// </summary>
			public string	carpeta;
			public Modelo	modelo;

			public Param(Modelo modelo)
			{
				this.modelo = modelo;
			}
		}
		#endregion
		
		public TareaCatalogarTexturas(IControlador controlador):base(controlador)
		{}

		/// <param name="parametrosTarea">Parámetros de la tarea.</param>
		protected override void EfectuarTarea(object parametrosTarea)
		{
			if (parametrosTarea == null) throw new ArgumentNullException("parametrosTarea");

			Param param = (Param)parametrosTarea;

			try
			{
				param.modelo.CatalogoTexturas.Cargar(param.carpeta);
			}
			catch(Exception exc)
			{
				// The full exception is logged under fondoComposicion, while only its message goes
				// to EstablecerError.
				Traza.RegistrarExcepcion(AmbitoTraza.fondoComposicion, exc);
				EstablecerError(exc.Message);
			}
		}

	}
}

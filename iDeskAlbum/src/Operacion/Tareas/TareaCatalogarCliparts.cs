/*
 * Loads a model's clipart catalog from a folder as one task step. The caller fills a Param with
 * the model and the folder. A null argument throws, and any failure while loading is logged and
 * recorded as the task's error instead of being rethrown.
 */
using System;

using Fenvavik.Aplicacion.Operacion;


namespace iDeskAlbum.Operacion.Tareas
{
	public sealed class TareaCatalogarCliparts : TareaBase
	{
		public TareaCatalogarCliparts(IControlador controlador) : base(controlador)
		{
		}

		protected override void EfectuarTarea(object parametrosTarea)
		{
			if (parametrosTarea== null)
				throw new ArgumentNullException("parametrosTarea");

			Param	param;

			param=(Param)parametrosTarea;

			try
			{
				param.modelo.CatalogoCliparts.Cargar(param.carpeta);

			}
			catch(Exception ex)
			{
				Traza.RegistrarExcepcion(Fenvavik.Util.Traza.AmbitoTraza.Herramientas, ex);

				EstablecerError(ex.Message);
			}
		}

		public sealed class Param
		{
			/// <summary>
			/// The constructor leaves this unset, so it must be assigned before the task runs.
			/// </summary>
			public string	carpeta;
			public Modelo	modelo;

			public Param(Modelo modelo)
			{
				this.modelo=modelo;
			}
		}
	}
}

using System;
using Fenvavik.Aplicacion.Operacion;

namespace iDeskAlbum.Operacion.Tareas
{
	/// <summary>
	/// Tarea que carga el catálogo de imágenes.
	/// </summary>
	public sealed class TareaCatalogarImagenes : TareaBase
	{				
		////////////////////////////////////
		#region Constructores y destructores

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="controlador">Controlador de operaciones, para reportar los eventos del proceso al controlador.</param>
		public TareaCatalogarImagenes(IControlador controlador)
			: base(controlador)
		{
		}


		#endregion
		
		////////////////////////////////////
		#region Clase Param

		/// <summary>
		/// Parámetros necesarios para efectual una tarea de catalogar imagenes, 
		/// metiendo en la cola de ejecución del Procesador de Operaciones.
		/// </summary>
		public sealed class Param
		{
			public Modelo modelo;

			public Param(Modelo modelo)
			{
				this.modelo = modelo;	
			}
		}

		#endregion
		

		////////////////////////////////////
		#region Métodos privados y reimplementados de clases derivadas

		protected override void EfectuarTarea(object parametrosTarea)
		{
			// Null throws at once; a parameter object of another type fails on the cast below,
			// outside the try block.
			if (parametrosTarea == null) throw new ArgumentNullException("parametrosTarea");
			Param param = (Param) parametrosTarea;

			// Catalogue load errors are logged and reported through EstablecerError instead of
			// propagating, which leaves the task itself to end normally.
			try
			{				
				param.modelo.CargarCatalogoImagenes();
			}
			catch (Exception exception)
			{
				Traza.RegistrarError(Fenvavik.Util.Traza.AmbitoTraza.Operacion, exception.Message);
				this.EstablecerError(exception.Message);
			}
		}

		#endregion
	}
}

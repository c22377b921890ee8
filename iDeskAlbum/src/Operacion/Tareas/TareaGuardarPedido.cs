#region Using directives

using System;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.Util.Traza;

#endregion
namespace iDeskAlbum.Operacion.Tareas
{
	/// <summary>
	/// Tarea para guardar un pedido de Image Desk Album
	/// </summary>
	public sealed class TareaGuardarPedido : TareaBase
	{
		/// <summary>
		/// Clase auxiliar para pasar parámetros de entrada a la tarea
		/// </summary>
		public sealed class Param
		{
			/// <summary>
			/// Modelo de datos del pedido
			/// </summary>
			public Modelo	modelo;
			/// <summary>
			/// Ubicación en disco para el pedido {numero}.{linea}, vacío si
			/// se quiere guardar en la carpeta proyecto actual
			/// </summary>
			public string	ubicacionCarpeta;

			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="modelo">Modelo de datos a guardar</param>
			/// <param name="ubicacionCarpeta">Ubicación del proyecto</param>
			public Param(Modelo modelo, string ubicacionCarpeta)
			{
				this.modelo = modelo;
				this.ubicacionCarpeta = ubicacionCarpeta;
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="controlador">Controlador que ejecuta la tarea</param>
		public TareaGuardarPedido(IControlador controlador) : base(controlador)
		{
		}

		/// <summary>
		/// Método de ejecución de la tarea
		/// </summary>
		/// <param name="parametrosTarea">Parámetros de la tarea,
		/// en este caso un objeto de tipo <c>Param</c></param>
		protected override void EfectuarTarea(object parametrosTarea)
		{
			// Comprobar parámetros de la tarea
			if(parametrosTarea == null)
			{
				// Null is rejected up front so a missing argument is reported as such rather than
				// as a failure inside the save; any other non-Param object makes the cast below
				// throw.
				throw new ArgumentNullException("parametrosTarea");
			}
			Param param = (Param)parametrosTarea;

			// Registrar entrada en función
			Traza.RegistrarSucesoF(AmbitoTraza.Depuracion, "Save order [{0}]", param.ubicacionCarpeta);
			try
			{
				// Guardar pedido en el modelo
				const bool sincronizarAlbumes = true;
				// Albums are always synchronized on save; an empty ubicacionCarpeta means the
				// current project folder.
				param.modelo.GuardarPedido(param.ubicacionCarpeta, sincronizarAlbumes);
			}
			catch(Exception ex)
			{
				// Registrar error
				Traza.RegistrarError(AmbitoTraza.Depuracion, ex.Message);
				// Failures are logged and recorded on the task instead of rethrown, so the caller
				// must check the task's error state to see that the save did not happen.
				EstablecerError(ex.Message);
			}
		}
	}
}

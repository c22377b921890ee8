using System;
using Fenvavik.Aplicacion.Operacion;


namespace iDeskAlbum.Operacion.Tareas
{
	/// <summary>
	/// Tarea que prepara los datos necesarios para producir el pedido.
	/// </summary>
	public sealed class TareaPrepararPedido : TareaBase
	{				
		////////////////////////////////////
		#region Métodos públicos

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="controlador">Controlador de operaciones, para reportar los eventos del proceso al controlador.</param>
		public TareaPrepararPedido(IControlador controlador)
			: base(controlador)
		{
		}

		/// <summary>
		/// Parámetros necesarios para efectual una tarea de preparar pedido, 
		/// metiendo en la cola de ejecución del Procesador de Operaciones.
		/// </summary>
		public sealed class Param
		{
			/// <summary>
			/// Referencia al modelo con el pedido.
			/// </summary>
			public Modelo modelo;

			public Param(Modelo modelo)
			{
				this.modelo = modelo;
			}
		}

		#endregion
		

		////////////////////////////////////
		#region Métodos privados y reimplementados de clases derivadas

		///<summary>
		///Efectúa la tarea de creación de pedido.
		///</summary>
		///<param name="parametrosTarea">Parámetros de la tarea a efectuar.</param>
		protected override void EfectuarTarea(object parametrosTarea)
		{
			// Null parameters fail fast, before anything is traced, so the caller sees an
			// ArgumentNullException instead of a task error. Any object that is not a Param throws
			// InvalidCastException here.
			if (parametrosTarea == null) throw new ArgumentNullException("parametrosTarea");
			Param param = (Param) parametrosTarea;

			Traza.RegistrarSucesoF(Fenvavik.Util.Traza.AmbitoTraza.Operacion, "Prepare order");

			// Failures in production are not rethrown: the message is logged and recorded through
			// EstablecerError, so the controller receives an error state rather than an exception.
			try
			{
				
				param.modelo.ProducirPedido();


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

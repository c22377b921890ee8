/*
 * A task that loads an order from a folder into a model for a given product. The attempt is first
 * written to the trace. Any exception from the load is logged as an error and stored as the task's
 * error message instead of propagating. The caller must pass a Param instance as the task's
 * argument.
 */
using System;
using fenvavik.ProductModel.Products;
using iDeskAlbum.Operacion;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.Util.Traza;
using Fenvavik.ImageAlbum.Productos;

namespace iDeskAlbum.Operacion.Tareas
{
	/// <summary>
	/// Summary description for TareaCargarPedido.
	/// </summary>
	public sealed class TareaCargarPedido : TareaBase
	{
		public TareaCargarPedido(IControlador controlador) : base(controlador)
		{

		}

		/// <summary>
		/// A null argument is rejected before the try block, so this exception reaches the caller
		/// rather than becoming a task error.
		/// </summary>
		protected override void EfectuarTarea(object parametrosTarea)
		{
			if (parametrosTarea == null)
				throw new ArgumentNullException("parametrosTarea");

			// This cast is also outside the try block; an argument of any other type throws
			// InvalidCastException to the caller.
			TareaCargarPedido.Param parametros = (TareaCargarPedido.Param)parametrosTarea;

			// Errors raised here, including a NullReferenceException from a null modelo in Param,
			// are caught and reported through EstablecerError.
			try
			{
				this.Traza.RegistrarSucesoF(AmbitoTraza.ControlUsuario, "Load order [{0}]", parametros.ubicacionCarpeta);
				parametros.modelo.CargarPedido(parametros.ubicacionCarpeta, parametros.producto);
			}
			catch (Exception err)
			{
				this.Traza.RegistrarError(AmbitoTraza.ControlUsuario, err.Message);
				this.EstablecerError(err.Message);
			}
		}


		/// <summary>
		/// The constructor does not validate its arguments, so null values only surface when
		/// EfectuarTarea uses them.
		/// </summary>
		public sealed class Param
		{
			public Modelo modelo;
			public string ubicacionCarpeta;
			public Producto producto;

			public Param(Modelo modelo, Producto producto, string ubicacionCarpeta)
			{
				this.modelo = modelo;
				this.ubicacionCarpeta = ubicacionCarpeta;
				this.producto = producto;
			}
		}
	}
}

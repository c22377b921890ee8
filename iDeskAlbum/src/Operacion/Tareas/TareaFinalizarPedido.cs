/*
 * Closes the current order as a controller task. EfectuarTarea needs a non-null Param that carries
 * the model, logs the end of the order and calls that model's CerrarPedido. Any exception thrown
 * while closing is logged and recorded through EstablecerError instead of being rethrown.
 */
using System;

using Fenvavik.Util.Traza;
using System.Windows.Forms;

namespace iDeskAlbum.Operacion.Tareas
{
	public sealed class TareaFinalizarPedido : Fenvavik.Aplicacion.Operacion.TareaBase
	{
		public sealed class Param
		{
            public Modelo modelo;
            public Param(Modelo modelo)
			{
				this.modelo = modelo;
			}
		}

        public TareaFinalizarPedido(Fenvavik.Aplicacion.Operacion.IControlador controlador) : base(controlador)
		{
		}

		protected override void EfectuarTarea(object parametrosTarea)
		{
			if (parametrosTarea == null)
			{
				throw new ArgumentNullException("parametrosTarea");
			}

			// A parameter of another type throws InvalidCastException here, outside the try, so it
			// is not recorded as a task error.
			TareaFinalizarPedido.Param parametros = (TareaFinalizarPedido.Param)parametrosTarea;

            try
            {
                Traza.RegistrarSucesoF(AmbitoTraza.COMANDOS, "End of order");
                parametros.modelo.CerrarPedido();
            }
            catch (Exception ex)
            {
                Traza.RegistrarError(AmbitoTraza.COMANDOS, ex.Message);
                EstablecerError(ex.Message);
            }
		}
	}
}

using System;
using Fenvavik.Util.Traza;

namespace Fenvavik.Aplicacion.Operacion
{
	/// <summary>
	/// Datos de un aviso de tarea: la tarea y, en los avisos de progreso, el porcentaje.
	/// </summary>
	public class TareaEventArgs : EventArgs
	{
		private readonly TareaBase tarea;
		private readonly int porcentaje;

		public TareaEventArgs(TareaBase tarea, int porcentaje)
		{
			this.tarea = tarea;
			this.porcentaje = porcentaje;
		}

		public TareaBase Tarea
		{
			get { return tarea; }
		}

		public int Porcentaje
		{
			get { return porcentaje; }
		}
	}

	public delegate void TareaEventHandler(object sender, TareaEventArgs e);

	/// <summary>
	/// Tarea que el gestor de tareas ejecuta en un hilo de trabajo. La clase derivada escribe
	/// EfectuarTarea; los avisos AlProgresarTarea y AlFinalizarTarea llegan en ese hilo, así que la
	/// vista que los recibe debe pasar a su hilo con Invoke. Una excepción no controlada en
	/// EfectuarTarea deja la tarea con error.
	/// </summary>
	public abstract class TareaBase : EmisorTraza
	{
		private readonly IControlador controlador;
		private volatile bool enEjecucion;
		private volatile bool cancelada;
		private string mensajeError;

		public event TareaEventHandler AlProgresarTarea;
		public event TareaEventHandler AlFinalizarTarea;

		protected TareaBase(IControlador controlador) : base(controlador == null ? null : controlador.Traza)
		{
			if (controlador == null) throw new ArgumentNullException("controlador");
			this.controlador = controlador;
		}

		public IControlador Controlador
		{
			get { return controlador; }
		}

		public bool EnEjecucion
		{
			get { return enEjecucion; }
		}

		/// <summary>Pedida por el gestor al vaciar las tareas; la tarea la consulta si puede.</summary>
		public bool Cancelada
		{
			get { return cancelada; }
		}

		public bool TieneError
		{
			get { return mensajeError != null; }
		}

		public string MensajeError
		{
			get { return mensajeError; }
		}

		protected abstract void EfectuarTarea(object parametrosTarea);

		protected void EstablecerError(string mensaje)
		{
			mensajeError = mensaje == null ? string.Empty : mensaje;
		}

		/// <summary>Avisa del progreso de la tarea (0 a 100).</summary>
		protected void NotificarProgreso(int porcentaje)
		{
			TareaEventHandler manejador = AlProgresarTarea;
			if (manejador != null) manejador(this, new TareaEventArgs(this, porcentaje));
		}

		internal void Cancelar()
		{
			cancelada = true;
		}

		internal void Preparar()
		{
			mensajeError = null;
			cancelada = false;
			enEjecucion = true;
		}

		internal void Ejecutar(object parametros)
		{
			try
			{
				EfectuarTarea(parametros);
			}
			catch (Exception ex)
			{
				Traza.RegistrarExcepcion(AmbitoTraza.EJECUCION_TAREA, ex);
				EstablecerError(ex.Message);
			}
			finally
			{
				enEjecucion = false;
			}
			if (cancelada) return;
			TareaEventHandler manejador = AlFinalizarTarea;
			if (manejador != null)
			{
				try { manejador(this, new TareaEventArgs(this, 100)); }
				catch (Exception ex) { Traza.RegistrarExcepcion(AmbitoTraza.EJECUCION_TAREA, ex); }
			}
		}
	}
}

using System;
using System.Collections;
using System.Threading;
using Fenvavik.Util.Traza;

namespace Fenvavik.Aplicacion.Operacion
{
	/// <summary>
	/// Tareas de un controlador, una instancia por identificador: ObtenerTarea la crea la primera
	/// vez (para que las vistas se suscriban a sus avisos) e IniciarTarea la ejecuta en un hilo de
	/// trabajo.
	/// </summary>
	public sealed class GestorTareas : EmisorTraza
	{
		private readonly IControlador controlador;
		private readonly Hashtable tareas = new Hashtable();
		private readonly ArrayList hilos = new ArrayList();

		public GestorTareas(IControlador controlador) : base(controlador.Traza)
		{
			this.controlador = controlador;
		}

		/// <summary>
		/// Devuelve la tarea del identificador, creándola con el tipo dado (constructor con el
		/// controlador) si aún no existe.
		/// </summary>
		public TareaBase ObtenerTarea(object id, Type tipo)
		{
			if (id == null) throw new ArgumentNullException("id");
			lock (tareas)
			{
				TareaBase tarea = (TareaBase)tareas[id];
				if (tarea == null)
				{
					tarea = (TareaBase)Activator.CreateInstance(tipo, new object[] { controlador });
					tareas[id] = tarea;
				}
				return tarea;
			}
		}

		/// <summary>
		/// Ejecuta la tarea con sus parámetros en un hilo de trabajo (en segundo plano, para que
		/// no retenga el cierre de la aplicación).
		/// </summary>
		public void IniciarTarea(TareaBase tarea, object parametros)
		{
			if (tarea == null) throw new ArgumentNullException("tarea");
			Traza.RegistrarSucesoF(AmbitoTraza.EJECUCION_TAREA, "Start task [{0}]", tarea.GetType().Name);
			tarea.Preparar();
			Thread hilo = new Thread(delegate() { tarea.Ejecutar(parametros); });
			hilo.IsBackground = true;
			hilo.Name = tarea.GetType().Name;
			lock (hilos)
			{
				hilos.Add(hilo);
			}
			hilo.Start();
		}

		/// <summary>
		/// Descarta todas las tareas: las que están en marcha ya no avisan de su fin, y se espera
		/// a que terminen un tiempo breve.
		/// </summary>
		public void VaciarTareas()
		{
			lock (tareas)
			{
				foreach (TareaBase tarea in tareas.Values)
					tarea.Cancelar();
				tareas.Clear();
			}
			Thread[] pendientes;
			lock (hilos)
			{
				pendientes = (Thread[])hilos.ToArray(typeof(Thread));
				hilos.Clear();
			}
			foreach (Thread hilo in pendientes)
			{
				if (hilo != Thread.CurrentThread)
					hilo.Join(2000);
			}
		}
	}
}

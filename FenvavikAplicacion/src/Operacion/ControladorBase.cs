using System;
using Fenvavik.Util.Traza;
using Fenvavik.Aplicacion.Presentacion;

namespace Fenvavik.Aplicacion.Operacion
{
	/// <summary>
	/// Base de los controladores: tiene los comandos, las tareas y los formularios de la sesión.
	/// La clase derivada registra sus comandos y responde a AlIniciarSesion / InterpretarEstado.
	/// </summary>
	public abstract class ControladorBase : EmisorTraza, IControlador
	{
		private readonly GestorComandos comandos;
		private readonly GestorTareas tareas;
		private readonly GestorFormularios formularios;
		private ISesionAplicacion sesion;

		protected ControladorBase(IContextoTraza traza) : base(traza)
		{
			comandos = new GestorComandos(traza);
			tareas = new GestorTareas(this);
			formularios = new GestorFormularios(traza);
		}

		public GestorComandos Comandos
		{
			get { return comandos; }
		}

		public GestorTareas Tareas
		{
			get { return tareas; }
		}

		public GestorFormularios Formularios
		{
			get { return formularios; }
		}

		public ISesionAplicacion Sesion
		{
			get { return sesion; }
		}

		public void IniciarSesion(ISesionAplicacion sesion)
		{
			if (sesion == null) throw new ArgumentNullException("sesion");
			this.sesion = sesion;
			comandos.AgregarComandos(this);
			AlIniciarSesion(sesion);
		}

		public void FinalizarSesion()
		{
			try
			{
				AlFinalizarSesion();
			}
			finally
			{
				tareas.VaciarTareas();
				formularios.CerrarFormularios();
				sesion = null;
			}
		}

		/// <summary>
		/// Pide al controlador que interprete un estado (por ejemplo, el entorno que aloja la
		/// aplicación le pide que empiece). Devuelve lo que responda InterpretarEstado.
		/// </summary>
		public bool EvaluarEstado(object estado, params object[] parametros)
		{
			Traza.RegistrarSucesoF(AmbitoTraza.CONTROLADOR, "Evaluate state [{0}]", estado);
			return InterpretarEstado(estado, parametros);
		}

		protected virtual bool InterpretarEstado(object estado, object[] parametros)
		{
			return false;
		}

		protected virtual void AlIniciarSesion(ISesionAplicacion sesion)
		{
		}

		protected virtual void AlFinalizarSesion()
		{
		}
	}
}

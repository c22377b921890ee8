using System;
using Fenvavik.Util.Traza;
using Fenvavik.Util.Configuracion.Idiomas;

namespace Fenvavik.Aplicacion.Operacion
{
	/// <summary>
	/// Base de los modelos de datos de una sesión.
	/// </summary>
	public abstract class ModeloBase : EmisorTraza, IModelo
	{
		private ISesionAplicacion sesion;

		protected ModeloBase(IContextoTraza traza) : base(traza)
		{
		}

		public ISesionAplicacion Sesion
		{
			get { return sesion; }
		}

		/// <summary>Traductor de la aplicación de la sesión (neutro fuera de una sesión).</summary>
		public ITraductor Traductor
		{
			get
			{
				if (sesion == null || sesion.Aplicacion.Traductor == null) return TraductorNeutro.Traductor;
				return sesion.Aplicacion.Traductor;
			}
		}

		public void IniciarSesion(ISesionAplicacion sesion)
		{
			if (sesion == null) throw new ArgumentNullException("sesion");
			this.sesion = sesion;
			AlIniciarSesion(sesion);
		}

		public void FinalizarSesion()
		{
			AlFinalizarSesion();
		}

		protected virtual void AlIniciarSesion(ISesionAplicacion sesion)
		{
		}

		protected virtual void AlFinalizarSesion()
		{
		}
	}
}

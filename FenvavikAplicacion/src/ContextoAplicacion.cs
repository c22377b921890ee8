using System;
using System.Collections;
using Fenvavik.Util.Traza;
using Fenvavik.Aplicacion.Operacion;

namespace Fenvavik.Aplicacion
{
	/// <summary>
	/// Sesiones de una aplicación. Iniciar una sesión inicia su modelo y después su controlador
	/// (que ya puede mostrar formularios sobre el modelo); finalizarlas va al revés.
	/// </summary>
	public sealed class ContextoAplicacion : EmisorTraza
	{
		private readonly ArrayList sesiones = new ArrayList();

		public ContextoAplicacion(IContextoTraza traza) : base(traza)
		{
		}

		public ISesionAplicacion SesionPrincipal
		{
			get { return sesiones.Count > 0 ? (ISesionAplicacion)sesiones[0] : null; }
		}

		/// <summary>Registra e inicia la sesión; una sesión ya registrada no se inicia otra vez.</summary>
		public void IniciarSesion(ISesionAplicacion sesion)
		{
			if (sesion == null) throw new ArgumentNullException("sesion");
			if (sesiones.Contains(sesion)) return;
			sesiones.Add(sesion);
			sesion.Modelo.IniciarSesion(sesion);
			sesion.Controlador.IniciarSesion(sesion);
		}

		public void FinalizarSesiones()
		{
			for (int i = sesiones.Count - 1; i >= 0; i--)
			{
				ISesionAplicacion sesion = (ISesionAplicacion)sesiones[i];
				try
				{
					sesion.Controlador.FinalizarSesion();
				}
				catch (Exception ex)
				{
					Traza.RegistrarExcepcion(AmbitoTraza.Aplicacion, ex);
				}
				try
				{
					sesion.Modelo.FinalizarSesion();
				}
				catch (Exception ex)
				{
					Traza.RegistrarExcepcion(AmbitoTraza.Aplicacion, ex);
				}
			}
			sesiones.Clear();
		}
	}
}

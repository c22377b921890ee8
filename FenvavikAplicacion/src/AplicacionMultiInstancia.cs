using System;
using System.Windows.Forms;
using Fenvavik.Util.Traza;
using Fenvavik.Aplicacion.Operacion;

namespace Fenvavik.Aplicacion
{
	/// <summary>
	/// Aplicación con programa propio, de la que pueden correr varias instancias a la vez. Ejecuta
	/// el bucle de mensajes mientras el formulario principal de la sesión esté abierto y al
	/// terminar deja ExitCode como código de salida del proceso.
	/// </summary>
	public abstract class AplicacionMultiInstancia : AplicacionBase
	{
		protected AplicacionMultiInstancia(string nombre) : base(new ContextoTraza(), nombre, null)
		{
		}

		protected override void Ejecutar()
		{
			try
			{
				ControladorBase controlador = ControladorPrimario;
				Form principal = controlador == null ? null : controlador.Formularios.FormularioPrincipal;
				if (principal != null && !principal.IsDisposed)
					Application.Run(principal);
			}
			catch (Exception ex)
			{
				Traza.RegistrarExcepcion(AmbitoTraza.Aplicacion, ex);
			}
			finally
			{
				terminate();
				Environment.ExitCode = ExitCode;
			}
		}

		protected override void Finalizar()
		{
			base.Finalizar();
			Environment.ExitCode = ExitCode;
			Traza.FinalizarTraza();
		}
	}
}

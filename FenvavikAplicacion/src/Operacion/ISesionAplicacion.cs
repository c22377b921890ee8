using Fenvavik.Util.Traza;

namespace Fenvavik.Aplicacion.Operacion
{
	/// <summary>
	/// Sesión de una aplicación: la aplicación que la creó, su controlador y su modelo.
	/// </summary>
	public interface ISesionAplicacion
	{
		AplicacionBase Aplicacion { get; }
		IControlador Controlador { get; }
		IModelo Modelo { get; }
	}

	/// <summary>
	/// Controlador de una sesión: comandos, tareas y formularios.
	/// </summary>
	public interface IControlador
	{
		IContextoTraza Traza { get; }
		GestorComandos Comandos { get; }
		GestorTareas Tareas { get; }
		void IniciarSesion(ISesionAplicacion sesion);
		void FinalizarSesion();
	}

	/// <summary>
	/// Modelo de datos de una sesión.
	/// </summary>
	public interface IModelo
	{
		IContextoTraza Traza { get; }
		void IniciarSesion(ISesionAplicacion sesion);
		void FinalizarSesion();
	}
}

using System;

namespace Fenvavik.Util.Traza
{
	/// <summary>
	/// Contexto de traza: recibe los sucesos de la aplicación y los reparte a sus receptores.
	/// Los métodos terminados en F reciben un formato y sus argumentos (string.Format).
	/// </summary>
	public interface IContextoTraza
	{
		void RegistrarSuceso(AmbitoTraza ambito, string texto);
		void RegistrarSucesoF(AmbitoTraza ambito, string formato, params object[] args);
		void RegistrarAdvertenciaF(AmbitoTraza ambito, string formato, params object[] args);
		void RegistrarError(AmbitoTraza ambito, string texto);
		void RegistrarErrorF(AmbitoTraza ambito, string formato, params object[] args);
		void RegistrarExcepcion(AmbitoTraza ambito, Exception excepcion);
		void AgregarReceptor(IReceptorTraza receptor);
		void FinalizarTraza();
	}

	/// <summary>
	/// Tipo de un suceso de traza.
	/// </summary>
	public enum TipoSuceso
	{
		Suceso,
		Advertencia,
		Error,
		Excepcion
	}

	/// <summary>
	/// Destino de los sucesos de un contexto de traza.
	/// </summary>
	public interface IReceptorTraza
	{
		void Registrar(DateTime momento, TipoSuceso tipo, AmbitoTraza ambito, string texto);
		void Finalizar();
	}
}

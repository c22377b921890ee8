namespace Fenvavik.StationManager.Cliente
{
	/// <summary>
	/// Resultados que se pueden obtener al llamar a ManejadorPedidos.ObtenerBloqueo.
	/// </summary>
	/// <seealso cref="ManejadorPedidos.ObtenerBloqueo"/>
	public enum ResultadoBloqueo
	{
		/// <summary>
		/// Indica que se se ha obtenido bloqueo sobre el recurso.
		/// </summary>
		Ok,
		/// <summary>
		/// Indica que torca el tiempo máximo de espera para el bloqueo sin obtener el recurso.
		/// </summary>
		TiempoDeEsperaExcedido,
		/// <summary>
		/// Error en la obtención de bloqueo en el servidor.
		/// </summary>
		ErrorAlIntentarBloquear
	}
}

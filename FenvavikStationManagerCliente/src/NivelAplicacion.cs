namespace Fenvavik.StationManager.Cliente
{
	/// <summary>
	/// Valores que pueden tener el nivel de los plugins que sirva el Station.
	/// </summary>
	public enum NivelAplicacion
	{
		/// <summary>
		/// Indica que es un plugin básico.
		/// </summary>
		BASICO = 1,
		/// <summary>
		/// Indica que es un plugin de nivel medio.
		/// </summary>
		MEDIO = 2,
		/// <summary>
		/// Indica que es un plugin avanzado.
		/// </summary>
		AVANZADO = 4
	}
}

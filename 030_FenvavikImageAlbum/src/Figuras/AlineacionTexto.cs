namespace Fenvavik.ImageAlbum.Figuras
{
	/// <summary>
	/// Alineación horizontal de las líneas de un texto dentro de su caja.
	/// </summary>
	public enum AlineacionTexto
	{
		Izquierda,
		Centro,
		Derecha
	}
}

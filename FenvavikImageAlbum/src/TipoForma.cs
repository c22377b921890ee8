namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Forma del contorno de un marco.
	/// </summary>
	public enum TipoForma
	{
		Rectangulo,
		Elipse
	}
}

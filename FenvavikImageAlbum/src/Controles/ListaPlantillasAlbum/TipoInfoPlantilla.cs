namespace Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum
{
	/// <summary>
	/// Especifica el tipo de información sobre la plantilla a dibujar
	/// </summary>
	public enum TipoInfoPlantilla
	{
		/// <summary>
		/// Sin informacion
		/// </summary>
		Ninguna,

		/// <summary>
		/// Numero de marcos sustituibles por fotos que contiene la plantilla
		/// </summary>
		NumeroMarcos,
	}
}

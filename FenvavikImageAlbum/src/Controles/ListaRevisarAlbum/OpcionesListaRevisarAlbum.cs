#region Using directives


#endregion

namespace Fenvavik.ImageAlbum.Controles.ListaRevisarAlbum
{
	/// <summary>
	/// Indica qué tipo de hojas de album se incluirán en la lista
	/// </summary>
	public enum OpcionesListaRevisarAlbum
	{
		/// <summary>
		/// Todas las hojas editables del album, includias las que no
		/// contienen ninguna figura
		/// </summary>
		TodasLasHojas,

		/// <summary>
		/// Solamente las hojas editables del album que contienen al
		/// menos una figura
		/// </summary>
		SoloHojasConContenido,

		/// <summary>
		/// Todas las hojas, también las vacías
		/// </summary>
		MostrarHojasVacias,
	}
}

#region Using directives


#endregion

namespace Fenvavik.ImageAlbum.Controles.ListaHojasAlbum
{
	/// <summary>
	/// Indica qué tipo de hojas de album se incluirán en la lista
	/// </summary>
	public enum OpcionesListaHojasAlbum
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
		/// Sin opciones: todas las hojas
		/// </summary>
		Ninguna,
	}
}

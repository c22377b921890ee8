#region Using directives


#endregion

namespace Fenvavik.ImageAlbum.Controles.ListaFotosAlbum
{
	/// <summary>
	/// Informacion textual que se dibuja bajo las fotos
	/// </summary>
	public enum TipoInfoFoto
	{
		/// <summary>
		/// Sin informacion
		/// </summary>
		Ninguna,

		/// <summary>
		/// Numero de hojas del album donde aparece
		/// </summary>
		CuentaUso,

		/// <summary>
		/// Texto vacio
		/// </summary>
		Vacio,

		/// <summary>
		/// Nombre del archivo
		/// </summary>
		Nombre,

		/// <summary>
		/// Tamaño en pixels
		/// </summary>
		Tamano,

		/// <summary>
		/// Título: el nombre sin extensión
		/// </summary>
		Caption,
	}
}

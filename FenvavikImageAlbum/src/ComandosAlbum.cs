namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Órdenes que los controles de edición del álbum procesan por sí mismos.
	/// </summary>
	public enum ComandosAlbum
	{
		EDITAR_ELIMINAR,
		QUITAR_FOTO
	}
}

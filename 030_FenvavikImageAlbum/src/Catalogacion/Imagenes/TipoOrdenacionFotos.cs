namespace Fenvavik.ImageAlbum.Catalogacion.Imagenes
{
	/// <summary>
	/// Orden en que se toman las fotos del catálogo.
	/// </summary>
	public enum TipoOrdenacionFotos
	{
		PorCatalogId,
		PorFechaAsc,
		PorFechaDesc,
		PorNombreAsc,
		Ordenacion2D,
		Ordenacion3D
	}
}

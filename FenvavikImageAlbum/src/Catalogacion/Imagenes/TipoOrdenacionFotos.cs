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
		Ordenacion3D,
		PorNombreDesc,
		PorTamanioAsc,
		PorTamanioDesc,
		PorOrigenAsc,
		PorOrigenDesc,

		// Nombres con que la aplicación pide los mismos órdenes
		Nombre = PorNombreAsc,
		FECHA_ASC = PorFechaAsc,
		FECHA_DESC = PorFechaDesc,
		NOMBRE_ASC = PorNombreAsc,
		NOMBRE_DESC = PorNombreDesc,
		TAMANIO_ASC = PorTamanioAsc,
		TAMANIO_DESC = PorTamanioDesc,
		FechaAscendente = PorFechaAsc,
		FechaDescendente = PorFechaDesc,
		NombreAscendente = PorNombreAsc,
		NombreDescendente = PorNombreDesc,
		OrigenAscendente = PorOrigenAsc,
		OrigenDescendente = PorOrigenDesc
	}
}

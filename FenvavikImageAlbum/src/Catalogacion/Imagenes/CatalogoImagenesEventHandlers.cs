/*
 * Delegate types for catalog events; CatalogoImagenes raises the first two when Agregar adds a
 * photo and when Descargar finds its original on disk.
 */
namespace Fenvavik.ImageAlbum.Catalogacion.Imagenes
{
	public delegate void AgregarImagenEventHandler(object sender, AgregarImagenEventArgs e);

	public delegate void DescargaImagenEventHandler(object sender, DescargaImagenEventArgs e);

	public delegate void AlmacenarCatalogoEventHandler(object sender, AlmacenarCatalogoEventArgs e);
}

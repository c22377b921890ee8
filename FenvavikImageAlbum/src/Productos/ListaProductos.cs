namespace Fenvavik.ImageAlbum.Productos
{
	/// <summary>
	/// Productos que la aplicación ofrece para los álbumes, buscados por su código.
	/// </summary>
	public abstract class ListaProductos
	{
		public abstract bool ProductoExiste(string codigoProducto);

		public abstract Producto ObtenerProducto(string codigoProducto);
	}
}

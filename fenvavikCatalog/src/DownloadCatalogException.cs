using System;
using fenvavik.ProductModel.Products;
namespace fenvavik.Catalog
{
	/// <summary>
	/// Excepción lanzada cuando se produzca un error en la descarga de un producto
	/// </summary>
	public class DownloadCatalogException : Exception
	{
		/// <summary>
		/// Carries the product whose download failed. The base constructor is parameterless, so
		/// Message is the default exception text.
		/// </summary>
		private Product mProducto;
		/// <summary>
		/// Propiedad de sólo lectura, que devuelve el producto en que se ha producido la excepción
		/// </summary>
		public Product Producto
		{
			get
			{
				return mProducto;
			}
		}

		/// <summary>
		/// Constructor de la clase DownloadCatalogException
		/// </summary>
		/// <param name="Producto">Producto asociado al error</param>
		public DownloadCatalogException(Product Producto)
		{
			mProducto = Producto;
		}
	}
}

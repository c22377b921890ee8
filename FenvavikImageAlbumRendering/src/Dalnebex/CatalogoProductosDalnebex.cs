/*
 * Builds a catalog of Dalnebex products from an XML stream, then finds the product that fits an
 * album. DalnebexProductCatalog.Load reads the specs, and each spec becomes a ProductoDalnebex.
 * The products are kept in a list in load order and in a table under the key
 * "productId_sheetCount". ObtenerProducto scans the list and returns the first product whose total
 * sheet count matches the album and whose sheet width is within 1 mm.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Collections;
using System.Drawing;
namespace Fenvavik.ImageAlbum.Rendering.Dalnebex
{
	public sealed class CatalogoProductosDalnebex
	{
		private Hashtable productoPorClave=new Hashtable(8);
		private ArrayList productos=new ArrayList(8);
		public CatalogoProductosDalnebex(Stream stream)
		{
			this.CargarProductos(stream);
		}
		private void CargarProductos(Stream stream)
		{
			DalnebexProductSpec[] lstProductos=DalnebexProductCatalog.Load(stream);
			foreach(DalnebexProductSpec productoDalnebex in lstProductos)
			{
				// For productId "A" and sheetCount 20 the key is "A_20".
				string clave=String.Format("{0}_{1}", productoDalnebex.productId, productoDalnebex.sheetCount);
				// coverCount goes into the special-sheet parameter, so NumeroDeHojasTotal is
				// coverCount plus sheetCount.
				this.AgregarProducto(new ProductoDalnebex(
					clave, 
					productoDalnebex.productName,
					productoDalnebex.productId,
					productoDalnebex.coverCount,
					productoDalnebex.CoverSize.ToSizeF(),
					productoDalnebex.sheetCount,
					productoDalnebex.SheetSize.ToSizeF(), 
					productoDalnebex.pageCount));
			}
		}
		private void AgregarProducto(ProductoDalnebex producto)
		{
			this.productos.Add(producto);
			// The indexer replaces an earlier product with the same key instead of throwing. The
			// list still keeps both, so ObtenerProducto can still return the earlier one.
			this.productoPorClave[producto.Clave]=producto;
		}

		/// <summary>
		/// Height is not compared. For a product with 1 cover and 20 sheets of width 300 mm, a
		/// request for 21 sheets of width 300.4 mm matches, since the difference of 0.4 is under 1.
		/// </summary>
		public bool ObtenerProducto(int nroDeHojasTotal, SizeF tamañoHojas, out ProductoDalnebex producto)
		{
			foreach (ProductoDalnebex prod in this.productos)
			{
				SizeF tamañoPosible=prod.TamañoHojasNormales;
				float diferenciaAncho=Math.Abs(tamañoPosible.Width-tamañoHojas.Width);
				// Comprobar si el producto tiene el nro de hojas del álbum, y si el ancho de hoja difiere en menos de 1mm.
				if (prod.NumeroDeHojasTotal==nroDeHojasTotal && diferenciaAncho<1.0F)
				{
					producto=prod;
					return true;
				}
			}
			// An out parameter must be assigned before returning, so no match yields null and
			// false.
			producto=null;
			return false;

		}
	}
}

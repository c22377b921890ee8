/*
 * Feeds Album.interpretarCatalogo hand-built DataTables that use the catalogue's column names. It
 * checks the albums it builds and the product codes it reports as lacking a product or a price.
 */
using System.Collections;
using System.Data;
using fenvavik.ProductModel.Products;
using Xunit;

namespace Fenvavik.Tests.Models
{
	public class ProductCatalogTests
	{
		/// <summary>
		/// Columns are added with no type, so every cell holds a string and numbers such as MinDPI
		/// and MaxHojas have to be converted on the way to Album.
		/// </summary>
		static DataTable Table(string name, params string[] columns)
		{
			DataTable t = new DataTable(name);
			foreach (string c in columns)
				t.Columns.Add(c);
			return t;
		}

		[Fact]
		public void InterpretarCatalogoGivesOneAlbumPerRowAndListsCodesWithoutProductOrPrice()
		{
			DataTable producto = Table("Producto", "CodigoProducto", "CodigoFacturacion", "Nombre", "Descripcion", "ErrDPI", "MinDPI");
			producto.Rows.Add("A20", "F20", "Album 20x20", "Tapa dura", "150", "200");
			DataTable album = Table("Album", "CodigoProducto", "Path", "PathThumbnail", "Modified", "MinHojas", "MaxHojas");
			album.Rows.Add("X99", "\\cat\\x.alb", "", "01/02/2020", "5", "30");
			album.Rows.Add("A20", "\\cat\\a.alb", "\\cat\\a.jpg", "01/02/2020", "10", "40");
			DataTable precios = Table("Precios", "CodigoProducto", "Desde", "Hasta", "Valor");
			precios.Rows.Add("A20", "1", "10", "20");

			ArrayList sinProducto = new ArrayList(), sinPrecio = new ArrayList();
			// X99 has an album row but no product or price row. It still yields an album, so two
			// rows give two albums in row order, and it is listed in both sinProducto and
			// sinPrecio. A20 takes its name and MinDPI from the product row, and its MaxHojas and
			// thumbnail path from the album row.
			Album[] albums = Album.interpretarCatalogo(producto, album, precios, ref sinProducto, ref sinPrecio, "LAB");

			Assert.Equal(2, albums.Length);
			Assert.Equal("A20", albums[1].CodigoProducto);
			Assert.Equal("Album 20x20", albums[1].Nombre);
			Assert.Equal(200, albums[1].MinDPI);
			Assert.Equal(40, albums[1].MaxHojas);
			Assert.Equal("\\cat\\a.jpg", albums[1].PathMiniatura);
			Assert.Equal(Product.ALBUM, albums[1].iWorkType);
			Assert.Equal(new[] { "X99" }, sinProducto.ToArray());
			Assert.Equal(new[] { "X99" }, sinPrecio.ToArray());
		}
	}
}

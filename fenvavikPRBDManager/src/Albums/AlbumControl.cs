/*
 * Album queries on PRPRODUCTS: every method forwards to ProductTable, whose queries keep only rows
 * whose iWorkType is Product.ALBUM.
 */
using fenvavik.PRBDManager.Products;
using fenvavik.ProductModel.Products;
using fenvavik.utils.Database;

namespace fenvavik.PRBDManager.Albums
{
	public class AlbumControl : ProductTable<Album>
	{
		public AlbumControl(DataBaseConnection bd)
			: base(bd, Product.ALBUM) { }

		public Album[] findAllAlbums()
		{
			return FindAll();
		}

		public Album findAlbumByProductCode(string productCode)
		{
			return FindByProductCode(productCode);
		}

		/// <summary>
		/// Adds a LabID match, for a code several laboratories share.
		/// </summary>
		public Album findAlbumByProductCode(string productCode, int labID)
		{
			return FindByProductCode(productCode, labID);
		}
	}
}

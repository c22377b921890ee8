/*
 * Stores albums, a gift and a price through the product controls on a fresh database, then reads
 * them back. A second test works out an album's price from a fixed part plus a per-sheet rate
 * chosen by the sheet count, times the copies.
 */
using fenvavik.PRBDManager.Albums;
using fenvavik.PRBDManager.Gifts;
using fenvavik.PRBDManager.Prizes;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;
using fenvavik.utils.Database;
using Xunit;

namespace Fenvavik.Tests.Database
{
	public class PRBDManagerTests
	{
		[Fact]
		public void ProductListReadsEachTypeWithItsFieldsAndPrices()
		{
			AccessDatabase bd = TestDatabase.Create();
			AlbumControl albums = new AlbumControl(bd);
			Album album = new Album { CodigoProducto = "A20", Nombre = "Album 20x20", MinHojas = 10, TapaWidth = 20.5f, Orden = 2 };
			// A20 is inserted before A15 but has the higher Orden, so the list below is expected
			// in Orden order.
			albums.insertAccess(ref album, 3, true);
			Album first = new Album { CodigoProducto = "A15", Orden = 1 };
			albums.insertAccess(ref first, 3, true);
			Gift gift = new Gift { CodigoProducto = "MUG" };
			new GiftControl(bd).insertAccess(ref gift, 3, true);
			Price price = new Price { PriceFrom = 1, PriceTo = 0, PriceNumericalValue = 12.5m, BillingMode = enumBilling.UNIT };
			// The price is tied to the album through the IDProducto it holds after insertAccess.
			new PrizeControl(bd).insertAccess(ref price, 1, album.IDProducto, true);

			Album[] list = albums.findAllAlbums();

			Assert.Equal(new[] { "A15", "A20" }, new[] { list[0].CodigoProducto, list[1].CodigoProducto });
			Assert.Equal(Product.ALBUM, list[1].iWorkType);
			Assert.Equal(20.5f, list[1].TapaWidth);
			// Looking up the same code with 4 instead of 3 as the second argument finds nothing.
			Assert.Null(albums.findAlbumByProductCode("A20", 4));
			Assert.Equal(12.5m, new PrizeControl(bd).findPrizesByProductCode("A20")[0].PriceNumericalValue);
			// A product with no prices gives null, not an empty array.
			Assert.Null(new PrizeControl(bd).findPrizesByProductCode("MUG"));
		}

		[Fact]
		public void AlbumPriceIsTheFixedPartAndTheRangeOfItsSheetsPerCopy()
		{
			Price[] prices =
			{
				new Price { BillingMode = enumBilling.RATE, PriceNumericalValue = 10m },
				new Price { BillingMode = enumBilling.AREA, PriceFrom = 1, PriceTo = 20, PriceNumericalValue = 1m },
				new Price { BillingMode = enumBilling.AREA, PriceFrom = 21, PriceTo = 0, PriceNumericalValue = 0.5m },
			};
			Price used;

			// 30 sheets at 0.5 each plus the fixed 10 gives 25, and two copies give 50. The
			// control is built with no database because the calculation uses only the given
			// prices.
			Assert.Equal((10m + 30 * 0.5m) * 2, new PrizeControl(null).calculatePriceAlbums(prices, out used, 30, 2));
			Assert.Same(prices[2], used);
			// 15 sheets fall in the 1–20 range: 10 + 15 × 1 = 25 for one copy.
			Assert.Equal(10m + 15 * 1m, new PrizeControl(null).calculatePriceAlbums(prices, out used, 15, 1));
		}
	}
}

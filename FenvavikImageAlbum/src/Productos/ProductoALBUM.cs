/*
 * Adds separate size and paper-surface settings for the inner sheets, lining, cover and back cover
 * to the base product, along with variable-width flags and minimum widths for the last three and
 * two spine parameters, all as plain auto-properties.
 */
using System.Drawing;
using Fenvavik.IOF;

namespace Fenvavik.ImageAlbum.Productos
{
	/// <summary>
	/// Producto de álbum encuadernado: tamaños y papeles de las hojas, el forro, la tapa y la
	/// contratapa, y los parámetros del lomo.
	/// </summary>
	public class ProductoALBUM : Producto, IProductoALBUM
	{
		public ProductoALBUM(string codigoProducto, string nombre, SizeF tamañoHojas) : base(codigoProducto, nombre)
		{
			WorkTypeIOF = WorkTypeIOF.ALBUM;
			// One sheet size fills PaperSize and every part's size, so the lining and covers match
			// the sheets until set apart; surfaces keep their enum default.
			PaperSize = tamañoHojas;
			TamañoHojas = tamañoHojas;
			TamañoForro = tamañoHojas;
			TamañoTapa = tamañoHojas;
			TamañoContratapa = tamañoHojas;
		}

		public SizeF TamañoHojas { get; set; }
		public PaperSurfaceIOF SuperficieHojas { get; set; }
		public SizeF TamañoForro { get; set; }
		public PaperSurfaceIOF SuperficieForro { get; set; }
		public SizeF TamañoTapa { get; set; }
		public PaperSurfaceIOF SuperficieTapa { get; set; }
		public SizeF TamañoContratapa { get; set; }
		public PaperSurfaceIOF SuperficieContratapa { get; set; }
		public bool EsForroVariable { get; set; }
		public float AnchuraMinimaForro { get; set; }
		public bool EsTapaVariable { get; set; }
		public float AnchuraMinimaTapa { get; set; }
		public bool EsContratapaVariable { get; set; }
		public float AnchuraMinimaContratapa { get; set; }
		public float ParametroLomoA { get; set; }
		public float ParametroLomoB { get; set; }
	}
}

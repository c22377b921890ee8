/*
 * Immutable bundle of a product's limits for automatic layout: sheet range, photo totals, photos
 * per sheet, histogram count and processing mode. Everything is fixed in the constructor and
 * exposed read-only.
 */
namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Lo que el producto pide al maquetado automático: su rango de hojas y sus límites de fotos.
	/// Un valor 0 no limita: lo da el álbum.
	/// </summary>
	public sealed class RangoHojasProducto
	{
		private RangoHojas rangoHojas;
		private int fotosMinimo;
		private int fotosMaximo;
		private int mediaFotosPorHoja;
		private int numeroHistogramas;
		private int modoProcesado;
		private int fotosMaximoPorHoja;
		private int fotosMinimoPorHoja;

		/// <summary>
		/// All values are stored unchecked. The last two int parameters are maximum then minimum
		/// per sheet, and swapping them compiles without notice.
		/// </summary>
		public RangoHojasProducto(RangoHojas rangoHojas, int fotosMinimo, int fotosMaximo, int mediaFotosPorHoja,
			int numeroHistogramas, int modoProcesado, int fotosMaximoPorHoja, int fotosMinimoPorHoja)
		{
			// A null range becomes a new default RangoHojas, so the RangoHojas property never
			// returns null.
			this.rangoHojas = (rangoHojas == null) ? new RangoHojas() : rangoHojas;
			this.fotosMinimo = fotosMinimo;
			this.fotosMaximo = fotosMaximo;
			this.mediaFotosPorHoja = mediaFotosPorHoja;
			this.numeroHistogramas = numeroHistogramas;
			this.modoProcesado = modoProcesado;
			this.fotosMaximoPorHoja = fotosMaximoPorHoja;
			this.fotosMinimoPorHoja = fotosMinimoPorHoja;
		}

		public RangoHojas RangoHojas { get { return rangoHojas; } }
		public int FotosMinimo { get { return fotosMinimo; } }
		public int FotosMaximo { get { return fotosMaximo; } }
		public int MediaFotosPorHoja { get { return mediaFotosPorHoja; } }
		public int NumeroHistogramas { get { return numeroHistogramas; } }
		public int ModoProcesado { get { return modoProcesado; } }
		public int FotosMaximoPorHoja { get { return fotosMaximoPorHoja; } }
		public int FotosMinimoPorHoja { get { return fotosMinimoPorHoja; } }
	}
}

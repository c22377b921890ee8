/*
 * Gathers what one production run needs. The constructor requires the composition and takes the
 * image format and the IOF job id. EstablecerCarpetaSalida adds the output folder, file prefix and
 * job number later. Sheet sizes in millimetres come from the composition's product when it
 * implements IProductoALBUM; otherwise each kind of sheet falls back to the album's paper size.
 * Spool location and name, output dpi, encryption and the processed-sheet counter are plain
 * settable values.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.ImageAlbum.Productos;

namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Parámetros de la producción de un pedido: la composición, el formato de las hojas, el
	/// trabajo del pedido y la carpeta donde se dejan las hojas y el spool.
	/// </summary>
	public sealed class ParametrosProduccion
	{
		private ComposicionAlbum composicion;
		private ImageFormat formato;
		private ulong jobIdIOF;
		private string carpetaSalida = string.Empty;
		private string prefijoArchivo = string.Empty;
		private int numeroDeTrabajo;
		private string ubicacionArchivoSpool = string.Empty;
		private string nombreArchivoSpool = string.Empty;
		private int dpiSalida = 300;
		private bool encriptar;
		private int hojasProcesadas;

		public ParametrosProduccion(ComposicionAlbum composicion, ImageFormat formato, ulong jobIdIOF)
		{
			// Only the composition is checked, because Album, Producto and every size property
			// dereference it; a null formato is accepted as given.
			if (composicion == null)
			{
				throw new ArgumentNullException("composicion");
			}
			this.composicion = composicion;
			this.formato = formato;
			this.jobIdIOF = jobIdIOF;
		}

		/// <summary>
		/// Until this is called, folder and prefix stay empty strings and the job number stays 0.
		/// </summary>
		public void EstablecerCarpetaSalida(string carpetaSalida, string prefijoArchivo, int numeroDeTrabajo)
		{
			this.carpetaSalida = carpetaSalida;
			this.prefijoArchivo = prefijoArchivo;
			this.numeroDeTrabajo = numeroDeTrabajo;
		}

		public ComposicionAlbum Composicion { get { return composicion; } }
		public Album Album { get { return composicion.Album; } }
		public Producto Producto { get { return composicion.Producto; } }
		public ImageFormat Formato { get { return formato; } }
		public ulong JobIdIOF { get { return jobIdIOF; } }
		public string CarpetaSalida { get { return carpetaSalida; } }
		public string PrefijoArchivo { get { return prefijoArchivo; } }
		public int NumeroDeTrabajo { get { return numeroDeTrabajo; } }

		/// <summary>Nombre del spool que deja el trabajo, p. ej. ALBUM_0007.spool.</summary>
		public string NombreArchivoSpool
		{
			get { return nombreArchivoSpool; }
			set { nombreArchivoSpool = value; }
		}

		/// <summary>Tamaño de impresión de las hojas normales: el del producto de álbum o el del papel.</summary>
		public SizeF TamañoHojasMm
		{
			// For example, a product that does not implement IProductoALBUM makes all four sizes
			// equal Album.TamañoPapel, whatever the kind of sheet.
			get { return (ProductoAlbum != null) ? ProductoAlbum.TamañoHojas : Album.TamañoPapel; }
		}

		public SizeF TamañoForroMm
		{
			get { return (ProductoAlbum != null) ? ProductoAlbum.TamañoForro : Album.TamañoPapel; }
		}

		public SizeF TamañoTapaMm
		{
			get { return (ProductoAlbum != null) ? ProductoAlbum.TamañoTapa : Album.TamañoPapel; }
		}

		public SizeF TamañoContratapaMm
		{
			get { return (ProductoAlbum != null) ? ProductoAlbum.TamañoContratapa : Album.TamañoPapel; }
		}

		/// <summary>
		/// The as cast yields null both for a product of another type and for a null product, and
		/// either case selects the paper-size fallback.
		/// </summary>
		private IProductoALBUM ProductoAlbum
		{
			get { return composicion.Producto as IProductoALBUM; }
		}

		public string UbicacionArchivoSpool
		{
			get { return ubicacionArchivoSpool; }
			set { ubicacionArchivoSpool = value; }
		}

		/// <summary>
		/// Starts at 300 and is never validated, so zero or negative values pass through unchanged.
		/// </summary>
		public int DpiSalida
		{
			get { return dpiSalida; }
			set { dpiSalida = value; }
		}

		public bool Encriptar
		{
			get { return encriptar; }
			set { encriptar = value; }
		}

		/// <summary>
		/// NotificarCancelacion reports this value as the number of sheets finished when a run is
		/// cancelled.
		/// </summary>
		public int HojasProcesadas
		{
			get { return hojasProcesadas; }
			set { hojasProcesadas = value; }
		}
	}
}

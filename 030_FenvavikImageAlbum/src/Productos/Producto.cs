using Fenvavik.IOF;

namespace Fenvavik.ImageAlbum.Productos
{
	/// <summary>
	/// Producto de álbum que el cliente compone: su código, nombre, tipo de trabajo y los
	/// límites de marcos por hoja del maquetado.
	/// </summary>
	public class Producto
	{
		private string codigoProducto;
		private string nombre;
		private WorkTypeIOF workType = WorkTypeIOF.ALBUM;
		private int marcosPorHojaMinimo = 1;
		private int marcosPorHojaMaximo = int.MaxValue;
		private string codigoContable = string.Empty;
		private decimal precioUnidad;
		private PaperSurfaceIOF paperSurface;
		private int modalidadRender;
		private System.Drawing.SizeF paperSize;
		private int nivelCompresion = 90;

		public Producto(string codigoProducto, string nombre)
		{
			this.codigoProducto = codigoProducto;
			this.nombre = nombre;
		}

		public string CodigoProducto
		{
			get { return codigoProducto; }
		}

		public string Nombre
		{
			get { return nombre; }
		}

		public WorkTypeIOF WorkTypeIOF
		{
			get { return workType; }
			set { workType = value; }
		}

		public string CodigoContable
		{
			get { return codigoContable; }
			set { codigoContable = value; }
		}

		/// <summary>Precio de una unidad (hoja o foto) de una copia.</summary>
		public decimal PrecioUnidad
		{
			get { return precioUnidad; }
			set { precioUnidad = value; }
		}

		/// <summary>Importe de un pedido de tantas unidades y copias.</summary>
		public decimal ImportePedido(int unidades, int copias)
		{
			return precioUnidad * unidades * copias;
		}

		public PaperSurfaceIOF PaperSurfaceIOF
		{
			get { return paperSurface; }
			set { paperSurface = value; }
		}

		/// <summary>Modo en que el laboratorio renderiza el trabajo (RenderModeIOF).</summary>
		public int ModalidadRender
		{
			get { return modalidadRender; }
			set { modalidadRender = value; }
		}

		/// <summary>Tamaño del papel del producto en milímetros.</summary>
		public System.Drawing.SizeF PaperSize
		{
			get { return paperSize; }
			set { paperSize = value; }
		}

		/// <summary>Calidad JPEG (0 a 100) de las fotos que se producen.</summary>
		public int NivelCompresion
		{
			get { return nivelCompresion; }
			set { nivelCompresion = value; }
		}

		public int MarcosPorHojaMinimo
		{
			get { return marcosPorHojaMinimo; }
			set { marcosPorHojaMinimo = value; }
		}

		public int MarcosPorHojaMaximo
		{
			get { return marcosPorHojaMaximo; }
			set { marcosPorHojaMaximo = value; }
		}
	}
}

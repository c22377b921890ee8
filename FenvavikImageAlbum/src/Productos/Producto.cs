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
		private int hojasMinimo = 1;
		private int hojasMaximo = int.MaxValue;
		private float mediaFotosPorHoja;

		public Producto(string codigoProducto, string nombre)
		{
			this.codigoProducto = codigoProducto;
			this.nombre = nombre;
		}

		/// <summary>Para los productos que toman sus datos de otra fuente (los de la aplicación).</summary>
		protected Producto()
		{
		}

		/// <summary>El producto que está por no haber ninguno.</summary>
		public virtual bool EsNulo
		{
			get { return false; }
		}

		public virtual string CodigoProducto
		{
			get { return codigoProducto; }
		}

		/// <summary>Catálogo (remoto) del que viene el producto; vacío si es local.</summary>
		public virtual string CatalogoProducto
		{
			get { return string.Empty; }
		}

		public virtual string Nombre
		{
			get { return nombre; }
		}

		public virtual string Descripcion
		{
			get { return string.Empty; }
		}

		public virtual string NombreLanguage(string langCode)
		{
			return Nombre;
		}

		public virtual string DescripcionLanguage(string langCode)
		{
			return Descripcion;
		}

		/// <summary>Resolución con que se desea imprimir, en puntos por pulgada.</summary>
		public virtual int PreferredDPI
		{
			get { return 300; }
		}

		/// <summary>Resolución por debajo de la cual una foto se imprime mal.</summary>
		public virtual int MinDPI
		{
			get { return (int)Fenvavik.ImageAlbum.Composicion.ComposicionAlbum.ResolucionMinima; }
		}

		public virtual string PaperSurface
		{
			get { return LectorPaperSurfaceIOF.ToString(PaperSurfaceIOF); }
		}

		/// <summary>Las fotos producidas se protegen con la contraseña Countersign.</summary>
		public virtual bool Encoded
		{
			get { return false; }
		}

		public virtual string Countersign
		{
			get { return string.Empty; }
		}

		/// <summary>Temas del álbum asignados al producto.</summary>
		public virtual System.Collections.IList TemasAsignados
		{
			get { return new object[0]; }
		}

		public virtual Fenvavik.ImageAlbum.Almacenamiento.EstadoProducto ObtenerEstado()
		{
			Fenvavik.ImageAlbum.Almacenamiento.EstadoProducto estado = new Fenvavik.ImageAlbum.Almacenamiento.EstadoProducto();
			ObtenerEstadoProducto(this, estado);
			return estado;
		}

		/// <summary>Pasa al estado los datos con que se guarda un producto.</summary>
		public static void ObtenerEstadoProducto(Producto producto, Fenvavik.ImageAlbum.Almacenamiento.EstadoProducto estado)
		{
			estado.codigoProducto = producto.CodigoProducto;
			estado.catalogoProducto = producto.CatalogoProducto;
			estado.nombre = producto.Nombre;
			estado.codigoContable = producto.CodigoContable;
			estado.workType = producto.WorkTypeIOF;
		}

		public virtual WorkTypeIOF WorkTypeIOF
		{
			get { return workType; }
			set { workType = value; }
		}

		public virtual string CodigoContable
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

		/// <summary>Importe de partida del producto, antes de contar sus hojas.</summary>
		public virtual decimal ValorInicial
		{
			get { return 0m; }
		}

		/// <summary>El laboratorio renderiza el trabajo desde su spool (y pasa el PreFlight).</summary>
		public virtual bool RequiereRenderizadoRemoto
		{
			// 3: renderizado remoto (el modo con que la revisión del álbum exige fotos)
			get { return ModalidadRender == 3; }
		}

		/// <summary>Cómo se maqueta el producto; vacío si lo elige el usuario.</summary>
		public virtual string ModalidadMaquetacion
		{
			get { return string.Empty; }
		}

		/// <summary>Hojas que admite el producto.</summary>
		public virtual int HojasMinimo
		{
			get { return hojasMinimo; }
			set { hojasMinimo = value; }
		}

		public virtual int HojasMaximo
		{
			get { return hojasMaximo; }
			set { hojasMaximo = value; }
		}

		/// <summary>Fotos por hoja del maquetado rápido; 0 si la da el álbum.</summary>
		public virtual float MediaFotosPorHoja
		{
			get { return mediaFotosPorHoja; }
			set { mediaFotosPorHoja = value; }
		}

		/// <summary>Importe de un pedido de tantas unidades y copias.</summary>
		public virtual decimal ImportePedido(int unidades, int copias)
		{
			return precioUnidad * unidades * copias;
		}

		public virtual PaperSurfaceIOF PaperSurfaceIOF
		{
			get { return paperSurface; }
			set { paperSurface = value; }
		}

		/// <summary>Modo en que el laboratorio renderiza el trabajo (RenderModeIOF).</summary>
		public virtual int ModalidadRender
		{
			get { return modalidadRender; }
			set { modalidadRender = value; }
		}

		/// <summary>Tamaño del papel del producto en milímetros.</summary>
		public virtual System.Drawing.SizeF PaperSize
		{
			get { return paperSize; }
			set { paperSize = value; }
		}

		/// <summary>Calidad JPEG (0 a 100) de las fotos que se producen.</summary>
		public virtual int NivelCompresion
		{
			get { return nivelCompresion; }
			set { nivelCompresion = value; }
		}

		public virtual int MarcosPorHojaMinimo
		{
			get { return marcosPorHojaMinimo; }
			set { marcosPorHojaMinimo = value; }
		}

		public virtual int MarcosPorHojaMaximo
		{
			get { return marcosPorHojaMaximo; }
			set { marcosPorHojaMaximo = value; }
		}
	}
}

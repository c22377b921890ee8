/*
 * Adapts a desk catalogue Product and its price list to the application's abstract Producto, so
 * the album code can read a product's identity, presentation and rendering settings. The
 * constructor receives the work type, the product, the price list, an encoding flag and an
 * encoding word, and rejects a null product, price list or word. No member of this class reassigns
 * those fields after construction, so every property reads the values the constructor stored. Most
 * overrides forward directly to a field of the product, sometimes under a different member name.
 * NivelCompresion clamps its value, and ObtenerEstado fills a fresh state object through a helper
 * in the base class.
 */
using System;
using System.Xml.Serialization;

using fenvavik.OrderModel;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;


using Fenvavik.ImageAlbum.Composicion;

using Fenvavik.ImageAlbum.Catalogacion;




using Fenvavik.IOF;
using Fenvavik.ImageAlbum.Productos;
using Fenvavik.ImageAlbum.Almacenamiento;

namespace iDeskAlbum.Operacion
{
	/// <summary>
	/// Summary description for ProductoIDesk.
	/// </summary>
	public abstract class ProductoIDesk : Producto
	{
		#region Variables miembros

		/// <summary>
		/// Work type passed to the constructor and returned unchanged by the WorkTypeIOF override.
		/// </summary>
		private WorkTypeIOF workTypeIOF;
		/// <summary>
		/// Catalogue product behind the identity, presentation and render properties. The
		/// constructor guarantees it is non-null, so the getters dereference it without checks.
		/// </summary>
		private Product deskProduct;
		private Price[] deskPriceList;

		/// <summary>
		/// Encoding flag and word, exposed as Encoded and Countersign. The word must be non-null
		/// even when the flag is false.
		/// </summary>
		private bool cript;
		private string cryptWord;

		#endregion Variables miembros

		#region Propiedades

		#region Propiedades de la clase

		public Product DeskProduct
		{
			get { return this.deskProduct; }
		}

		public Price[] DeskPriceList
		{
			get { return this.deskPriceList; }
		}

		#endregion Propiedades de la clase

		#region Propiedades de los productos

		public override bool EsNulo
		{
			get
			{
				return false;
			}
		}

		#region Identificación

		public override WorkTypeIOF WorkTypeIOF
		{
			get { return this.workTypeIOF; }
		}

		public override string CatalogoProducto
		{
			// The catalogue identifier is taken from the product's Remoto field.
			get { return this.deskProduct.Remoto; }
		}

		public override string CodigoProducto
		{
			get { return this.deskProduct.CodigoProducto; }
		}

		public override string CodigoContable
		{
			// The accounting code is the product's billing code.
			get { return this.deskProduct.CodigoFacturacion; }
		}

		#endregion Identificación

		#region Presentación

		public override string Nombre
		{
			get	{ return this.deskProduct.Nombre; }
		}

		public override string Descripcion
		{
			get	{ return this.deskProduct.Descripcion; }		
		}

		public override string NombreLanguage(string langCode)
		{
			throw new NotImplementedException("NombreLanguage");
		}

		public override string DescripcionLanguage(string langCode)
		{
			throw new NotImplementedException("DescripcionLanguage");
		}

		#endregion Presentación

		#region Propiedades sin clasificar

		/// <summary>
		/// The preferred resolution reads the product's MinDPI, and MinDPI below reads ErrDPI. Each
		/// value therefore comes from the product field one name further down.
		/// </summary>
		public override int PreferredDPI
		{
			get { return this.deskProduct.MinDPI; }
		}

		public override int MinDPI
		{
			get { return this.deskProduct.ErrDPI; }
		}

        public override string PaperSurface
        {
            get
            {
                // Text form of the PaperSurfaceIOF value, converted by
                // LectorPaperSurfaceIOF.ToString.
                return LectorPaperSurfaceIOF.ToString(this.PaperSurfaceIOF);
            }
        }

		public override bool Encoded
		{
			get { return this.cript; }
		}

		public override string Countersign
		{
			get { return this.cryptWord; }
		}
        /// <summary>
        /// Obtiene el nivel de compreson del producto.
        /// </summary>
        /// <value>The nivel compresion.</value>
        public override int NivelCompresion
        {
            get
            {
                // Clamps the product's optimisation level into the range 30 to 100. For example,
                // 10 gives 30, 250 gives 100 and 75 stays 75.
                int compresionNivel = this.deskProduct.NivelOptimizacion;
                if (compresionNivel < 30)
                {
                    return 30;
                }
                if (compresionNivel > 100)
                {
                    return 100;
                }
                return compresionNivel;
            }
        }

        public override int ModalidadRender
		{
			get { return this.deskProduct.RenderMode; }
		}

		#endregion Propiedades sin clasificar

		#endregion Propiedades de los productos

		public override EstadoProducto ObtenerEstado()
		{
			// A new state object is created on each call and filled by the static
			// Producto.ObtenerEstadoProducto helper, so callers never share an instance.
			EstadoProducto estado = new EstadoProducto();
            Producto.ObtenerEstadoProducto(this, estado);
			return estado;
		}

		public override System.Collections.IList TemasAsignados
		{
			get
			{
				// No themes are assigned; each call returns a new empty array.
				return new object[0];
			}
		}


		#endregion Propiedades

		#region Constructores

		public ProductoIDesk(WorkTypeIOF workTypeIOF, Product deskProduct, Price[] deskPriceList,
			bool cript, string cryptWord)
		{
			// Only the word, the product and the price list are null-checked. All three checks run
			// before any field is assigned.
			if (cryptWord == null)
				throw new ArgumentNullException("cryptWord");
			if (deskProduct == null)
				throw new ArgumentNullException("deskProduct");
			if (deskPriceList == null)
				throw new ArgumentNullException("deskPriceList");
			this.cript = cript;
			this.cryptWord = cryptWord;
			this.workTypeIOF = workTypeIOF;
			this.deskProduct = deskProduct;
			this.deskPriceList = deskPriceList;
		}

		#endregion Constructores
	}
}

/*
 * A product list whose existence check always answers false for any code, while lookups build a
 * new album product from the model. Each time, the model's desk controller supplies the album, the
 * price list, the Cript flag and the crypt word.
 */
using System;
using iDeskAlbum.Operacion;
using Fenvavik.ImageAlbum.Productos;
using fenvavik.ProductModel.Material;
using fenvavik.ProductModel.Products;

namespace iDeskAlbum.Operacion
{
    /// <summary>
    /// Summary description for ListaProductosIDeskAlbum.
    /// </summary>
    public sealed class ListaProductosIDeskAlbum : ListaProductos
    {
        /// <summary>
        /// Assigned only in the constructor and never null after it; every product built by
        /// ObtenerProducto reads its data through this model.
        /// </summary>
        private ModeloIDeskAlbum modelo;

        #region Constructores

        public ListaProductosIDeskAlbum(ModeloIDeskAlbum modelo)
        {
            if (modelo == null)
                throw new ArgumentNullException("modelo");

            this.modelo = modelo;
        }

        #endregion

        #region Propiedades

        public ModeloIDeskAlbum Modelo
        {
            get
            {
                return this.modelo;
            }
        }

        #endregion

        #region Métodos
        /// <summary>
        /// Returns false for every code, including null, without consulting the model.
        /// </summary>
        public override bool ProductoExiste(string codigoProducto)
        {
            return false;
        }

        /// <summary>
        /// The code is only checked for null; any non-null code, known or not, yields the same kind
        /// of product.
        /// </summary>
        public override Producto ObtenerProducto(string codigoProducto)
        {
            if (codigoProducto == null)
                throw new ArgumentNullException("codigoProducto");

            // A fresh ProductoIDeskAlbum is created on each call, and the four values are read
            // from the desk controller at that moment. Changing them on the controller affects
            // only products obtained afterwards, not ones already returned.
            return new ProductoIDeskAlbum(this.modelo.DeskController.Album, this.modelo.DeskController.PriceList, this.modelo.DeskController.Cript, this.modelo.DeskController.CryptWord);
        }
        #endregion

    }
}

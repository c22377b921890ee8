/*
 * Supplies products for iDesk Composer from the composition model's desk controller: every
 * requested code yields a product built from that controller's current state, while existence
 * checks always answer false.
 */
using System;

using Fenvavik.ImageAlbum.Productos;

namespace iDeskAlbum.Operacion
{
	/// <summary>
	/// Implementación de la lista de productos para iDesk Composer.
	/// </summary>
    public sealed class ListaProductosIDeskComposer : ListaProductos
	{
        /// <summary>
        /// Model whose DeskController supplies the state for every product built here; the
        /// constructor guarantees it is never null.
        /// </summary>
        private ModeloIDeskComposer modelo;
        public ListaProductosIDeskComposer(ModeloIDeskComposer modelo)
		{
            if (modelo == null) { throw new System.ArgumentNullException("modelo"); }
            this.modelo = modelo;
		}

        public ModeloIDeskComposer Modelo
        {
            get { return modelo; }
        }

        /// <summary>
        /// Returns false for any code, including null, without consulting the model.
        /// </summary>
        public override bool ProductoExiste(string codigoProducto)
        {
            return false;
        }

		/// <summary>
		/// The code is checked only for null and otherwise ignored, so every non-null code yields a
		/// new product built from the same controller values.
		/// </summary>
		public override Producto ObtenerProducto(string codigoProducto)
		{
			if (codigoProducto == null) {throw new System.ArgumentNullException("codigoProducto");}

			return new ProductoIDeskComposer(modelo.DeskController.Composition, 
                modelo.DeskController.PriceList, 
                modelo.DeskController.Cript, 
                modelo.DeskController.CryptWord);
		}
	}
}

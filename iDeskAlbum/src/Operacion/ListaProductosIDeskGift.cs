/*
 * Builds the product list for the gift model. Whatever code is asked for, ObtenerProducto returns
 * a new ProductoIDeskGift built from the desk controller's gift, price list, encryption flag and
 * crypt word, and ProductoExiste answers false.
 */
using System;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.ImageAlbum.Productos;

namespace iDeskAlbum.Operacion {
	public sealed class ListaProductosIDeskGift : ListaProductos {
		private ModeloIDeskGift modelo;

		/// <summary>
		/// A null model is rejected at once because every product is built from its desk
		/// controller.
		/// </summary>
		public ListaProductosIDeskGift(ModeloIDeskGift modelo) {
			if(modelo == null)
				throw new ArgumentNullException("modelo");

			this.modelo = modelo;
		}
		
		public ModeloIDeskGift Modelo {
			get {return modelo;}
		}

		public override bool ProductoExiste(string codigoProducto) {
			return false;
		}

		public override Producto ObtenerProducto(string codigoProducto) {
			if(codigoProducto == null)
				throw new ArgumentNullException("codigoProducto");

			return new ProductoIDeskGift(modelo.DeskController.Gift, modelo.DeskController.PriceList, modelo.DeskController.Cript, modelo.DeskController.CryptWord);
		}
	}
}

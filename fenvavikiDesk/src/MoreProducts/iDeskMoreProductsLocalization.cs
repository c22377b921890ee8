/*
 * Holds every text of the more-products screen as a public field with a Spanish default. The
 * controller's Localize replaces most of them with its translator's literals, and its Locales
 * setter copies them to the labels and the cart grid footer.
 */
using System.Xml.Schema;

namespace fenvavik.iDesk
{
	public class iDeskMoreProductsLocalization
	{
		#region Campos
		
		public string FormTitle = "¿Finalizar o añadir productos?";
		public string ProductListTitle = "Lista de productos";
		public string AddProductTitle = "Añadir producto";
		public string EndOrderTitle = "Finalizar pedido";
		public string FenvavikRight = "© Fenvavik 2007. Todos los derechos reservados.";
		public string DefaultInfo = "Seleccione alguna de las opciones";
		public string GoBack = "Volver atrás";
		public string Info_AddProduct = "Añada más productos a su pedido";
		public string Info_EndOrder = "Finalice el pedido y proceda al proceso de pedido y pago";
		public string Info_ProductList = "Lista de productos disponible en su carro de la compra";
		public string Error_CannotAddCopies = "No puede modificar el número de copias";
		public string Error_NoNegativeZero = "Tiene que pedir al menos 1 copia o más";
		public string ProductListQuantity = "Cantidad";
		public string ProductListDescription = "Descripción";
		public string ProductListSubtotal = "Subtotal";
		public string ProductListTotal = "Total";
		/// <summary>
		/// Used as the DisplayFormat of the cart grid's footer summary, so {0} marks where the
		/// summary value goes.
		/// </summary>
		public string ProductListFooterTotal = "Precio total: {0}";
		public string ProductListFooterCaption = "Resumen pedido";
		
		#endregion
	}
}

/*
 * Holds Spanish texts as public string fields, grouped into payment types, product option names, a
 * total term and labels for kinds of fields. The class has no logic; callers read a field to get
 * the text to show.
 */
using System.Windows.Forms;

namespace fenvavik.utils.tickets
{
	/// <summary>
	/// clase para la definicion de claves de mensajes 
	/// </summary>
	public class TicketDocumentLocalization
	{
		#region terminos opcion pago

		/// <summary>
		/// These are instance fields rather than constants, so each instance carries its own values
		/// and a caller may overwrite them to change the wording.
		/// </summary>
		public string TIPOPAGO_EFECTIVO = "Pago en efectivo. Pagado en caja";
		public string TIPOPAGO_TARJETACREDITO = "Pago con tarjeta de credito";
		public string TIPOPAGO_ALAENTREGA = "Pago a la entrega";
		public string TIPOPAGO_TARJETAMONEDERO = "Pago con tarjeta monedero";
		public string TIPOPAGO_TARJETADEBITO = "Pago con tarjeta de débito.";
		public string TIPOPAGO_CONTRAREENBOLSO = "Pago contra reembolso";
		public string TIPOPAGO_CUENTABANCARIA = "Pago por cuenta bancaria";
		public string TIPOPAGO_CARGARENCUENTA = "Cargar en cuenta";
		public string TIPOPAGO_CONCD = "Pago con CD en tienda";
		#endregion

		#region terminos de opciones de Producto
		public string PRODUCTADJUST_BESTFIT = "Encajar";
		public string PRODUCTADJUST_FILL = "Llenar";
		public string PAPERSURFACE_MATE="Mate";
		public string PAPERSURFACE_BRILLO="Brillo";
		public string PAPERSURFACE_MATESEDA="Mate Seda";
		public string BORDERTYPE_WITHMARGIN="Con Margen";
		#endregion

		#region termino total (importes)
		public string TOTAL = "Total";
		#endregion

		#region terminos etiquetas generales
		/// <summary>
		/// Each label ends with " : ", so a value can be appended straight after it, e.g. "Lista :
		/// " followed by a name.
		/// </summary>
		public string LABEL_FIELD = "Campo : ";
		public string LABEL_BARCODE = "Codigo de Barras : ";
		public string LABEL_LIST = "Lista : ";
		public string LABEL_IMAGE = "Imagen : ";
		public string LABEL_IMAGEFIELD = "ImagenField : ";
		public string LABEL_RECTANGULO = "Rectangulo : ";
		#endregion
	}
}

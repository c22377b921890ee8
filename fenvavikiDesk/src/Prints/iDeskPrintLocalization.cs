/*
 * Holds the print screen's texts as public fields with Spanish defaults, each one replaceable on
 * its own, plus two hashtables that give display names for paper surfaces and adjust modes.
 * Readers take the fields directly, so nothing here looks a text up or checks it; whatever string
 * is stored is what the screen shows.
 */
using System.Collections;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Texts of the print screen and its print tiles. These are the default texts, used whenever no
	/// translator is supplied; the controller's LoadLocale replaces them from the translator.
	/// </summary>
	public class iDeskPrintLocalization
	{
		/// <summary>
		/// Every field is a plain public string, so assigning null or a new text takes effect
		/// wherever it is read next, with no notification.
		/// </summary>
		public string LocaleTitle = "Copias";
		public string LocaleButtonRight1 = "Finalizar";
		public string LocaleButtonRight2 = "Cancelar";
		public string LocaleFenvavikRights = "";
		public string LocaleMessageCalculating = "Calculando...";
		public string LocaleMargin = "Con margen";
		public string LocaleNoMargin = "Sin margen";
		/// <summary>
		/// A custom numeric mask, not a composite format string: 1234.5 shows as 1,234.50, with the
		/// group and decimal separators taken from the current culture.
		/// </summary>
		public string LocaleInfragisticsPriceFormat = "#,##0.00";
		/// <summary>
		/// A composite format for String.Format, so it must keep the {0} placeholder: 3.5 gives
		/// 3.50, and a text without {0} would show without the price.
		/// </summary>
		public string LocalePriceFormat = "{0:0.00}";
		public string LocaleNoSelectedAnyImage = "No ha seleccionado ninguna imagen";
		public string LocaleYes = "Sí";
		public string LocaleNon = "No";
		/// <summary>
		/// LocaleAccept and LocaleAceptar start with the same text but are separate fields, so
		/// replacing one leaves the other as it was.
		/// </summary>
		public string LocaleAccept = "Aceptar";
		public string LocaleAceptar = "Aceptar";
		public string LocaleDeleteImage = "¿Quiere eliminar la imagen?";
		public string LocaleDeleteSelectedImage = "¿Quiere eliminar las imágenes seleccionadas?";
		public string LocaleDeleteAllImage = "¿Quiere eliminar todas las imágenes?";
		public string LocaleDeleteImageButton = "Eliminar";
		public string LocaleNoQualityAll = "Estas imágenes no tienen calidad suficiente para el tamaño elegido:";
		public string LocaleNoQualitys = "No tiene calidad suficiente";
		public string LocaleOKQualityAll = "Todas las imágenes tienen calidad suficiente";
		public string LocaleOKQualitys = "Calidad suficiente";
		public string LocaleNoQuantity = "No ha pedido ninguna copia";
		public string LocaleSelect = "Seleccionar";
		public string LocaleModifyChart = "Modificar";
		public string LocaleSubtotalPrice = "Subtotal";
		public string LocaleSubtotalCopies = "Copias";
		public string LocalePaper = "Papel";
		public string LocaleCopias = "Copias";
		public string LocaleCopias2 = "Copias";
		public string LocalePrecio = "Precio";
		public string LocaleAjuste = "Ajuste";
		public string LocaleAjuste2 = "Ajuste";
		public string LocaleHelpPrints = "Arrastre las fotos sobre el tamaño que desee";
		public string LocaleTotalImages = "Imágenes";
		public string LocaleTotalCopies = "Copias";
		public string LocaleTotalPrice = "Total";
		public string LocalePaperType = "Tipo de papel";
		public string LocaleSelectAll = "Seleccionar todas";
		public string LocaleAddCopies = "Aplicar a todas";
		public string LocaleDeleteCopies = "Quitar todas";
		public string LocaleInfoPanelTitle = "";
		public string LocaleInfoPanelContent = "";
		public string LocaleNonProductAndAdjust = "Elija papel y margen";
		/// <summary>
		/// Formatted with one argument in {0}: with 5 it reads "¿Quiere pedir 5 copias de todas las
		/// imágenes?".
		/// </summary>
		public string LocaleApplyToAllQuestion = "¿Quiere pedir {0} copias de todas las imágenes?";
		public string LocaleTamaño = "Tamaño";
		public string LocaleAccion = "Acción";
		public string LocaleEliminar = "Eliminar";
		public string LocalePedirCopias = "Pedir copias";
		public string LocaleAñadir = "Añadir";
		public string LocaleSeleccionarTodas = "Seleccionar todas";
		public string LocaleDesseleccionarTodas = "Deseleccionar todas";
		public string LocaleInfoAccion = "";
		public string LocaleAddMorePics = "Añadir fotos";
		public string LocaleEmptyPicsList = "Vaciar lista";
		public string LocaleAddAllPics = "Añadir todas";
		public string LocaleSummaryTotal = "Total";
		public string LocaleInfoEdicion = "Copias";
		public string LocaleSelectProduct = "Elija un producto";
		public string LocaleEdit = "Editar";
		/// <summary>
		/// The names of the fill and fit buttons; LocaleAdjusts gives its own texts for the same
		/// modes, so changing these does not change the mode names.
		/// </summary>
		public string LocaleRecortar = "Recortar";
		public string LocaleEncajar = "Encajar";
		public string LocaleDesktop = "Escritorio";
		public string LocaleMyPC = "Mi PC";
		public string LocaleMyDocuments = "Mis documentos";
		public string LocaleError1 = "No se han podido leer estas imágenes:";
		public string LocaleError2 = "";
		public string LocaleSelectedProduct = "Producto seleccionado";
		public string LocalePictures = "Imágenes";
		public string LocaleArchivosImagen = "Archivos de imagen";
		/// <summary>
		/// The paper surface names, one field per surface, separate from the LocalePapers table.
		/// </summary>
		public string LocalePaperMate = "Mate";
		public string LocalePaperSemimate = "Semimate";
		public string LocalePaperBrillo = "Brillo";
		public string LocalePaperSmoothluster = "Smooth luster";
		public string LocalePaperUltrasmoothhiluster = "Ultra smooth hi luster";
		public string LocalePaperFinegrainedluster = "Fine grained luster";
		public string LocalePaperSeda = "Seda";
		public string LocalePaperLuster = "Luster";
		public string LocalePaperDeepmate = "Deep mate";
		public string LocalePaperHighgloss = "High gloss";
		public string LocalePaperMateseda = "Mate seda";
		public string LocalePaperMetalico = "Metálico";
		public string LocalePaperDuratrans = "Duratrans";
		public string LocalePaperSinplastificar = "Sin plastificar";
		public string LocalePaperOtro = "Otro";
		/// <summary>
		/// These repeat the defaults of LocaleNoMargin and LocaleMargin as fields of their own, so
		/// the paper list and the margin choice can be worded apart.
		/// </summary>
		public string LocalePaperNoMargin = "Sin margen";
		public string LocalePaperMargin = "Con margen";

		/// <summary>Names of the paper surfaces, by surface number (2 to 15).</summary>
		public Hashtable LocalePapers = new Hashtable();
		/// <summary>Names of the adjust modes (FREE, BESTFIT, FILL), by mode.</summary>
		public Hashtable LocaleAdjusts = new Hashtable { { "FREE", "Libre" }, { "BESTFIT", "Encajar" }, { "FILL", "Recortar" } };
	}
}

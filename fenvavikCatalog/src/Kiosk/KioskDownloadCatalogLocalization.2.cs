/*
 * Holds the default Spanish texts for a product catalog download window as public string fields,
 * covering its titles, progress and log labels, errors and confirmation questions. Each field is a
 * writable instance field with an initializer, so every new instance starts with these texts and
 * any code holding the instance can replace one before it is shown.
 */
using System.Windows.Forms;

namespace fenvavik.Kiosk
{
	/// <summary>
	/// Descripción breve de KioskDownloadCatalogLocalization.
	/// </summary>
	public class KioskDownloadCatalogLocalization
	{
		/// <summary>
		/// Some fields repeat a value: this one and localeTitleChek hold the same title, and three
		/// fields hold "Error". Each can still be changed on its own.
		/// </summary>
		public string localeFormTitle = "Descarga catálogo productos";
		public string localeAlbumTitle = "Albumes";
		public string localePrintTitle = "Copias";
        public string localeGiftTitle = "Regalos";
        public string localeCompositionTitle = "Composiciones";
		public string localeUnknown = "Desconocido";
		public string localeProduct = "Producto";
		public string localeUpdating = "Actualizando producto";
		public string localeContinue = "Continuar";
		public string localeProgressProduct = "Actualización producto";
		public string localeProgressDownload = "Descarga fichero";
		public string localeInit = "Inicializando la actualizacion de productos";
		public string localeMessageNoConnection = "No se ha podido realizar la descarga de productos. No se ha podido establecer la conexión";
		public string localeCaptionNoConnection = "Error";
		public string localeShowProgress = "Progreso";
		public string localeShowLog = "Historial";
		public string localeMessageDownloadError = "Se ha producido algún error en la descarga de un producto, revise el historial";
		public string localeLogHeaderOK = "Estado";
		public string localeLogHeaderName = "Nombre";
		/// <summary>
		/// The composite format placeholders run in reverse order, so the second argument is
		/// printed first. For example, string.Format(text, 10, 3) gives "Descargado: 3/10 " with
		/// the trailing space kept. A call with fewer than two arguments throws FormatException.
		/// </summary>
		public string localeDownloadProgressText = "Descargado: {1}/{0} ";
		public string localeTitleChek = "Descarga catálogo productos";
		public string localeOK = "Aceptar";
		public string localeCancel = "Cancelar";
		public string localeAnswer = "Hay una nueva actuzalizacion de productos. Desea descargarla?";
		public string localeFixedCost="Costes fijo";
		public string localeCarpeta = "Carpeta";
		public string localeStartProgram = "Inicio descarga";
		public string localeEndProgram = "Fin descarga";
		public string localeStartProduct = "Actualizando";
		public string localeEndProduct = "Fin actualización";
		public string localeTemplateEnd = "Fin Descarga plantilla";
		public string localeError = "Error";
		public string localeHeaderError = "Error";
		public string localeHeaderHistory = "Historial";
		public string localeDetalles = "Detalles";
		public string localeViewDettalles = "Ver detalles";
		public string localeRedownLoad = "Se produjeron errores en la descarga de productos. Desea que se lance la descarga de productos cuando se reinicie el programa.";
		public string localeRedownLoadAlert = "Alerta";

		/// <summary>
		/// Header texts for the columns of an action table, running from the action ID to its date.
		/// </summary>
		public string localeColumID = "ID de acción";
		public string localeColumWorkType = "Tipo";
		public string localeColumCode = "Codigo";
		public string localeColumAction = "Acción";
		public string localeColumName = "Nombre";
		public string localeColumDescription = "Descripción";
		public string localeColumDate = "Fecha";

	}
}

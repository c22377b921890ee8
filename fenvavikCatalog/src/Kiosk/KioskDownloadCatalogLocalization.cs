/*
 * Public string fields hold the default Spanish texts for the catalog download window and its
 * progress, log, confirmation and error messages. Any field can be overwritten at run time to show
 * another language.
 */
namespace fenvavik.Kiosk
{
	public class KioskDownloadCatalogLocalization
	{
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
		/// Placeholder {1} comes before {0}, so String.Format with arguments (10, 3) gives
		/// "Descargado: 3/10 ".
		/// </summary>
		public string localeDownloadProgressText = "Descargado: {1}/{0} ";
		/// <summary>
		/// Same default text as the form title, kept as a separate field for the check dialog.
		/// </summary>
		public string localeTitleChek = "Descarga catálogo productos";
		public string localeOK = "Aceptar";
		public string localeCancel = "Cancelar";
		/// <summary>
		/// Question asked before a new product update starts, answered with the OK and Cancel
		/// texts.
		/// </summary>
		public string localeAnswer = "Hay una nueva actuzalizacion de productos. Desea descargarla?";
		public string localeFixedCost = "Costes fijo";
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
        /// <summary>
        /// Question asked after failed downloads about relaunching the download on the next start,
        /// shown with the Alerta caption.
        /// </summary>
        public string localeRedownLoad = "Se produjeron errores en la descarga de productos. Desea que se lance la descarga de productos cuando se reinicie el programa.";
        public string localeRedownLoadAlert = "Alerta";
        /// <summary>
        /// Column headers for the details grid, from the action id through to the date.
        /// </summary>
        public string localeColumID = "ID de acción";
        public string localeColumWorkType = "Tipo";
        public string localeColumCode = "Codigo";
        public string localeColumAction = "Acción";
        public string localeColumName = "Nombre";
        public string localeColumDescription = "Descripción";
        public string localeColumDate = "Fecha";
		public string localeMinimizar="Minimizar";
	}
}

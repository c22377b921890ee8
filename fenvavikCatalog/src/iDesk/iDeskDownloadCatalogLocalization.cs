/*
 * Holds the user-visible texts for a product catalog download window as public string fields with
 * Spanish defaults. The fields are neither readonly nor static, so each instance's texts can be
 * replaced after construction to switch language.
 */
namespace fenvavik.iDesk
{
    public class iDeskDownloadCatalogLocalization
    {
        /// <summary>
        /// Field initializers set these defaults before any constructor body runs, so a new
        /// instance is fully populated without further calls.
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
        /// <summary>
        /// This text refers the user to the history view labelled by localeShowLog, so the two
        /// should be translated together.
        /// </summary>
        public string localeMessageDownloadError = "Se ha producido algún error en la descarga de un producto, revise el historial";
        public string localeLogHeaderOK = "Estado";
        public string localeLogHeaderName = "Nombre";
        public string localeUpdatingThumbnails = "Actualizando miniaturas";
    }
}

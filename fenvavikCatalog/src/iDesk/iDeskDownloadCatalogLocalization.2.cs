/*
 * Holds the user-interface strings for the product catalog download form as public fields with
 * Spanish default values. They cover the form title, product tree group names, progress bar
 * labels, the no-connection message and caption, tab names, log column headers and status texts.
 * Because they are plain instance fields, callers can overwrite any of them on an instance to show
 * other text.
 */
using System.Resources;

namespace fenvavik.iDesk
{
    public class iDeskDownloadCatalogLocalization
    {
        // Título formulario
        public string localeFormTitle = "Descarga catálogo productos";

        // Nombre árbol productos
        public string localeAlbumTitle = "Albumes";
        public string localePrintTitle = "Copias";
        public string localeGiftTitle = "Regalos";
        public string localeCompositionTitle = "Composiciones";

        public string localeUnknown = "Desconocido";
        public string localeProduct = "Producto";
        public string localeUpdating = "Actualizando producto";
        public string localeContinue = "Continuar";

        // Nombre barra de progreso
        public string localeProgressProduct = "Actualización producto";
        public string localeProgressDownload = "Descarga fichero";
        public string localeInit = "Inicializando la actualizacion de productos";

        // Mensaje de errores
        public string localeMessageNoConnection = "No se ha podido realizar la descarga de productos. No se ha podido establecer la conexión";
        public string localeCaptionNoConnection = "Error";

        // Nombre tabs
        public string localeShowProgress = "Progreso";
        public string localeShowLog = "Historial";
        public string localeMessageDownloadError = "Se ha producido algún error en la descarga de un producto, revise el historial";
        public string localeLogHeaderOK = "Estado";
        public string localeLogHeaderName = "Nombre";
        public string localeUpdatingThumbnails = "Actualizando miniaturas";
    }
}

/*
 * Holds the default interface text for a photo and folder picking window as public string fields,
 * one per window title, panel title, button caption or message, with defaults set by field
 * initializers.
 */
using System.Windows.Forms;

namespace fenvavik.utils
{
    public class SelectFolderLocalizationNew
    {
        /// <summary>
        /// None of these fields is readonly, so each new instance starts with these values and any
        /// holder of the instance can overwrite one to change its text.
        /// </summary>
        public string LocaleInfoPanelTitle = "Selecciona tus fotos";
        public string LocaleInfoPanelContent = "Selecciona una carpeta y luego selecciona las fotos. Puedes acumular fotos de varias carpetas a la vez.";
        public string LocaleButtonRight1 = "Aceptar";
        public string LocaleButtonRight2 = "Cancelar";
        public string LocaleFenvavikRights = "Fenvavik 2005, todos los derechos reservados";
        public string LocaleDirectoryTree = "Árbol de directorios";
        public string LocaleButtonLeft1 = "Todas";
        public string LocaleButtonLeft2 = "Ninguna";
        public string LocaleButtonLeft3 = "Borrar acumulado";
        public string LocaleWindowTitle = "Selector de fotos";
        public string LocaleDesktop = "Escritorio";
        public string LocaleMyDocuments = "Mis documentos";
        public string LocaleMyPC = "Mi PC";

        public string LocaleSelectedPictures = "Fotos seleccionadas:";
        /// <summary>
        /// The {0} is a composite-format placeholder, so this text needs string.Format with one
        /// argument to fill it.
        /// </summary>
        public string LocaleRecharge = "Recargar {0}";
        public string LocaleCargando = "Cargando...";

        public string LocalePanelInfoTitle = "Info";
        public string LocalePanelSelectedImagesTitle = "Images seleccionadas";
        public string LocalePanelCurrentImagesTitle = "Seleccione sus imágenes";
        public string LocalePanelBorwseImagesTitle = "Carpetas";

        public string LocaleAllImagesInvalid = "Ninguna de las imagenes de origen están disponibles. Han sido borradas del disco o el dispositivo de origen ya no está disponible";
        /// <summary>
        /// This message is worded as a question, unlike the preceding one, which only reports that
        /// no source image is available.
        /// </summary>
        public string LocaleAnyImagesInvalid = "Algunas imagenes de origen ya no está disponibles. ¿Quiere continuar?";

        public string LocaleViewerTitle = "Pictures";
        public string LocaleTreeTitle = "Folders";
        public string LocaleSelectedTitle = "Selected pictures";
        public string LocaleButtonLoadOrders = "Ver pedidos";
        public string LocaleButtonLoadAlbum = "Cargar Álbum guardado";

        public string LocaleLanguageSelection = "Cambiar Idioma:";

        public string LocaleInfo_PriceList = "Lista de precios";
        public string LocaleInfo_OrderCart = "Mi pedido";
	}
}

namespace fenvavik.iDesk
{
    /// <summary>
    /// Spanish default texts, kept when no translator is given. With a translator, each field is
    /// replaced by its literal. LocaleFenvavikRights has no default, so it stays null without a
    /// translator.
    /// </summary>
    public class iDeskSelectModuleLocalizationNew
    {
        public string LocaleFenvavikRights;
        public string LocaleButtonCopias = "Pedir Copias"; 
        /// <summary>
        /// This is the text used when albums, compositions and gifts are mixed, all empty, or not
        /// yet set.
        /// </summary>
        public string LocaleButtonOthers = "Pedir Álbum, Composiciones, Regalos..."; 
        public string LocaleLanguageSelection = "Cambiar Idioma:"; 
        public string LocaleButtonLoadAlbum = "Cargar Álbum guardado"; 
        public string LocaleButtonLoadOrders = "Ver pedidos"; 
        public string LocaleButtonGoBack = "Volver"; 
        

        // Nuevos elementos locales

        public string LocaleNewOrder = "Empezar una nueva creación" ;
        public string LocaleInfo_NewCopies = "Pedir nuevas copias de sus fotografias";
        public string LocaleInfo_NewCoposition = "Crear nuevos albumes, composiciones y regalos";
        public string LocaleInfo_OpenOrder = "Modificar un album" ;
        public string LocaleInfo_BrowseOrders = "Historial de trabajos enviados"; 
        public string LocaleInfo_GoBack = "Volver atrás";

        public string LocaleInfo_SelectModule = "Seleccione la opción que desee";
        public string LocaleInfo_PriceList = "Lista de precios";
        public string LocaleInfo_OrderCart = "Mi pedido";
    }
    
}

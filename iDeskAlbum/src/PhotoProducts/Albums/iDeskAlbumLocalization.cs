/*
 * Holds localization settings with defaults: currency format "0.00", a language folder path
 * template and language code "es".
 */
namespace PhotoProducts.Albums
{
    public sealed class iDeskAlbumLocalization
    {
		string currencyformat = "0.00";
        public string CurrencyFormat
        {
            get { return currencyformat; }
            set { currencyformat = value; }
        }
        public string LanguageFolder = @"{CARPETA_BIN}\..\..\..\Archivos de Programa\Fenvavik\iDesk\Idiomas";
        public string LanguageCode = "es";
    }
}

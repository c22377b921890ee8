/*
 * Mutable localization settings: a currency number format plus a language folder path and code.
 */
using System.Windows.Forms;

namespace PhotoProducts.Albums
{
	public sealed class iDeskComposerLocalization
	{
        public string CurrencyFormat
        {
            get
            {
                return currencyformat;                
            }
            set
            {
                currencyformat = value;
            }
        }

        /// <summary>
        /// The {CARPETA_BIN} token is stored unexpanded in this path.
        /// </summary>
        public string LanguageFolder = @"{CARPETA_BIN}\..\..\..\Archivos de Programa\Fenvavik\iDesk\Idiomas";
        public string LanguageCode   = "es";

        /// <summary>
        /// With "0.00", 3.5 formats as "3.50".
        /// </summary>
        private string currencyformat = "0.00";
	}
}

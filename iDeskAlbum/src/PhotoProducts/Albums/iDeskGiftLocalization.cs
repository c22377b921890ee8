/*
 * Holds gift display settings: a two-decimal currency pattern, a language folder path with a
 * {CARPETA_BIN} placeholder, and a language code.
 */
namespace PhotoProducts.Albums 
{
	public sealed class iDeskGiftLocalization
	{
		#region		Miembros

		private string currencyformat = "0.00";
		public string CurrencyFormat { get {return currencyformat;} set {currencyformat=value;}}

		public string LanguageFolder = @"{CARPETA_BIN}\..\..\..\Archivos de Programa\Fenvavik\iDesk\Idiomas";
		public string LanguageCode="es";
		#endregion
	}
}

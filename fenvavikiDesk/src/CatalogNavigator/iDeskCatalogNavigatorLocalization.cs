using System;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Textos del navegador del catálogo; el controlador los rellena con el traductor.
	/// </summary>
	public class iDeskCatalogNavigatorLocalization
	{
		public String LocaleButtonRight1 = "Siguiente";
		public String LocaleButtonRight2 = "Anterior";
		public String LocaleCatalogo = "Catálogo";
		public String LocaleZoom = "Zoom";
		public String LocaleTextPendingDownload = "La plantilla se descargará al continuar";
		public String LocaleTextUnavailableTemplate = "Plantilla no disponible";
		public String LocalePrice = "Precio";
		public String LocaleDescription = "Descripción";
	}
}

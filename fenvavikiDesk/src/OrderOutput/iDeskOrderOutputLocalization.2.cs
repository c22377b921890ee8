/*
 * Holds the screen's texts as public fields with Spanish defaults. LoadLocale overwrites every
 * field when a translator is given; otherwise the defaults stay.
 */
namespace fenvavik.iDesk
{
	public class iDeskOrderOutputLocalization
	{
		public iDeskOrderOutputLocalization()
		{
		}
		public string FormTitle = "Seleccione el tipo de salida para su pedido";
		/// <summary>
		/// SaveToCD and SaveToFolder are the hover hints, while the matching Title fields label the
		/// text buttons.
		/// </summary>
		public string SaveToCD = "Grabar en CD";
		public string SaveToFolder = "Guardar en disco";
		public string SaveToCDTitle = "Grabar en CD";
		public string SaveToFolderTitle = "Guardar en disco";
		/// <summary>
		/// FenvavikRight is translated but never shown by this screen.
		/// </summary>
		public string FenvavikRight = "© Fenvavik 2007. Todos los derechos reservados.";
		public string DefaultInfo = "Seleccione alguna de las opciones";
		public string GoBack = "Volver atrás";
		public string LocaleButtonRight2 = "Cancelar";
	}
}

/*
 * Public fields of built-in Spanish default texts for the order-output screen. The controller
 * keeps them when it has no translator; otherwise LoadLocale overwrites every field with a
 * translated literal.
 */
namespace fenvavik.iDesk
{
	public class iDeskOrderOutputLocalization
	{
		public string FormTitle			= "Seleccione el tipo de salida para su pedido";
		
		public string SaveToCD			= "Grabar en CD";
		public string SaveToFolder		= "Guardar en disco";

		public string SaveToCDTitle		= "Grabar en CD";
		public string SaveToFolderTitle	= "Guardar en disco";
		public string SendToFTP			= "Enviar por FTP";

		public string FenvavikRight		= "© Fenvavik 2007. Todos los derechos reservados.";
		public string DefaultInfo		= "Seleccione alguna de las opciones";
		public string GoBack			= "Volver atrás";
		public string LocaleButtonRight2= "Cancelar";
	}
}

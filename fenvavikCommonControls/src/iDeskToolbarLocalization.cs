/*
 * Holds default Spanish captions for a toolbar's language selector, buttons and info panels as
 * public fields, so each caption can be replaced at run time.
 */
using System.Xml.XPath;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Fenvavik.Util;

namespace fenvavik.CommonControls
{
	public class iDeskToolbarLocalization
	{
    public string LocaleLanguageSelection	= "Cambiar Idioma:";
    public string LocaleButtonLoadAlbum   = "Cargar Álbum guardado";
    public string LocaleButtonLoadOrders  = "Ver pedidos";

    // Infolders
    public string LocaleInfo_OpenOrder = "Modificar un album";
    public string LocaleInfo_BrowseOrders = "Historial de trabajos enviados";
    public string LocaleInfo_PriceList = "Lista de precios";
    public string LocaleInfo_OrderCart = "Mi pedido";
  }
}

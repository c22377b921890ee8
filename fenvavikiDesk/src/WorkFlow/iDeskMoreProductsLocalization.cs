/*
 * Default Spanish caption texts for the more-products view, which the controller copies onto its
 * three labels.
 */
namespace fenvavik.iDesk
{
    public class iDeskMoreProductsLocalization
    {
        public string localeLblTitle = "¿Desea añadir mas productos?";
        public string localeButtonFinish = "Finalizar";
        public string localeButtonAddMore = "Añadir más";
        
        public iDeskMoreProductsLocalization()
        {

        }
    }


}

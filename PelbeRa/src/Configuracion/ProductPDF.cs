/*
 * Per-product settings: iWith, iHeigth and iDPI start at zero, the name, hot folder and printer
 * start empty, and the image and job templates, each with its own path and centering option, start
 * inactive.
 */
using System.Xml.Serialization;
using fenvavik.PrintLayouts;

namespace PelbeRa.Configuracion
{
    public class ProductPDF
    {


        public int iOptionWork;
        public string strName = "";
        public int iOptionCenterImage;
        public bool bActivateProduct = true;
        public int iWith = 0;
        public int iHeigth = 0;
        public int iDPI = 0;
        public string strHotFolder = "";
        public string strPrinter = "";
        public bool bActiveImageTemplate = false;
        public string strPathImageTempate;
        public int iOptionCenterImageTemplate;
        public bool bActiveJobTemplate = false;
        public string strPathJobTemplate;
        public int iOptionCenterJobTemplate;
        /// <summary>
        /// A bool despite its prefix, starting true.
        /// </summary>
        public bool iEndJobTemplate = true;

        
         




    }
}

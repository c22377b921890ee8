/*
 * Settings with defaults: two folder paths, an empty printer name, 180 DPI and three flags
 * starting true.
 */
namespace PelbeRa.Configuracion
{
    public class Config
    {
        public string srtPathWork = "c:\\temp_DPF";
        public string srtPathDestino = "c:\\Destino_PDF";
        public string strImpresora="";
        public int iDPI = 180;
        public bool bMulty=true;
        public bool bMultiFile=true;
        public bool bTicket=true;



    }
}

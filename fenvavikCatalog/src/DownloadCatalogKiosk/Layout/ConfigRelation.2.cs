/*
 * Describes how one batch type is produced: printed to Printer or saved to DestinePath, using
 * public fields so it serializes as is. Default builds the fallback relation used when a batch has
 * no route.
 */
using System;
using System.Drawing.Printing;
using System.IO;

namespace fenvavik.Catalog.DownloadCatalogKiosk.Layout
{
    [Serializable()]
    public class ConfigRelation
    {
        public string BacthType;
        public string BachName;
        public string ConfigProcesserID;
        public TypeWork TypeWork;
        public string Printer = "";
        public string DestinePath = "";

        //Retorna una configuracion por defecto
        public static ConfigRelation Default()
        {
            ConfigRelation ret = new ConfigRelation();
            ret.BacthType = "DefaultBacthType";
            ret.BachName = "DelaultBacthName";
            ret.ConfigProcesserID = "1"; //Obligatorio. Identificador del proceso Batch.
            ret.TypeWork = Catalog.DownloadCatalogKiosk.Layout.TypeWork.Save;

            // DestinePath becomes FENVAVIK\OUTPDF on the root of the startup drive, for example
            // C:\FENVAVIK\OUTPDF, and the folder is created if absent.
            DirectoryInfo dirLayout = new DirectoryInfo(System.Windows.Forms.Application.StartupPath);
            dirLayout = dirLayout.Root;
            ret.DestinePath = dirLayout.FullName;
            ret.DestinePath += "FENVAVIK\\OUTPDF";
            if (!Directory.Exists(ret.DestinePath))
                Directory.CreateDirectory(ret.DestinePath);

            //default printer
            PrintDocument pd = new PrintDocument();
            // Printer keeps its empty default when no printer is installed; otherwise it takes the
            // name of the system default printer.
            if (PrinterSettings.InstalledPrinters.Count > 0)
                ret.Printer = pd.PrinterSettings.PrinterName;

            return ret;
        }
    }
}

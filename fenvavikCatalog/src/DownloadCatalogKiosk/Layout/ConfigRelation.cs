/*
 * Builds a default batch configuration: save mode, a PDF output folder at the root of the startup
 * drive (created if absent), and the default printer when any printer is installed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace fenvavik.Catalog.DownloadCatalogKiosk.Layout
{
    [Serializable()]
    public class ConfigRelation
    {
        public string BacthType;
        public string BachName;
        public string ConfigProcesserID;
        /// <summary>
        /// Printer and DestinePath start empty, so only Default fills them.
        /// </summary>
        public string Printer = "";
        public string DestinePath = "";
        public TypeWork TypeWork;

        public static ConfigRelation Default() {
            ConfigRelation oCF = new ConfigRelation(); 
            oCF.BacthType = "DefaultBacthType";
            oCF.BachName = "DelaultBacthName";
            oCF.ConfigProcesserID = "1";
            oCF.TypeWork = TypeWork.Save;

            DirectoryInfo DInfo = new DirectoryInfo(Application.StartupPath);
            // Root trims the startup folder, for example "C:\Apps\Kiosk" to "C:\".
            DInfo = DInfo.Root;
            // A drive root's FullName ends in a backslash, so plain concatenation works: "C:\"
            // becomes "C:\FENVAVIK\OUTPDF".
            oCF.DestinePath = DInfo.FullName;
            oCF.DestinePath += @"FENVAVIK\OUTPDF";
            if (!Directory.Exists(oCF.DestinePath))
            {
                // This also creates the missing FENVAVIK parent folder.
                Directory.CreateDirectory(oCF.DestinePath);
            }

            PrintDocument pd = new PrintDocument();
            // With no printers installed, Printer stays empty; otherwise a new PrintDocument's
            // settings name the default printer.
            if (PrinterSettings.InstalledPrinters.Count > 0) {
                oCF.Printer = pd.PrinterSettings.PrinterName;
            }
            return oCF;
        }
    }
}

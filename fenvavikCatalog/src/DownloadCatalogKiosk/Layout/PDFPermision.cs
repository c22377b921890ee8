/*
 * Holds three flags for a PDF (printer, folder, product display) and a shared password string. The
 * defaults, printer off with folder and products on, are set both by the field initializers and by
 * the constructor.
 */
using fenvavik.utils;


namespace fenvavik.Catalog.DownloadCatalogKiosk.Layout
{
    public class PDFPermision
    {
        bool mPrinter = false;
        public bool Printer
        {
            get { return mPrinter; }
            set { mPrinter = value; }
        }

        bool mFolder = true;
        public bool Folder
        {
            get { return mFolder; }
            set { mFolder = value; }
        }

        bool mShowProducts = true;
        public bool ShowProducts
        {
            get { return mShowProducts; }
            set { mShowProducts = value; }
        }

        /// <summary>
        /// Reassigns the same values the field initializers already gave, so every new instance
        /// starts with Printer false, Folder true and ShowProducts true.
        /// </summary>
        public PDFPermision()
        {
            mPrinter = false;
            mFolder = true;
            mShowProducts = true;
        }

        /// <summary>
        /// Public, static and not readonly, so any caller can replace this value for all instances
        /// at once.
        /// </summary>
        public static string PASSWORD = "<PDF_PASSWORD>";

    }
}

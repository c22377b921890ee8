/*
 * Holds the print, folder and show-products permissions. Config.ConfigRelationMerge uses Printer
 * and Folder to redirect batches, and when it receives a null permission it substitutes these
 * defaults.
 */
using System;

namespace fenvavik.Catalog.DownloadCatalogKiosk.Layout
{
    public class PDFPermision
    {
         //Contraseña para guardar el diccionario serializado
        public static String PASSWORD = "PASSWORD_PLACEHOLDER";
        
        /// <summary>
        /// Printing starts disabled and saving enabled, so with the defaults a print batch is
        /// switched to save.
        /// </summary>
        bool mPrinter = false;
        bool mFolder = true;
        bool mShowProducts = true;

        public PDFPermision()
        {
            this.mPrinter = false;
            this.mFolder = true;
            this.mShowProducts = true;
        }

        public bool Printer { 
            get{ return mPrinter;} 
            set{ mPrinter = value;} 
        }
        
        public bool Folder { 
            get { return mFolder; } 
            set { mFolder = value; } 
        }

        public bool ShowProducts { 
            get { return mShowProducts; } 
            set { mShowProducts = value; } 
        }

    }
}

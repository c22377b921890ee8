/*
 * Holds the serialized layout and output settings, mainly the list of relations that tell each
 * batch type whether to print or save and where. Path, language, render and default-relation
 * properties fill in defaults on first read and keep them in their fields, so later reads return
 * the same value. ConfigRelationMerge rebuilds the relation list from a batch type table, applying
 * PDFPermision rules and either keeping or replacing local entries. PathPluginXerox supplies the
 * registry-based root for the layout paths.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Data;

namespace fenvavik.Catalog.DownloadCatalogKiosk.Layout
{
    [Serializable()]
    public class Config
    {
        string mFILEBACTHTYPE = null;
        string mPATHLAYOUT = null;
        string mPathWork = null;
        string mLanguage = null;
        ConfigRenders mconfigRenders = null;
        ConfigRelation mDefaultConfigRelation = null;
        Patron mPatron = Patron.IdBatch_NameProduct_Paper;

        //Guarda asociaciones BatchType con tipo de Impresion
        [XmlArray("ConfigRelations"), XmlArrayItem("ConfigRelation", typeof(ConfigRelation))]
        public ArrayList ConfigRelations = new ArrayList();

        public Config()
        {

        }

        public string FILEBACTHTYPE
        {
            get{
                // Once filled, the default is cached, so a later registry change is not picked up
                // unless the property is set to null or empty again. With no registry key,
                // PathPluginXerox returns empty and the value becomes \LayoutConfig\, rooted at
                // the current drive.
                if (mFILEBACTHTYPE == null || mFILEBACTHTYPE == ""){
                    //Actualización plugin Xerox
                    mFILEBACTHTYPE = PathPluginXerox() + "\\LayoutConfig\\"; //Path por defecto
                }
                return mFILEBACTHTYPE;
            }
            set { 
                mFILEBACTHTYPE = value; 
            }
        }

        public string PATHLAYOUT
        {
            get
            {
                // Follows the same rule as FILEBACTHTYPE but has no trailing separator. For
                // example, it becomes PluginXerox\LayoutConfig\Layout when the registry value is
                // empty.
                if (mPATHLAYOUT == null || mPATHLAYOUT == ""){
                    //Actualización plugin Xerox
                    mPATHLAYOUT = PathPluginXerox() + "\\LayoutConfig\\Layout"; //Path por defecto
                }
                return mPATHLAYOUT;
            }
            set
            {
                mPATHLAYOUT = value;
            }
        }

        public string PathWork
        {
            get
            {
                // Defaults to FENVAVIK\WORKFOLDER on the drive the app runs from, e.g.
                // C:\FENVAVIK\WORKFOLDER; the folder is created on every read if absent.
                if (mPathWork == null || mPathWork == "")
                {
                        DirectoryInfo dirLayout = new DirectoryInfo(System.Windows.Forms.Application.StartupPath);
                        dirLayout = dirLayout.Root;
                        mPathWork = dirLayout.FullName;
                        mPathWork += "FENVAVIK\\WORKFOLDER"; //Path por defecto;
                }
                
                // The check also covers an explicitly set path, and any CreateDirectory failure
                // surfaces to the caller of the getter.
                if (!Directory.Exists(mPathWork))
                    Directory.CreateDirectory(mPathWork);

                return mPathWork;
            }
            set
            {
                mPathWork = value;
            }
        }


        public string Language
        {
            get
            {
                if (mLanguage == null || mLanguage == "")
                    mLanguage = "en";
                return mLanguage;
            }
            set
            {
                mLanguage = value;
            }
        }

        public ConfigRenders ConfigRenders
        {
            get
            {
                if (mconfigRenders == null)
                    mconfigRenders = new ConfigRenders();
                return mconfigRenders;
            }
            set
            {
                mconfigRenders = value;
            }
        }

        /// <summary>
        /// Built once via ConfigRelation.Default, which creates the default output folder as a side
        /// effect.
        /// </summary>
        public ConfigRelation DefaultConfigRelation { get { if (mDefaultConfigRelation == null) mDefaultConfigRelation = ConfigRelation.Default(); return mDefaultConfigRelation; } set { mDefaultConfigRelation = value; } }
        public Patron Patron { get { return this.mPatron; } set { this.mPatron = value; } }

        /// <summary>
        /// Returns false on an empty table or on any exception, such as a missing column, a
        /// non-numeric BatchPrintMethod, or two existing relations sharing a BacthType.
        /// ConfigRelations is only replaced at the end, so a failure leaves it as it was.
        /// </summary>
        public bool ConfigRelationMerge(DataTable dtBatchType, PDFPermision pdfPermision, bool mantenerProduccionLocal)
        {

            try
            {

                Hashtable tmpTable = new Hashtable();
                ConfigRelation confTemp = null;
                ConfigRelation tmpCRelationDefault = ConfigRelation.Default();

                if (dtBatchType == null || dtBatchType.Rows.Count == 0)
                    return false;

                if (pdfPermision == null)
                    pdfPermision = new PDFPermision();

                //First Save Current ConfigRelations in tmpTable
                if (ConfigRelations != null && ConfigRelations.Count > 0)
                {
                    for (int i = 0; i < ConfigRelations.Count; i++)
                    {
                        // Existing relations are kept unless a row with the same BacthType
                        // replaces them, so relations absent from the table survive the merge.
                        tmpTable.Add(((ConfigRelation)ConfigRelations[i]).BacthType, (ConfigRelation)ConfigRelations[i]);
                    }
                }


                //We create the new BachRout per dtBatch
                foreach (DataRow dr in dtBatchType.Rows)
                {
                    confTemp = new ConfigRelation();
                    confTemp.BachName = dr["BatchName"].ToString();
                    confTemp.BacthType = dr["IdBatch"].ToString();

                    int tmpPrintMethod = 0;

                    tmpPrintMethod = int.Parse(dr["BatchPrintMethod"].ToString());

                    //Si el usuario quiere imprimir pero no tiene permiso para imprimir, le estamos forzando a guardar
                    if (tmpPrintMethod == 0 && !pdfPermision.Printer)
                        tmpPrintMethod = 1;

                    //Si el usuario quiere guardar pero no tiene permiso para guardar, le estamos forzando a imprimir
                    if (tmpPrintMethod == 1 && !pdfPermision.Folder)
                        tmpPrintMethod = 0;

                    // Only 0 means print; any other value, including codes other than 0 and 1,
                    // means save.
                    if (tmpPrintMethod == 0)
                    {
                        confTemp.TypeWork = TypeWork.Print;
                        if (System.DBNull.Value != dr["BatchRoute"] && dr["BatchRoute"].ToString() != "")
                            confTemp.Printer = dr["BatchRoute"].ToString();
                        else
                            confTemp.Printer = tmpCRelationDefault.Printer;
                    }
                    else
                    {
                        confTemp.TypeWork = TypeWork.Save;
                        if (System.DBNull.Value != dr["BatchRoute"] && dr["BatchRoute"].ToString() != "")
                            confTemp.DestinePath = dr["BatchRoute"].ToString();
                        else
                            confTemp.DestinePath = tmpCRelationDefault.DestinePath;
                    }

                    if (!tmpTable.ContainsKey(confTemp.BacthType))
                    {
                        tmpTable.Add(confTemp.BacthType, confTemp);
                    }
                    else
                    {
                        // This also applies to repeated IdBatch rows in the same table: the later
                        // row wins only when local production is not kept.
                        if (!mantenerProduccionLocal)//Mantener la producción local
                        {
                            tmpTable[confTemp.BacthType] = confTemp;
                        }
                    }
                }

                //Save Object
                if (tmpTable.Count > 0)
                {
                    ConfigRelations.Clear();
                    // Hashtable order is unspecified, so the rebuilt list need not keep its
                    // previous order.
                    ConfigRelations.AddRange(tmpTable.Values);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Devuelve la ruta de c arpeta instalacion del plugin Xerox
        /// </summary>
        public static String PathPluginXerox() {
            // Reads CARPETA_BIN_PLUGINS from the machine-wide registry key and appends
            // PluginXerox. A missing key or any exception yields an empty string, while an empty
            // value yields the relative path PluginXerox.
            RegistryKey key = null;
            string path = string.Empty;
            try {
                key = Registry.LocalMachine.OpenSubKey(@"Software\Fenvavik\StationManager\Entorno", false);
                if (key != null) {
                    Object obj = key.GetValue(@"CARPETA_BIN_PLUGINS", string.Empty);
                    path = obj.ToString().Trim();
                    path = System.IO.Path.Combine(path, "PluginXerox");
                }
            }
            catch {
                path = string.Empty;
            }
            finally {
                if (key != null)
                    key.Close();
            }
            return path;
        }
    }
}

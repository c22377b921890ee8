/*
 * Loads bitmaps from disk with a cache keyed by path, and loads appearance configuration objects
 * whose unset properties are filled from one shared common appearance. LoadDeskCommonAppearance
 * must run first to set that static common appearance; until it does, LoadAppearance returns its
 * objects unmerged and logs an error. A bitmap path is used as given if the file exists, otherwise
 * it is tried relative to the base images path. Most failures are logged through the trace helpers
 * at the bottom and give null instead of an exception.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Drawing;
using System.IO;
using fenvavik.utils;
using fenvavik.utils.Diagnostic;
using fenvavik.iDesk.Common.Constants;

namespace fenvavik.iDesk.Common
{
    public class AppearanceManager
    {		
        private const string FILE_NAME = "AppearanceManager.cs";
        private const string CLASS_NAME = "AppearanceManager";

        /// <summary>
        /// Null until LoadDeskCommonAppearance has loaded a file; AppearanceMerge reads the same
        /// field.
        /// </summary>
        public static fenvavik.CommonControls.iDeskCommonAppearance iDeskCommonApperance 
        {
            get
            {
                return ideskcommonAppearance;
            }
        }

        private static fenvavik.CommonControls.iDeskCommonAppearance ideskcommonAppearance = null;
        /// <summary>
        /// Maps each resolved file path to its Bitmap, so repeated requests get the same instance;
        /// nothing here removes entries.
        /// </summary>
        private static Hashtable resources = new Hashtable ();

        public static Bitmap LoadResourceBitmap(string filepath)
        {
            // Null or empty input returns null without logging anything.
            if (filepath == null || filepath == String.Empty)
                return null;
            
            string searchfile = filepath;
            // Path.Combine returns filepath unchanged when it is rooted, so an absolute path that
            // does not exist is simply checked again.
            if (!File.Exists (searchfile))				
                searchfile = Path.Combine (iDeskConstants.GetBaseImagesPath(), filepath);
			
            if (File.Exists (searchfile))
            {
                Bitmap body;
                try
                {
                    // The key is the resolved path string, so one image reached through two
                    // different spellings is cached twice.
                    if (resources.ContainsKey (searchfile))
                        body = (Bitmap) resources[searchfile];
                    else
                    {
                        // A failing constructor is caught below and nothing is cached, so a later
                        // call tries the file again.
                        Bitmap tmp = new Bitmap (searchfile);
                        resources.Add (searchfile, tmp);
                        body = tmp;
                    }

                } 
                catch
                {
                    TraceError ("LoadResourceBitmap", "No se ha podido cargar el recurso: {0}", searchfile);
                    return null;
                }
                return body;
            }

            TraceError ("LoadResourceBitmap", "Se ha intentado cargar un recurso que no existe: {0}", searchfile);
            return null;
        }
  
        public static object LoadAppearance (string appearancefilepath, System.Type apperancetype)
        {            
            object tmp = ConfigManager.Load(appearancefilepath, apperancetype);  
			
            // Uses the properties of the runtime type of the loaded object, not of apperancetype.
            AppearanceMerge (tmp.GetType().GetProperties(), tmp);
            return tmp;
        }

        public static void LoadDeskCommonAppearance (string appearancefilepath)
        {
            try
            {

                if (File.Exists (appearancefilepath)) 			
                {
                    // Only the first successful load is kept; later calls with a different path
                    // leave the existing appearance in place.
                    if (ideskcommonAppearance == null)				
                        ideskcommonAppearance = (fenvavik.CommonControls.iDeskCommonAppearance)ConfigManager.Load (appearancefilepath, typeof (fenvavik.CommonControls.iDeskCommonAppearance));
                } 
                else
                    TraceError("LoadDeskCommonAppearance", "No existe el fichero de configuración de apariencia comun. Fichero: {0}", appearancefilepath);

            }
            catch (Exception ex)
            {
                TraceException (ex, "LoadDeskCommonAppearance");
                // Load failures are logged and rethrown, but a missing file is only logged.
                throw;
            }
        }
		
        /// <summary>
        /// Matches properties by name only: every property of the target whose value is null takes
        /// the common appearance's value of the same name. For example, if the target's Font is
        /// null and the common one has a Font, the target gets that same object reference.
        /// Non-nullable value-type properties are never null, so they are never overwritten. A type
        /// mismatch or a property without a setter throws; the exception is logged and the rest of
        /// the merge is skipped.
        /// </summary>
        private static void AppearanceMerge (PropertyInfo[]  propAux, object appearance)
        {
            if (ideskcommonAppearance == null)
            {
                TraceError ("AppearanceMerge", "No se puede hacer el ApperanceMerge: apariencia base no ha sido cargada");
                return;
            }

            try 
            {

                PropertyInfo[] itms = ideskcommonAppearance.GetType().GetProperties();

                foreach (System.Reflection.PropertyInfo prop in itms)
                {
                    foreach (System.Reflection.PropertyInfo propAuxprop in propAux)
                    {
                        if (prop.Name == propAuxprop.Name)
                        {
                            object tmp = propAuxprop.GetValue(appearance, null);
                            if (tmp == null)
                                propAuxprop.SetValue (appearance, prop.GetValue(ideskcommonAppearance, null), null);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                TraceException (e, "AppearanceMerge");
            }
        }

        #region Funciones de trazas

        private static void TraceLogInit (string functionname,string message, params object[] list)
        {			
            // Every helper formats with string.Format, so braces in message must match the entries
            // in list.
            IxTrace.WriteLog (string.Format(message, list), TraceLevel.Default, TraceType.Default, FILE_NAME, functionname, CLASS_NAME);
        }

        private static void TraceLog(string functionname,string message, params object[] list)
        {
            IxTrace.WriteLog (string.Format(message, list), TraceLevel.Default, TraceType.Information, FILE_NAME, functionname, CLASS_NAME);
        }

        private static void TraceError(string functionname,string message, params object[] list)
        {
            // Unlike the other helpers, it goes through WriteLogAndError.
            IxTrace.WriteLogAndError (string.Format(message, list), TraceLevel.Error, TraceType.Error, FILE_NAME, functionname, CLASS_NAME); 
        }

        private static void TraceWarning(string functionname,string message, params object[] list)
        {
            IxTrace.WriteLog (string.Format(message, list), TraceLevel.Warning, TraceType.Warning, FILE_NAME, functionname, CLASS_NAME);
        }

        private static void TraceException(Exception ex, string functionname)
        {
            // The overloads without a showdialog argument always pass false.
            bool showDialog = false; 
            IxTrace.WriteLog (ex.Message, TraceLevel.Error, TraceType.Error, FILE_NAME, functionname, CLASS_NAME);
            IxTrace.WriteException(ex, showDialog);
        }

        private static void TraceException(Exception ex, string functionname, bool showdialog)
        {
            IxTrace.WriteLog (ex.Message, TraceLevel.Error, TraceType.Error, FILE_NAME, functionname, CLASS_NAME);
            IxTrace.WriteException(ex, showdialog);
        }

        private static void TraceException(Exception ex, string functionname, bool showdialog, string message, params object[] list)
        {
            // The formatted message and the exception message are logged together, separated by a
            // CRLF.
            IxTrace.WriteLog (string.Format(message, list) + "\r\n" + ex.Message, TraceLevel.Error, TraceType.Error, FILE_NAME, functionname, CLASS_NAME);
            IxTrace.WriteException (string.Format(message, list), ex, showdialog);
        }

        private static void TraceException(Exception ex, string functionname, string message, params object[] list)
        {
            bool showDialog = false;
            IxTrace.WriteLog (string.Format(message, list) + "\r\n" + ex.Message, TraceLevel.Error, TraceType.Error, FILE_NAME, functionname, CLASS_NAME);
            IxTrace.WriteException (string.Format(message, list), ex, showDialog);
        } 
        #endregion
    }
}

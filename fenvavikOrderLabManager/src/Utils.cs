using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using System.Text.RegularExpressions;
using fenvavik.utils.FileManagement;
using fenvavik.OrderLabManager.Common;


namespace fenvavik.OrderLabManager
{
    /// <summary>
    /// Shared static helpers: remote job-manager status mapping, assembly paths, drive free space,
    /// quote escaping and trace logging.
    /// </summary>
    public class Utils
    {
        #region "Consts"

        private const String FILE_NAME = "Utils.cs";
        private const String CLASS_NAME = "Utils";

        #endregion
        #region HardwareStatus

        /// <summary>
        /// Maps a remote job-manager status code to an OlmStatus value returned as int; the
        /// unknown code 4 and codes outside 0-4 give -1, so callers must treat -1 as "no mapping".
        /// </summary>
        public static int GetRMStatus(int status)
        {
            //Set Status depending RM sstatus
            switch (status)
            {
                case 0: //RestJobManagerStatus.REMJOBMANAGERSTATUS_NO_COMUNICATION
                    return (int)OlmStatus.OLMSTATUS_NO_COMMUNICATION; //No Hardware Communication
                case 1: //RestJobManagerStatus.REMJOBMANAGERSTATUS_OPERATIONAL
                    return (int)OlmStatus.OLMSTATUS_SYNCHRONIZED; //Ok
                case 2: //RestJobManagerStatus.REMJOBMANAGERSTATUS_STOPPED
                    return (int)OlmStatus.OLMSTATUS_STOPPED; //Stopped
                case 3: //RestJobManagerStatus.REMJOBMANAGERSTATUS_OPERATIONAL_UNSYNCHRONIZED
                    return (int)OlmStatus.OLMSTATUS_UNSYNCHRONIZED; //Unsynchronized
                // An unknown remote status has no OlmStatus of its own: it maps to -1, never to
                // synchronized.
                case 4: //RestJobManagerStatus.REMJOBMANAGERSTATUS_UNKNOWN
                    return -1;
                default:
                    return -1;
            }       
        }
        #endregion

        #region Utilities

        /// <summary>
        /// Directory of the executing assembly, i.e. this library's file, which is not necessarily
        /// the host executable's folder.
        /// </summary>
        public static string GetAssemblyBasePath()
        {
            Assembly a = Assembly.GetExecutingAssembly();
            string dir = Path.GetDirectoryName(a.Location);


            return dir;
        }


        /// <summary>
        /// File name of the executing assembly without extension, e.g. "C:\app\Olm.dll" gives
        /// "Olm".
        /// </summary>
        public static string GetAssemblyName()
        {
            Assembly a = Assembly.GetExecutingAssembly();
            string name = Path.GetFileNameWithoutExtension(a.Location);

            return name;
        }

        public static string GetAssemblyFullPath()
        {
            Assembly a = Assembly.GetExecutingAssembly();

            return a.Location;
        }

        /// <summary>
        /// Returns free space on the folder's drive as a whole percentage truncated toward zero,
        /// e.g. 37.9 GB free of 100 GB gives 37.
        /// </summary>
        public static int GetFreespace(string folder)
        {
            // For "C:\data\x", GetPathRoot gives "C:\" and removing the last character leaves
            // "C:", the form passed to the drive lookup; a relative path with an empty root would
            // make Remove throw.
            String pathRoot = Path.GetPathRoot(folder);
            Unit unidad = Unit.GetUnitByDriveLetter(pathRoot.Remove(pathRoot.Length - 1, 1));
            ulong free = unidad.FreeSpace;
            ulong size = unidad.Size;

            // Division is done in double so integer division does not truncate to 0; a drive of
            // size 0 yields NaN or Infinity before the int cast.
            return (int)(((double)(free) / (double)(size)) * 100);
        }

        /// <summary>
        /// Doubles single and double quotes for embedding text in a quoted query literal, e.g.
        /// O'Neil becomes O''Neil; null gives an empty string.
        /// </summary>
        public static String CleanInput(String toFilter)
        {
            if (toFilter == null)
            {
                return String.Empty;
            }
            // Single quotes are doubled first; the second pass only touches double quotes, so the
            // order does not re-escape anything.
            String cleanString = Regex.Replace(toFilter, "\'", "''");
            return Regex.Replace(cleanString, "\"", "\"\"");
        }
        #endregion


        #region TRACE

        /// <summary>
        /// Escribe un mensaje en el log
        /// </summary>
        /// <param name="message">
        /// Mensaje texto para el log</param>
        private static void TraceLog(string message,
                                     string functionname)
        {
            // Debug-level informational trace tagged with this file and class so log entries can
            // be located.
            utils.Diagnostic.IxTrace.WriteLog(message,
                                              utils.Diagnostic.TraceLevel.TR_DEBUG,
                                              utils.Diagnostic.TraceType.TT_INFO,
                                              FILE_NAME, functionname, CLASS_NAME);

        }

        /// <summary>
        /// Escribe un mensaje en el log
        /// </summary>
        /// <param name="message">
        /// Mensaje texto para el log</param>
        private static void TraceLog(string message,
                                     string functionname,
                                     utils.Diagnostic.TraceLevel tracelevel,
                                     utils.Diagnostic.TraceType tracetype)
        {
            utils.Diagnostic.IxTrace.WriteLog(message,
                                              tracelevel,
                                              tracetype,
                                              FILE_NAME, functionname, CLASS_NAME);

        }



        /// <summary>
        /// Escribe un mensaje de error en el log
        /// </summary>
        /// <param name="message">
        /// Mensaje texto para el log</param>
        private static void TraceError(string message,
                                       string functionname)
        {
            // Unlike TraceLog, this goes through WriteLogAndError, recording the message in the
            // error channel as well as the log.
            utils.Diagnostic.IxTrace.WriteLogAndError(message,
                                                      utils.Diagnostic.TraceLevel.TR_ERROR,
                                                      utils.Diagnostic.TraceType.TT_ERROR,
                                                      FILE_NAME, functionname, CLASS_NAME);
        }

        /// <summary>
        /// Escribe un mensaje de error en el log
        /// </summary>
        /// <param name="message">
        /// Mensaje texto para el log</param>
        private static void TraceError(string message,
                                       string functionname,
                                       utils.Diagnostic.TraceLevel tracelevel,
                                       utils.Diagnostic.TraceType tracetype)
        {
            utils.Diagnostic.IxTrace.WriteLogAndError(message,
                                                      tracelevel,
                                                      tracetype,
                                                      FILE_NAME, functionname, CLASS_NAME);
        }

        /// <summary>
        /// Escribe un mensaje de aviso en el log
        /// </summary>
        /// <param name="message">
        /// Mensaje texto para el log</param>
        private static void TraceWarning(string message,
                                       string functionname)
        {
            utils.Diagnostic.IxTrace.WriteLog(message,
                                             utils.Diagnostic.TraceLevel.TR_WARN,
                                             utils.Diagnostic.TraceType.TT_WARNING,
                                             FILE_NAME, functionname, CLASS_NAME);
        }


        /// <summary>
        /// Escribe un mensaje de excepcion en el log
        /// </summary>
        /// <param name="ex">
        /// Objeto Exception</param>
        /// <remarks>
        /// En principio no lo usamos
        /// </remarks>
        private static void TraceException(Exception ex,
                                           string functionname)
        {
            // Fixed to false, so this overload never asks the trace layer to show a dialog; use
            // the showdialog overloads for that.
            bool showdialog = false;

            utils.Diagnostic.IxTrace.WriteLog(ex.Message,
                                               utils.Diagnostic.TraceLevel.TR_ERROR,
                                               utils.Diagnostic.TraceType.TT_ERROR,
                                               FILE_NAME, functionname, CLASS_NAME);

            //Siempre lo origina esta funcion porque el catch que ejecuta es de esta funcion
            //la diferencicia si va o no con dialogo la pasamos como parametro
            utils.Diagnostic.IxTrace.WriteException(ex, showdialog);
        }


        /// <summary>
        /// Escribe un mensaje de excepcion en el log
        /// </summary>
        /// <param name="message">
        /// Mensaje</param>
        /// <param name="ex">
        /// Objeto Exception</param>
        /// <remarks>
        /// En principio no lo usamos en las excepciones
        /// </remarks>
        private static void TraceException(string message,
                                           Exception ex,
                                           string functionname)
        {
            bool showdialog = false;

            // Caller's message and exception message are joined with CRLF so both appear in one
            // log entry.
            utils.Diagnostic.IxTrace.WriteLog(message + "\r\n" + ex.Message,
                                               utils.Diagnostic.TraceLevel.TR_ERROR,
                                               utils.Diagnostic.TraceType.TT_ERROR,
                                               FILE_NAME, functionname, CLASS_NAME);

            //Siempre lo origina esta funcion porque el catch que ejecuta es de esta funcion
            //la diferencicia si va o no con dialogo la pasamos como parametro
            utils.Diagnostic.IxTrace.WriteException(message, ex, showdialog);
        }

        /// <summary>
        /// Escribe un mensaje de excepcion en el log
        /// </summary>
        /// <param name="ex">
        /// Objeto Exception</param>
        /// <remarks>
        /// En principio no lo usamos
        /// </remarks>
        private static void TraceException(Exception ex,
                                           string functionname,
                                           utils.Diagnostic.TraceLevel tracelevel,
                                           utils.Diagnostic.TraceType tracetype)
        {
            bool showdialog = false;

            utils.Diagnostic.IxTrace.WriteLog(ex.Message,
                                              tracelevel,
                                              tracetype,
                                              FILE_NAME, functionname, CLASS_NAME);

            //Siempre lo origina esta funcion porque el catch que ejecuta es de esta funcion
            //la diferencicia si va o no con dialogo la pasamos como parametro
            utils.Diagnostic.IxTrace.WriteException(ex, showdialog);
        }

        /// <summary>
        /// Escribe un mensaje de excepcion en el log
        /// </summary>
        /// <param name="message">
        /// Mensaje</param>
        /// <param name="ex">
        /// Objeto Exception</param>
        /// <remarks>
        /// En principio no lo usamos en las excepciones
        /// </remarks>
        private static void TraceException(string message,
                                           Exception ex,
                                           string functionname,
                                           utils.Diagnostic.TraceLevel tracelevel,
                                           utils.Diagnostic.TraceType tracetype)
        {
            bool showdialog = false;

            // This overload alone among the message-plus-exception variants uses WriteLogAndError
            // rather than WriteLog.
            utils.Diagnostic.IxTrace.WriteLogAndError(message + "\r\n" + ex.Message,
                                               tracelevel,
                                               tracetype,
                                               FILE_NAME, functionname, CLASS_NAME);

            //Siempre lo origina esta funcion porque el catch que ejecuta es de esta funcion
            //la diferencicia si va o no con dialogo la pasamos como parametro
            utils.Diagnostic.IxTrace.WriteException(message, ex, showdialog);
        }

        /// <summary>
        /// Escribe un mensaje de excepcion en el log
        /// </summary>
        /// <param name="ex">
        /// Objeto Exception</param>
        private static void TraceException(Exception ex,
                                           string functionname,
                                           utils.Diagnostic.TraceLevel tracelevel,
                                           utils.Diagnostic.TraceType tracetype,
                                           bool showdialog)
        {
            // Caller chooses level, type and whether a dialog is shown.
            utils.Diagnostic.IxTrace.WriteLog(ex.Message,
                                               tracelevel,
                                               tracetype,
                                               FILE_NAME, functionname, CLASS_NAME);

            //Siempre lo origina esta funcion porque el catch que ejecuta es de esta funcion
            //la diferencicia si va o no con dialogo la pasamos como parametro
            utils.Diagnostic.IxTrace.WriteException(ex, showdialog);
        }

        /// <summary>
        /// Escribe un mensaje de excepcion en el log
        /// </summary>
        /// <param name="ex">
        /// Objeto Exception</param>
        private static void TraceException(Exception ex,
                                          string functionname,
                                          bool showdialog)
        {
            utils.Diagnostic.IxTrace.WriteLog(ex.Message,
                                               utils.Diagnostic.TraceLevel.TR_ERROR,
                                               utils.Diagnostic.TraceType.TT_ERROR,
                                               FILE_NAME, functionname, CLASS_NAME);

            //Siempre lo origina esta funcion porque el catch que ejecuta es de esta funcion
            //la diferencicia si va o no con dialogo la pasamos como parametro
            utils.Diagnostic.IxTrace.WriteException(ex, showdialog);
        }

        #endregion



    }
}

/*
 * Registers a fixed set of database-access COM libraries by running regsvr32 silently on each
 * listed DLL that exists on disk. Register handles four groups in order: JET files directly in the
 * system folder, then OLE DB, MSADC and ADO files in subfolders of Common Files\System. Each DLL
 * gets its own regsvr32 process that is started and not awaited, so registrations may still be
 * running when Register returns. Missing files are skipped and every failure is swallowed, so the
 * caller never sees an error.
 */
namespace fenvavik.iDesk
{
    using System;
    using System.Diagnostics;
    using System.IO;

    public class RegisterMDAC
    {
        /// <summary>
        /// Each group builds a full path by joining its base folder with a listed file name and
        /// hands it to RegisterDLL.
        /// </summary>
        public static void Register()
        {
            try
            {
                string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.System);
                string commonFilesPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
                string[] jETFiles = GetJETFiles();
                foreach (string jetFile in jETFiles)
                {
                    // A separate try per file lets the remaining files in the group still be
                    // attempted if one path fails.
                    try
                    {
                        string filename = Path.Combine(folderPath, jetFile);
                        RegisterDLL(filename);
                    }
                    catch
                    {
                    }
                }
                string[] oLEDBFiles = GetOLEDBFiles();
                foreach (string oledbFile in oLEDBFiles)
                {
                    try
                    {
                        // For example, "OLEDB32.dll" becomes the Common Files folder plus
                        // System\Ole DB\OLEDB32.dll.
                        string oledbPath = Path.Combine(commonFilesPath, @"System\Ole DB\" + oledbFile);
                        RegisterDLL(oledbPath);
                    }
                    catch
                    {
                    }
                }
                string[] mSADCFiles = GetMSADCFiles();
                foreach (string msadcFile in mSADCFiles)
                {
                    try
                    {
                        string msadcPath = Path.Combine(commonFilesPath, @"System\MSADC\" + msadcFile);
                        RegisterDLL(msadcPath);
                    }
                    catch
                    {
                    }
                }
                string[] aDOFiles = GetADOFiles();
                foreach (string adoFile in aDOFiles)
                {
                    try
                    {
                        string adoPath = Path.Combine(commonFilesPath, @"System\ado\" + adoFile);
                        RegisterDLL(adoPath);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each list getter returns a new array of bare file names; the folder is supplied by
        /// Register.
        /// </summary>
        private static string[] GetADOFiles()
        {
            return new string[] { "msader15.dll", "msado15.dll", "msadomd.dll", "msador15.dll", "msadox.dll", "msadrh15.dll", "msjro.dll" };
        }

        private static string[] GetJETFiles()
        {
            return new string[] { 
                "Dao360.dll", "Expsrv.dll", "Msexch40.dll", "Msexcl40.dll", "Msjet40.dll", "Msjetoledb40.dll", "Msjint40.dll", "Msjter40.dll", "Msjtes40.dll", "Msltus40.dll", "Mspbde40.dll", "Msrd2x40.dll", "Msrd3x40.dll", "Msrepl40.dll", "Mstext40.dll", "Mswdat10.dll", 
                "Mswstr10.dll", "Msxbde40.dll", "Vbajet32.dll", "Odbcji32.dll", "Odbcjt32.dll", "Oddbse32.dll", "Odexl32.dll", "Odfox32.dll", "Odpdx32.dll", "Odtext32.dll"
             };
        }

        private static string[] GetMSADCFiles()
        {
            return new string[] { "msadce.dll", "msadcer.dll", "msadcf.dll", "msadcfr.dll", "msadco.dll", "msadcor.dll", "msadcs.dll", "msadds.dll", "msaddsr.dll", "msdaprsr.dll", "msdaprst.dll", "msdarem.dll", "msdaremr.dll", "msdfmap.dll" };
        }

        private static string[] GetOLEDBFiles()
        {
            return new string[] { "OLEDB32.dll", "MSXACTPS.dll", "MSDAURL.dll", "MSDATT.dll", "MSDASQL.dll", "MSDAPS.dll", "MSDAOSP.dll", "MSDAORA.dll", "MSDAER.dll", "MSDAENUM.dll", "MSDAER.dll" };
        }

        /// <summary>
        /// Files that do not exist are skipped without starting a process, and neither the exit
        /// code nor any output of regsvr32 is checked.
        /// </summary>
        private static void RegisterDLL(string filename)
        {
            try
            {
                if (File.Exists(filename))
                {
                    ProcessStartInfo info = new ProcessStartInfo();
                    info.CreateNoWindow = true;
                    // The /s switch keeps regsvr32 from showing its message boxes, and the quotes
                    // keep paths with spaces, such as the Ole DB folder, as one argument.
                    info.Arguments = "/s \"" + filename + "\"";
                    info.FileName = "regsvr32.exe";
                    Process.Start(info);
                }
            }
            catch
            {
            }
        }
    }
}

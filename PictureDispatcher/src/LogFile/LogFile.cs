/*
 * Appends text lines to a log file and echoes each one to the console, but only when logging was
 * switched on at construction. One constructor picks the folder itself: a fixed subfolder of the
 * user's application-data folder, or D:\CK_Logs when the machine's oeminfo.ini matches certain
 * values and drive D exists. The other constructor takes the folder from the caller. Both finish
 * in logBuilder, which sets the full path and creates the folder. Each write opens, appends to and
 * closes the file, and swallows any exception.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.IO;

namespace LogFile
{
    public class LogFile
    {
        public string LogFileFullPath;
        private string LogFileName;

        /// <summary>
        /// Reads a key from an INI file into retVal; def is used when the key or file is missing.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal,	int size, string filePath); 
        
        private bool LogsActive = false;

        public LogFile(string fileName, bool Active)
        {
            LogsActive = Active;
            // This default is replaced only when the hardware check passes, D:\ exists, and
            // D:\CK_Logs exists after the attempt to create it.
            string Directory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Fenvavik";

            if ((isDRAVEZAHardware()) && (System.IO.Directory.Exists("D:\\")))
            {
                if (!System.IO.Directory.Exists("D:\\CK_Logs"))
                {
                    // A failed creation is ignored, and the Exists check below then keeps the
                    // default folder.
                    try
                    {
                        System.IO.Directory.CreateDirectory("D:\\CK_Logs");
                    }
                    catch { }
                }
                if (System.IO.Directory.Exists("D:\\CK_Logs"))
                {
                    Directory = "D:\\CK_Logs";
                }
            }

            // Unlike the D: attempt, a failure here is not caught and escapes the constructor.
            if (!System.IO.Directory.Exists(Directory))
            {
                System.IO.Directory.CreateDirectory(Directory);
            }
            logBuilder(fileName, Directory);
        }

        public LogFile(string fileName, string filePath, bool Active)
        {
            LogsActive = Active;
            logBuilder(fileName, filePath);
        }

        private void logBuilder(string fileName, string filePath)
        {
            LogFileName = fileName;
            // The folder and the name are joined with a backslash, so "D:\\CK_Logs" and "a.log"
            // give "D:\\CK_Logs\\a.log".
            LogFileFullPath = filePath + "\\" + fileName;

            if (!System.IO.Directory.Exists(filePath))
            {
                System.IO.Directory.CreateDirectory(filePath);
            }
        }

        public void WriteLogFile(string Line)
        {
            if (LogsActive)
            {
                try
                {
                    System.Console.WriteLine(Line);
                }
                catch { }

                try
                {
                    // AppendText creates the file if it is missing. No handle is kept between
                    // calls, and a failed write loses that line without any signal.
                    System.IO.StreamWriter logFile = System.IO.File.AppendText(LogFileFullPath);
                    if (logFile != null)
                    {
                        logFile.WriteLine(Line);
                        logFile.Close();
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns true when the first INI's OEMSpecific/Project is DTP2, or when the second INI's
        /// general/Model is estation or sunso. The comparisons ignore case.
        /// </summary>
        private bool isDRAVEZAHardware()
        {
            string IniFileName = "C:\\WINDOWS\\system\\oeminfo.ini";
            if (System.IO.File.Exists(IniFileName))
            {
                string Project = IniReadValue(IniFileName, "OEMSpecific", "Project");
                if (Project.ToUpper() == "DTP2")
                {
                    return true;
                }
            }
            IniFileName = "C:\\WINDOWS\\system32\\oeminfo.ini";
            if (System.IO.File.Exists(IniFileName))
            {
                string Model = IniReadValue(IniFileName, "general", "Model");
                if (Model.ToLower() == "estation")
                {
                    return true;
                }
                if (Model.ToLower() == "sunso")
                {
                    return true;
                }
            }
            return false;
        }

        private string IniReadValue(string IniFile, string Section, string Key)
        {
            // The buffer holds 255 characters, so longer values are cut off. A missing key or file
            // yields "", and the count returned by the call is not used.
            System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
            int i = GetPrivateProfileString(Section, Key, "", temp, 255, IniFile);
            return temp.ToString();
        }
    }
}

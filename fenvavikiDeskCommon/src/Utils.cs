/*
 * Resolves filesystem locations: the folder, name and path of the assembly holding this code, the
 * Common Documents folder, and the Application Data folder of the user at the console. The console
 * user's Application Data is found once, in the static constructor, and cached;
 * GetLoggedUserAppData only returns that cached value. To find it, the code looks for an explorer
 * or dwm process in the active console session, opens that process's token, and asks the shell for
 * the Application Data path under that token. If no token can be used, it falls back to the path
 * for the account running this process.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Reflection;
using System.IO;
using System.Runtime.InteropServices;

namespace fenvavik.iDesk.Common
{
    public class Utils
    {
        /// <summary>
        /// CSIDL values for SHGetFolderPath: 0x1a is the roaming Application Data folder and 0x2e
        /// is Common Documents.
        /// </summary>
        private const int CSIDL_APPDATA = 0x1a;
        private const int SIDL_COMMON_DOCUMENTS = 0x2e;
        private const uint TOKEN_QUERY = 8;
        private const int MAX_PATH = 260;
        /// <summary>
        /// Set once by the static constructor and never refreshed, so a later change of console
        /// user is not seen.
        /// </summary>
        private static string loggedUserAppData;

        [DllImport("shell32.dll")]
        private static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, uint dwFlags, [Out] StringBuilder pszPath);

        [DllImport("advapi32")]
        private static extern bool OpenProcessToken(IntPtr ProcessHandle, uint DesiredAccess, ref IntPtr TokenHandle);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool CloseHandle(IntPtr handle);

        [DllImport("kernel32.dll")]
        static extern IntPtr OpenProcess(ProcessAccessFlags dwDesiredAccess, [MarshalAs(UnmanagedType.Bool)] bool bInheritHandle, int dwProcessId);

        [DllImport("kernel32.dll")]
        private static extern bool ProcessIdToSessionId(uint dwProcessId, out uint pSessionId);

        [DllImport("kernel32.dll", ExactSpelling = true)]
        private static extern int WTSGetActiveConsoleSessionId();


        [Flags]
        private enum ProcessAccessFlags : uint
        {
            All = 0x001F0FFF,
            Terminate = 0x00000001,
            CreateThread = 0x00000002,
            VMOperation = 0x00000008,
            VMRead = 0x00000010,
            VMWrite = 0x00000020,
            DupHandle = 0x00000040,
            SetInformation = 0x00000200,
            QueryInformation = 0x00000400,
            Synchronize = 0x00100000
        }

        public Utils() { }
        static Utils()
        {
            loggedUserAppData = FindLoggedUserAppData();
        }
        /// <summary>
        /// Gets the execution folder name
        /// </summary>
        public static string GetAssemblyBasePath()
        {
            // GetExecutingAssembly returns the assembly containing this class, which is not
            // necessarily the program's entry executable.
            Assembly asm = Assembly.GetExecutingAssembly();
            string str = Path.GetDirectoryName(asm.Location);
            return str;
        }

        public static string GetAssemblyName()
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string str = Path.GetFileNameWithoutExtension(asm.Location);
            return str;
        }

        public static string GetAssemblyFullPath()
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            return asm.Location;
        }

        public static string GetCommonDocumentsFolder()
        {
            // get Common Documents special folder path
            StringBuilder sbCommonDocuments = new StringBuilder(MAX_PATH);
            SHGetFolderPath(IntPtr.Zero, SIDL_COMMON_DOCUMENTS, IntPtr.Zero, 0, sbCommonDocuments);
            return sbCommonDocuments.ToString();
        }

        public static string GetLoggedUserAppData()
        {
            return loggedUserAppData;
        }

        public static string FindLoggedUserAppData()
        {
            string sAppData = "";
            try
            {
                // Starts at uint.MaxValue so that, if the console query throws, no process matches
                // by session and only the single-process rule below can select one.
                uint sessionId = uint.MaxValue;
                try
                {
                    sessionId = (uint)WTSGetActiveConsoleSessionId();
                }
                catch { }
                // explorer is tried before dwm, and the outer loop stops at the first name that
                // yields a path.
                string[] processName = new string[] { "explorer", "dwm" };
                
                for (int i = 0; i < processName.Length; i++)
                {
                    Process[] c = Process.GetProcessesByName(processName[i]);
                    if ((c != null) && (c.Length > 0))
                    {
                        for (int j = 0; j < c.Length; j++)
                        {
                            // Stays 0 if the lookup throws, so such a process then matches only
                            // when the console session id is also 0.
                            uint psessionId = 0;
                            try
                            {
                                ProcessIdToSessionId((uint)c[j].Id, out psessionId);
                            }
                            catch { }

                            // A process also qualifies when it is the only one of its name. For
                            // example, a single explorer in session 2 is used even when the
                            // console session is 1.
                            if (psessionId == sessionId || c.Length == 1)
                            {
                                IntPtr pTokenHandle = IntPtr.Zero;
                                try
                                {
                                    IntPtr ph = IntPtr.Zero;
                                    try
                                    {
                                        // Reading Process.Handle can throw, for example when
                                        // access is denied; OpenProcess then retries with
                                        // query-only rights.
                                        ph = c[j].Handle;
                                    }
                                    catch
                                    {
                                        ph = OpenProcess(ProcessAccessFlags.QueryInformation, true, c[j].Id);
                                    }

                                    if (OpenProcessToken(ph, TOKEN_QUERY, ref pTokenHandle))
                                    {
                                        StringBuilder sbAppData = new StringBuilder(MAX_PATH);
                                        SHGetFolderPath(IntPtr.Zero, CSIDL_APPDATA, pTokenHandle, 0, sbAppData);
                                        sAppData = sbAppData.ToString();
                                        // This break leaves only the inner loop; the check after
                                        // the loop then ends the outer loop.
                                        break;
                                    }
                                }
                                catch { }
                                finally
                                {
                                    // The token handle is closed whether or not the path was read.
                                    if (pTokenHandle != IntPtr.Zero)
                                        CloseHandle(pTokenHandle);
                                }
                            }
                        }
                    }

                    if (sAppData != "")
                        break;
                }

                if (sAppData == "")
                {
                    StringBuilder sbAppData = new StringBuilder(MAX_PATH);
                    // A zero token asks for the Application Data folder of the account running
                    // this process.
                    SHGetFolderPath(IntPtr.Zero, CSIDL_APPDATA, IntPtr.Zero, 0, sbAppData);
                    sAppData = sbAppData.ToString();
                }
            }
            catch 
            {
                // The cast works because Environment.SpecialFolder.ApplicationData has the same
                // value, 0x1a.
                sAppData = Environment.GetFolderPath((Environment.SpecialFolder)CSIDL_APPDATA);
            }
            return sAppData;
        }
    }
}

using System;

namespace Fenvavik.MediaManager
{
    /// <summary>Provides static methods to retrieve system information of the client
    /// machine.</summary>
    /// <remarks>Currently, unless 
    /// <see cref="MediaManagerEnv.IsUnderWindows"/> returns true, the achievable info
    /// is mainly constrained to environment information provided by managed code and
    /// hence it is moderated by the info provided by the API class System.Environment
    /// and resting API such as System.PlatformID.</remarks>
    public sealed class MediaManagerEnv
    {
        private MediaManagerEnv() {}

        /// <summary>Gets a value that determines if the Windows platform is
        /// active.</summary>
        /// <returns>True if the client platform is Windows; otherwise, false.
        /// </returns>
        public static bool IsUnderWindows {
            get {
                // Any Windows family platform counts; every other platform, including Unix, gives
                // false.
                switch (Environment.OSVersion.Platform) {
                case PlatformID.Win32NT:
                case PlatformID.Win32S:
                case PlatformID.Win32Windows:
                case PlatformID.WinCE:
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Zero means not yet fetched; the value is cached after the first successful read.
        /// </summary>
        private static int processorCount;
        /// <summary>Gets the number of physical processors in this machine.
        /// </summary>
        public static int ProcessorCount {
            get {
                // Off Windows this throws NotImplementedException on every access, because the
                // cache is never filled.
                if (processorCount < 1)
                    GetSystemInfo();
                
                return processorCount;
            }
        }

        private static void GetSystemInfo() {
            if (!IsUnderWindows)
                throw new NotImplementedException("GetSystemInfo");

            Runtime.Native.Windows.NativeLayer.SYSTEM_INFO sysInfo =
                    new Runtime.Native.Windows.NativeLayer.SYSTEM_INFO();
            Runtime.Native.Windows.NativeLayer.GetSystemInfo(ref sysInfo);

            MediaManagerEnv.processorCount = (int)sysInfo.dwNumberOfProcessors;
        }


        /// <summary>It's usually considered bad practice to call this method directly.
        /// However, the framework does not seem to released all the memory it can. Memory leaks
        /// are not the cause: if you look at the private bytes counter of a .NET application
        /// after you've called this method, the value will have gone down (a lot). That's the
        /// intended effect.</summary>
        /// <remarks>Use this method after releasing potentially long-living large .NET objects
        /// in order to immediately release the mapped memory in the operating system. On
        /// Microsoft .NET Framework version 1.x these memory blocks can live long after they
        /// have been actually released for many reasons. This behavior has been fixed in version
        /// 2.x.</remarks>
        public static void ForceGarbageCollection() {
            // Collect, wait for finalizers, then collect again, so objects freed by finalizers are
            // reclaimed too.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}

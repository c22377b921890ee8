using System;
using System.Runtime.InteropServices;
using System.Security;

namespace fenvavik.utils.Image
{
    /// <summary>
    /// Declarations for the plugin library plus SetCurrentDirectory. The current directory matters
    /// because the plugins look for their configuration relative to it.
    /// </summary>
    public sealed class PerfectlyISYSWrapper
    {
        /// <summary>
        /// Field order must match the native colorimetry struct, since it is passed by value inside
        /// T_Correction.
        /// </summary>
        public struct T_Colorimetry
	    {
            public UInt16 m_BlackAndWhite;
            public UInt16 m_Sepia;
            public Int32 m_D;
            public Int32 m_R;
            public Int32 m_G;
            public Int32 m_B;
            public Int32 m_C;
            public Int32 m_S;
            public Int32 m_F;
	    }

        /// <summary>
        /// Passed by value to L_ApplyCorrections, so native changes never come back.
        /// </summary>
        public struct T_Correction
	    {
            public UInt16 PerfectClear;
            public UInt16 RedEye;
            public T_Colorimetry Colorimetry;
	    }

        /// <summary>
        /// Holds only static externs, so it cannot be instantiated.
        /// </summary>
        private PerfectlyISYSWrapper()
        {
        }

        /// <summary>
        /// Method to apply red eyes correction
        /// </summary>
        /// <param name="dest">string with the destination path of the image</param>
        /// <param name="orig">string may contain the original path of the image</param>
        /// <returns>Null result if there is any error, non null in any other case.</returns>
        [DllImport("DCS4Plugins.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern Int16 D_ApplyRedEye(string dest, string orig);

        /// <summary>
        /// Method to apply Perfectly Clear Enhancement
        /// </summary>
        /// <param name="dest">string with the destination path of the image</param>
        /// <param name="orig">string may contain the original path of the image</param>
        /// <returns>Null result if there is any error, non null in any other case.</returns>
        [DllImport("DCS4Plugins.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern Int16 D_ApplyPerfectlyClear(string dest, string orig);

        /// <summary>
        /// Function method to apply the defined correction combining both RedEye and PerfectlyClear
        /// </summary>
        /// <param name="hBitDest">Pointer to the destination HBITMAP</param>
        /// <param name="hBitsrc">Pointer to the source HBITMAP</param>
        /// <param name="correct">Struct with thedefined correction</param>
        /// <returns>Null result if there is any error, non null in any other case.</returns>
        [DllImport("DCS4Plugins.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern Int16 L_ApplyCorrections(IntPtr hBitDest, IntPtr hBitsrc, T_Correction correct);

        /// <summary>
        /// Function to set the environment plugins cfg path.
        /// </summary>
        /// <param name="path">Path where will be located the interop library</param>
        /// <returns>Null if there is any error, non null in any other case.</returns>
        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
        public static extern Int16 SetCurrentDirectory(string path);

    }
}

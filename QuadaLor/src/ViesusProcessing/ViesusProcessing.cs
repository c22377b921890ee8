/*
 * Declares managed counterparts for a native image-enhancement library loaded from Viesus.dll.
 * Enums and structs mirror its C types, and static extern methods expose its entry points. A
 * caller gets an opaque handle from IsEnhanceCreate, passes it as isobject to the configuration,
 * parameter, noise-reduction and processing calls, and releases it with IsEnhanceDestroy. Most
 * entry points return an int status code. ViesusException carries such a code together with the
 * message that Viesus.GetErrorMessage gives for it.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace QuadaLor.ViesusProcessing
{
#pragma warning disable 1591

    /// <summary>
    /// Exception built from a native status code; the message text is fetched in the base
    /// constructor call, before the code itself is stored.
    /// </summary>
    public class ViesusException : ApplicationException
    {
        int retcode;

        public ViesusException(int retcode)
            : base(Viesus.GetErrorMessage(retcode))
        {
            this.retcode = retcode;
        }

        /// <summary>
        /// Exposes the raw code given to the constructor, so callers can branch on the number
        /// instead of parsing Message.
        /// </summary>
        public int ErrorCode
        {
            get { return retcode; }
        }
    }

    /// <summary>
    /// Holds only nested types and static members; the private constructor at the end keeps it from
    /// being instantiated.
    /// </summary>
    public class ViesusWin32
    {
        /// <summary>
        /// Enum arguments reach native code as their underlying int values, so each explicit number
        /// in these enums has to match the library's own constants.
        /// </summary>
        public enum IsColorCorrection
        {
            /// <summary>No Color Correction</summary>
            IS_NoCC = 0,
            IS_CCMethod1 = 1,
            IS_CCMethod2 = 2,           
        }

        public enum IsEnhanceColorOrder
        {
            /// <summary> The color channels of each pixel are organized as [blue, green, red]. </summary>
            IS_BGR = 0,
            /// <summary> The color channels of each pixel are organized as [red,  green, blue]. </summary>
            IS_RGB = 1
        }

        /// <summary>
        /// None of these structs has a StructLayout attribute, so C# gives them sequential layout
        /// and they are marshalled field by field in declaration order; reordering, adding or
        /// retyping a field changes what the native side reads.
        /// </summary>
        public struct IsEnhanceGlobalPars
        {
            public float brightness;
            public float contrast;
            public float b;
            public float g;
            public float r;
            public float saturation;
            public float ccstrength;
            public float shpstrength;
        }
        
        /// <summary>
        /// imagedata is an unmanaged pointer, so the pixel memory behind it must stay valid and
        /// fixed in place for the whole native call that receives this struct.
        /// </summary>
        public struct IsEnhanceImage
        {
            public uint width;
            public uint height;
            public uint bytesperline;
            public IntPtr imagedata;
            public IsImageMemoryOrg memOrg;
            public IsEnhanceMetaData metadata;
        }

        /// <summary>
        /// Embeds three IsEnhanceMemColRec records inline, so its marshalled size depends on that
        /// struct's five floats.
        /// </summary>
        public struct IsEnhanceLocalPars
        {
            public float shadowfac;
            public float highlightfac;
            public float colorfac;
            public IsEnhanceMemColRec skinpars;     //Skin Memory COlor pars
            public IsEnhanceMemColRec skypars;      //Sky Memory COlor pars
            public IsEnhanceMemColRec vegpars;      //Veg Memory COlor pars
        }

        public struct IsEnhanceMemColRec
        {
            public float huerotation;
            public float saturation;
            public float brightness;
            public float contrast;
            public float strength;
        }

        public struct IsEnhanceMetaData
        {
            public short flash;
            public short lightsource;
            public short sharpness;
            public short contrast;
            public short saturation;
            public short isospeedratings;
            public float shutterspeed;
            public float exposuretime;
            public float aperture;
            public float fnumber;
            public float brightness;
            public short is_enhanced;
            public uint filesize;
        }

        public enum IsEnhanceMode
        {
            IS_NoEnhance     = 0,
            IS_NormalEnhance = 1,
        }       

        public enum IsImageMemoryOrg
        {
            IS_PixelInterleaved = 0,
            IS_LineInterleaved = 1,
            IS_PlaneInterleaved = 2
        }

        public enum IsNoiseRedMode
        {
            //No Noise Reduction
            IS_NoNR = 0,
            //Normal Noise Reduction
            IS_NormalNR = 1,
            //Noise Reduction without coarse grain profiling. Slower.
            IS_NRnoProfiling = 2,
        }

        public enum IsRerMode
        {
            IS_NoRER     = 0,
            IS_NormalRER = 1,
            IS_StrongRER = 2
        }

        /// <summary>Sharpening modes.</summary>
        public enum IsShpMode
        {
            IS_NoSHP = 0,
            IS_NormalSHP = 1
        }

        /// <summary>Modes for skipping or attempting to enhance images with artificial contents.</summary>
        public enum IsSkipMode
        {
            IS_SkipArtificialImages    = 0,
            IS_EnhanceArtificialImages = 1,
        }

        /// <summary>
        /// Takes no handle, so it can be called before any IsEnhanceCreate.
        /// </summary>
        [DllImport("Viesus.dll")]
        public static extern IsImageMemoryOrg IsEnhanceGetMemoryOrg();

        /// <summary>
        /// The native string return is read as an ANSI string and left owned by the library.
        /// </summary>
        public static string IsEnhanceVersion()
        {
            // PtrToStringAnsi builds a new managed string from the characters, and gives null if
            // the native call returns a null pointer.
            return Marshal.PtrToStringAnsi(IsEnhanceVersionNative());
        }

        /// <summary>
        /// Imported under a private managed name so that the public IsEnhanceVersion can turn the
        /// pointer result into a string.
        /// </summary>
        [DllImport("Viesus.dll", EntryPoint = "IsEnhanceVersion")]
        private static extern IntPtr IsEnhanceVersionNative();

        /// <summary>
        /// Returns the opaque handle that every handle-taking call below expects as isobject;
        /// colororder is passed as 0 for BGR or 1 for RGB.
        /// </summary>
        [DllImport("Viesus.dll")]
        public static extern IntPtr IsEnhanceCreate(IsEnhanceColorOrder colororder);

        /// <summary>
        /// Releases a handle from IsEnhanceCreate; that handle must not be passed to any other call
        /// afterwards.
        /// </summary>
        [DllImport("Viesus.dll")]
        public static extern void IsEnhanceDestroy(IntPtr isobject);

        /// <summary>
        /// isimage goes by ref, so the native side receives the struct's address and can write back
        /// into its fields.
        /// </summary>
        [DllImport("Viesus.dll")]
        public static extern int IsEnhanceProcessImage(IntPtr isobject, ref IsEnhanceImage isimage);

        [DllImport("Viesus.dll")]
        public static extern int IsEnhanceSetHaspTimeout(IntPtr isobject, int timeoutMinutes);

        [DllImport("Viesus.dll")]
        public static extern int IsEnhanceGetHaspTimeout(IntPtr isobject);

        /// <summary>
        /// Both parameter structs are passed by ref; the Get counterpart below has the same
        /// signature so the library can fill the caller's structs.
        /// </summary>
        [DllImport("Viesus.dll")]
        public static extern int IsEnhanceSetPars(IntPtr isobject, ref IsEnhanceGlobalPars gpars, ref IsEnhanceLocalPars lpars);

        [DllImport("Viesus.dll")]
        public static extern int IsEnhanceGetPars(IntPtr isobject, ref IsEnhanceGlobalPars gpars, ref IsEnhanceLocalPars lpars);

        /// <summary>
        /// Every mode is by ref so the library can write the current settings into the caller's
        /// variables; the Set counterpart passes the same five enums by value in the same order.
        /// </summary>
        [DllImport("Viesus.dll")]
        public static extern int IsEnhanceGetConfiguration(IntPtr isobject, ref IsEnhanceMode enhancemode, ref IsRerMode rermode, ref IsShpMode shpmode, ref IsSkipMode skipmode, ref IsColorCorrection colormode);

        [DllImport("Viesus.dll")]
        public static extern int IsEnhanceSetConfiguration(IntPtr isobject, IsEnhanceMode enhancemode, IsRerMode rermode, IsShpMode shpmode, IsSkipMode skipmode, IsColorCorrection colormode);

        /// <summary>
        /// iterations and method are plain ints rather than enums, so any value reaches the library
        /// as given.
        /// </summary>
        [DllImport("Viesus.dll")]
        public static extern int IsEnhanceReduceNoise(IntPtr isobject, ref IsEnhanceImage isimage, int iterations, int method);
        
        private ViesusWin32()
        {
        }
    }


#pragma warning restore 1591

}

/*
 * Enhances images through a Perfectly Clear library adaptor, using a PerfectyClearFenvavikSetting
 * that is built by default, supplied by the caller or read from a config file. Bitmaps go straight
 * to adaptor.ProcessImage, while native surfaces go to the many-argument ProcessImageNative
 * overload with the same setting values. IRasterImage input is painted onto a new 32bpp surface,
 * processed, and either returned or copied back into the raster with CopyDataCommand. A static
 * counter under a static lock is shared by all instances, so the library is released only when the
 * last constructed wrapper is disposed.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Leadtools;
using Leadtools.ImageProcessing;
using Fenvavik.Util.Imagenes;
using Fenvavik.Util.Imagenes.Raster;
using Fenvavik.Util;

namespace fenvavik.utils.Image
{
    public partial class PerfectlyISYSWrapperFenvavik : IDisposable
    {
        public static string KeyPerfeclyClear;
        /// <summary>
        /// Fallback config path that LoadSetting uses when it is given an empty string.
        /// </summary>
        public static string PathFenvavikSetting;
        /// <summary>
        /// Minimum image area, in pixels, for sharpening. Images whose width times height is below
        /// UmbralSharpen.Width * UmbralSharpen.Height are processed with sharpening off. With the
        /// default 1x1 the threshold is 1, so only a zero-area image falls below it.
        /// </summary>
        public static Size UmbralSharpen = new Size(1,1);
                       
        /// <summary>
        /// Image description laid out for the _PerfectlyClearComprehensive entry point: size, row
        /// and pixel strides, channel depth and three data fields, following the field comments.
        /// </summary>
        protected struct PerfectlyClearImageTransfer
        {
            public PerfectlyClearLibrary.CHANNELDEPTH depth;
            public Int32 width;            // the number of pixels horizontally.
            public Int32 height;           // the number of pixels vertically.
            public Int32 rowBytes;         // the number of bytes between rows.
            public Int32 columnBytes;      // the number of bytes between pixels. (e.g. 3 for 3 contiguous bytess)
            public Int32 data1;            // pointer to the first pixel.
            public Int32 data2;            // pointer to the second pixel. (rows may not be a complete sequence of bytes - indicated by rowByte)
            public Int32 data3;            // pointer to the third pixel. (channels may not be a complete sequence of bytes - indicated by columnBytes)

        }

		/// <summary>
		/// Direct entry point into PerfectlyClearCore.dll. It takes a pointer to the image
		/// description, then an on/off flag plus parameters for each correction group, and a
		/// pointer for the strength value.
		/// </summary>
		[DllImport("PerfectlyClearCore.dll", EntryPoint="_PerfectlyClearComprehensive")]
        static private unsafe extern int _PerfectlyClearComprehensive
        (
			PerfectlyClearImageTransfer * pIT,
            bool bTint, PerfectlyClearLibrary.TINTCORRECTION eTint, float fTintScale, 
            int iBlackEnhancement,
            bool bVibrancy, int iVibrancy, int * piStrength, 
			bool bContrast, PerfectlyClearLibrary.CONTRASTTYPE eContrast, int iContrast, PerfectlyClearLibrary.BIASCURVE eBias, float fBiasScale, 
            bool bSharpen, float fImageRatio, bool bASS,
            PerfectlyClearLibrary.AGGRESSIVENESS eAggressive, int iGovernor, bool bSkinToneCorr, float fSkinToneScale,
            bool bLightDiffusion,bool bDCF,
            PerfectlyClearLibrary.DCFMODE eDCFMode
        );

        /// <summary>
        /// Set to null by Dispose. A null adaptor is how Dispose recognises an instance that is
        /// already disposed.
        /// </summary>
        PerfectlyClearLibrary.PerfectlyClearLibraryAdaptor adaptor = null;
        /// <summary>
        /// Default settings, used by the overloads without a setting argument unless a constructor
        /// replaces them.
        /// </summary>
        PerfectyClearFenvavikSetting setting = new PerfectyClearFenvavikSetting();
        /// <summary>
        /// Number of constructed wrappers not yet disposed. It is read and written only under
        /// bloqueoLibreria.
        /// </summary>
        private static int instanciasLibreria = 0;
        private static readonly object bloqueoLibreria = new object();

        #region constructor

        /// <summary>
        /// Every constructor initialises the shared library before creating its adaptor. The
        /// library is released when the last constructed instance is disposed.
        /// </summary>
        public PerfectlyISYSWrapperFenvavik(string key)
        {
            PerfectlyClearLibrary.PerfectlyClearLibraryAdaptor.InitLibrary(key);
            adaptor = new PerfectlyClearLibrary.PerfectlyClearLibraryAdaptor();
            // The instance is counted only after InitLibrary and the adaptor creation have
            // succeeded.
            lock (bloqueoLibreria) { instanciasLibreria++; }
        }

        /// <summary>
        /// Loads settings from pathCFG through LoadSetting. If that fails, the constructor throws
        /// before this instance is counted.
        /// </summary>
        public PerfectlyISYSWrapperFenvavik(string key, string pathCFG)
        {
            PerfectlyClearLibrary.PerfectlyClearLibraryAdaptor.InitLibrary(key);
            adaptor = new PerfectlyClearLibrary.PerfectlyClearLibraryAdaptor();
            if (!this.LoadSetting(pathCFG))
            {
                throw new Exception("Error LoadSetting in PerfectlyISYSWrapperFenvavik. File "+pathCFG+" ");
            }
            lock (bloqueoLibreria) { instanciasLibreria++; }
        }

        /// <summary>
        /// Keeps the caller's object by reference, so later changes to it affect every subsequent
        /// processing call. A null setting throws before the instance is counted.
        /// </summary>
        public PerfectlyISYSWrapperFenvavik(string key, PerfectyClearFenvavikSetting setting)
        {
            PerfectlyClearLibrary.PerfectlyClearLibraryAdaptor.InitLibrary(key);
            adaptor = new PerfectlyClearLibrary.PerfectlyClearLibraryAdaptor();
            if (setting == null)
            {
                throw new Exception("setting in PerfectlyISYSWrapperFenvavik==null");
            }
            this.setting = setting;           
            lock (bloqueoLibreria) { instanciasLibreria++; }
        }
        #endregion

        #region Main

        public Bitmap ReadImage(string path)
        {
            // Delegates to the adaptor; no settings are involved.
            return adaptor.ReadImage(path);
        }

        public bool ProcessImage(ref Bitmap bOut)
        {
            return ProcessImage(ref bOut, this.setting);
        }

        public IRasterImage ProcessImageAndCreateRasterImage(Bitmap b)
        {
            return ProcessImageAndCreateRasterImage(b, this.setting);
        }
                
        /// <summary>
        /// Runs every correction in one adaptor call and returns true only when the adaptor returns
        /// code 0. Any other code, or any exception (for example a null setting or bitmap), gives
        /// false. bOut is passed by ref, so the adaptor may replace the caller's bitmap.
        /// </summary>
        public bool ProcessImage(ref Bitmap bOut, PerfectyClearFenvavikSetting setting)
        {
            try
            {
                bool bSharpen = setting.Sharpen;

                // BigMul multiplies in 64 bits, so large sizes do not overflow int. Example: with
                // UmbralSharpen 1000x1000 the threshold is 1,000,000; an 800x600 image (480,000)
                // is processed without sharpening even when setting.Sharpen is true.
                if (Math.BigMul(bOut.Width, bOut.Height) < Math.BigMul(UmbralSharpen.Width, UmbralSharpen.Height))
                {
                    bSharpen = false;
                }

                PerfectlyClearLibrary.ADPTRRETURNCODE retorno;
                // Copied to a local because it is passed by ref. Any value written back through it
                // stays local and does not change setting.Strength.
                int Strength = setting.Strength;

                retorno = adaptor.ProcessImage(ref bOut
                    , setting.AbnormalTintRemoval
                    , setting.TINTCORRECTION
                    , setting.TintScale
                    , setting.BlackEnhancement
                    , setting.UseColorVibrancy
                    , setting.ColorVibrancy
                    , ref Strength
                    , setting.ActiveContrast
                    , setting.CONTRASTTYPE
                    , setting.Contrast
                    , setting.BIASCURVE
                    , setting.BiasScale
                    , bSharpen                    
                    , setting.ImageRatio
                    , setting.UseAutomaticStrengthSelection
                    , setting.AGGRESSIVENESS
                    , setting.MaxStrength
                    , setting.ActiveSkinTone
                    , setting.SkinTone
                    , setting.LightDiffusion
                    , setting.DCF
                    , setting.DCFMODE
                    
                );

                if (retorno == 0)
                {
                    return true;
                }
                else
                {                    
                    return false;
                }
            }
            catch
            {                
                return false;
            }
        }

        //Añadida para poder manejar superficies con memoria nativa accesible desde C#
        public bool ProcessImageNative(ref SuperficieRasterNativa sup, PerfectyClearFenvavikSetting setting)
        {
            try
            {
                bool bSharpen = setting.Sharpen;

                // Same area threshold as in ProcessImage, computed in 64 bits from the surface
                // size.
                if (Math.BigMul(sup.Width, sup.Height) < Math.BigMul(UmbralSharpen.Width, UmbralSharpen.Height))
                {
                    bSharpen = false;
                }

                PerfectlyClearLibrary.ADPTRRETURNCODE retorno;
                int Strength = setting.Strength;

                retorno = ProcessImageNative(ref sup
                    , setting.AbnormalTintRemoval
                    , setting.TINTCORRECTION
                    , setting.TintScale
                    , setting.BlackEnhancement
                    , setting.UseColorVibrancy
                    , setting.ColorVibrancy
                    , ref Strength
                    , setting.ActiveContrast
                    , setting.CONTRASTTYPE
                    , setting.Contrast
                    , setting.BIASCURVE
                    , setting.BiasScale
                    , bSharpen
                    , setting.ImageRatio
                    , setting.UseAutomaticStrengthSelection
                    , setting.AGGRESSIVENESS
                    , setting.MaxStrength
                    , setting.ActiveSkinTone
                    , setting.SkinTone
                    , setting.LightDiffusion
                    , setting.DCF
                    , setting.DCFMODE

                );

                if (retorno == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
                
        /// <summary>
        /// Returns a new bitmap owned by the caller, or null if processing failed.
        /// </summary>
        public Bitmap ProcessRasterImage(IRasterImage raster)
        {
            return ProcessRasterImage(raster, this.setting);
        }

        public void ProcessRasterImageInSitu(IRasterImage raster)
        {
            // The processed bitmap is disposed when the using block ends, so the copy into raster
            // must finish inside it. A null result from ProcessRasterImage throws
            // InvalidOperationException here.
            using (Bitmap orig = this.ProcessRasterImage(raster, this.setting))
            {
                if (null == orig)
                {
                    throw new InvalidOperationException("Error ProcessRasterImage in PerfectlyISYSWrapperFenvavik");
                }
                //Obliga a recibir un bitmap de 32bpp
                if (PixelFormat.Format32bppArgb != (PixelFormat)orig.PixelFormat)
                {
                    throw new ArgumentException("Se requiere PixelFormat.Format32bppArgb");
                }
                // Covers the whole processed bitmap. It is locked read-only because only the copy
                // reads it.
                Rectangle r = new Rectangle(new Point(0, 0), orig.Size);

                //Ahora su construimos una imagen a partir del Bitmap pero en memoria nativa;
                //Este proceso recibe un IRasterImage que luego modifica.

                BitmapData bdP = orig.LockBits(r, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                try
                {
                    // The RasterImage is built with User memory over the locked bits rather than
                    // its own buffer. A non-negative stride means the first row is the top one,
                    // giving TopLeft; a negative stride gives BottomLeft.
                    using (RasterImage imgR = new RasterImage(RasterMemoryFlags.Conventional | RasterMemoryFlags.User, r.Width, r.Height, 32, RasterByteOrder.Bgr,
                        bdP.Stride >= 0 ? RasterViewPerspective.TopLeft : RasterViewPerspective.BottomLeft, null, null))
                    {
                        // Byte count is |stride| times height. Example: a 1000-pixel-wide 32bpp
                        // image has stride 4000, so 500 rows give 2,000,000 bytes.
                        imgR.SetUserData(bdP.Scan0, Math.Abs(bdP.Stride) * bdP.Height);
                        CopyDataCommand copyCmd = new CopyDataCommand();
                        // CopyDataCommand writes the pixels of imgR into the caller's raster. imgR
                        // is disposed inside the try, before finally unlocks the bits it points
                        // at.
                        copyCmd.DestinationImage = raster;
                        copyCmd.Run(imgR);
                    }
                }
                finally
                {
                    if (null != bdP)
                    {
                        orig.UnlockBits(bdP);
                    }
                }
            }
        }

        /// <summary>
        /// Native counterpart of ProcessRasterImageInSitu. The surface exposes Scan0 and Stride
        /// directly, so no LockBits is needed; the outer using keeps the surface alive until the
        /// copy has run.
        /// </summary>
        public void ProcessRasterImageInSituNative(IRasterImage raster)
        {
            using (SuperficieRasterNativa orig = this.ProcessRasterImageNative(raster, this.setting))
            {
                if (null == orig)
                {
                    throw new InvalidOperationException("Error ProcessRasterImageNative in PerfectlyISYSWrapperFenvavik");
                }
                //Obliga a recibir un bitmap de 32bpp
                if (PixelFormat.Format32bppArgb != orig.PixelFormat)
                {
                    throw new ArgumentException("Se requiere PixelFormat.Format32bppArgb");
                }
                Rectangle r = new Rectangle(Point.Empty, orig.Size);

                //Ahora su construimos una imagen a partir del Bitmap pero en memoria nativa;
                //Este proceso recibe un IRasterImage que luego modifica.

                using (RasterImage imgR = new RasterImage(RasterMemoryFlags.Conventional | RasterMemoryFlags.User, r.Width, r.Height, 32, RasterByteOrder.Bgr,
                    orig.Stride >= 0 ? RasterViewPerspective.TopLeft : RasterViewPerspective.BottomLeft, null, null))
                {
                    // Same byte-count rule as the GDI+ path: |stride| * height bytes starting at
                    // the surface's first row.
                    imgR.SetUserData(orig.Scan0.Pointer, Math.Abs(orig.Stride) * orig.Height);                    
                    CopyDataCommand copyCmd = new CopyDataCommand();
                    copyCmd.DestinationImage = raster;
                    copyCmd.Run(imgR);
                }                
            }
        }

        /// <summary>
        /// Allocates a 32bpp ARGB bitmap the size of the raster and paints the raster onto it with
        /// GDI+. The Graphics is disposed before processing starts, so no drawing is pending when
        /// the adaptor reads the bitmap.
        /// </summary>
        public Bitmap ProcessRasterImage(IRasterImage image, PerfectyClearFenvavikSetting setting)
        {
            Rectangle bounds = new Rectangle(0, 0, image.Width, image.Height);
            Bitmap b1 = new Bitmap(bounds.Width, bounds.Height, PixelFormat.Format32bppArgb);
            using (Graphics gg = Graphics.FromImage(b1))
            {
                image.Paint(gg, bounds, RasterPaintProperties.Default);
            }
            // On failure the bitmap is disposed here and null is returned. On success the caller
            // owns the result.
            if (!this.ProcessImage(ref b1, setting))
            {
                if (null != b1)
                {
                    b1.Dispose();
                }
                return null;
            }            
            return b1;
        }

        /// <summary>
        /// Same as ProcessRasterImage, but painting through the GDI bitmap returned by the
        /// surface's ObtenerBitmapGdi, then processing the surface itself.
        /// </summary>
        public SuperficieRasterNativa ProcessRasterImageNative(IRasterImage image, PerfectyClearFenvavikSetting setting)
        {
            Rectangle bounds = new Rectangle(0, 0, image.Width, image.Height);
            SuperficieRasterNativa b1 = new SuperficieRasterNativa(bounds.Size);
            using (Graphics gg = Graphics.FromImage(b1.ObtenerBitmapGdi()))
            {
                image.Paint(gg, bounds, RasterPaintProperties.Default);
            }
            if (!this.ProcessImageNative(ref b1, setting))
            {
                // The surface is disposed on failure, so callers get either a processed surface
                // they own or null.
                b1.Dispose();
                return null;
            }
            return b1;
        }

        /// <summary>
        /// Funcion que procesa el Bitmap pasado por parámetros y genera una imagen tipo IRasterImage. En caso de no poder procesar el Bitmap se devuelve null.
        /// </summary>
        /// <param name="b">Bitmap pasado como argumento.</param>
        /// <param name="setting">Setting que determinará el procesado sobre el Bitmap.</param>
        /// <returns>Devuelve un IRasterImage resultado de procesar la imagen Bitmap.</returns>
        public IRasterImage ProcessImageAndCreateRasterImage(Bitmap b, PerfectyClearFenvavikSetting setting) {
            // Stays null unless processing succeeds, so a false result from ProcessImage yields
            // null without throwing.
            IRasterImage raster = null;
            Bitmap duplicada = null;
            try
            {
                // Se clona la imagen en 32 bpp rgb para no modificar la original
                duplicada = UtilesImagenes.DuplicarImagen32Argb(b);
                if (this.ProcessImage(ref duplicada, setting)) {
                    raster = new RasterImage(duplicada);
                }
                return raster;
            }
            catch
            {
                return null;
            }
            finally
            {
                // The 32bpp copy is disposed on every path, including after a successful
                // RasterImage construction. The caller's bitmap b is never passed to the adaptor.
                if (null != duplicada)
                {
                    duplicada.Dispose();
                }
            }            
        }
        #endregion


        #region IDisposable Members

        public void Dispose()
        {
            // ReleaseLibrary is static, while every constructor calls the static InitLibrary.
            // The library is therefore released only when the last live wrapper is disposed.
            lock (bloqueoLibreria)
            {
                // A repeated Dispose returns here, so each instance decrements the counter at most
                // once.
                if (null == adaptor)
                {
                    return;
                }
                adaptor = null;
                // Example: two live wrappers give a count of 2. Disposing the first leaves 1;
                // disposing the second reaches 0 and calls ReleaseLibrary.
                if (--instanciasLibreria == 0)
                {
                    PerfectlyClearLibrary.PerfectlyClearLibraryAdaptor.ReleaseLibrary();
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns true when a non-null setting is loaded, or when a missing file is created with
        /// defaults. Returns false when loading throws or yields null; the exception is swallowed
        /// and the calling constructor turns false into its own exception.
        /// </summary>
        private bool LoadSetting(string pathCFG)
        {
            bool out_ = false;

            // Only an empty path falls back to PathFenvavikSetting. A null path goes straight to
            // File.Exists, which returns false for null.
            if (pathCFG == String.Empty)
            {
                pathCFG = PerfectlyISYSWrapperFenvavik.PathFenvavikSetting;
            }
            if (File.Exists(pathCFG))
            {
                try
                {
                    setting = (PerfectyClearFenvavikSetting)ConfigManager.Load(pathCFG, typeof(PerfectyClearFenvavikSetting));

                    if (null != setting)
                    {
                        out_ = true;
                    }
                }
                catch
                {
                }
            }
            else
            {
                // A missing file is replaced by a default-valued one on disk, and those defaults
                // become this instance's setting.
                setting = new PerfectyClearFenvavikSetting();
                string dir = Path.GetDirectoryName(pathCFG);
                // GetDirectoryName gives null or empty for a bare file name. The directory is
                // created only when one is named and does not yet exist.
                if (!String.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                ConfigManager.Save(pathCFG, setting);
                out_ = true;                
            }
            return out_;            
        }
    }

    /// <summary>
    /// Parameters for one Perfectly Clear pass. Range-checked setters silently ignore out-of-range
    /// values and keep the previous one. Example: setting TintScale to 1.5 leaves it at 0.5.
    /// </summary>
    public class PerfectyClearFenvavikSetting
    {

        /// <summary>
        /// Enables abnormal tint removal; TINTCORRECTION and TintScale go with it in the same call.
        /// </summary>
        bool bAbnormalTintRemoval = false;
        public bool AbnormalTintRemoval
        {
            set
            {
                this.bAbnormalTintRemoval = value;
            }
            get
            {
                return this.bAbnormalTintRemoval;
            }
        }

        PerfectlyClearLibrary.TINTCORRECTION eTINTCORRECTION =PerfectlyClearLibrary.TINTCORRECTION.Normal;

        public PerfectlyClearLibrary.TINTCORRECTION TINTCORRECTION
        {
            set
            {
                this.eTINTCORRECTION = value;
            }
            get
            {
                return this.eTINTCORRECTION;
            }
        }


        /// <summary>
        /// Accepted range 0.0 to 1.0 inclusive; default 0.5.
        /// </summary>
        float fTintScale = 0.5f;        
        public float TintScale
        {
            set
            {
                if (value >= 0.0f && value <= 1.0f)
                {
                    this.fTintScale = value;
                }
            }
            get
            {
                return this.fTintScale;
            }
        }


        /// <summary>
        /// Accepted range 4 to 20; default 12. Assigning 3 or 21 leaves the current value
        /// unchanged.
        /// </summary>
        int iBlackEnhancement = 12;
        public int BlackEnhancement
        {
            set
            {
                if (value >= 4 && value <= 20)
                {
                    this.iBlackEnhancement = value;
                }
            }
            get
            {
                return this.iBlackEnhancement;
            }
        }

        bool bUseColorVibrancy = true;
        public bool UseColorVibrancy
        {
            set
            {
                this.bUseColorVibrancy = value;
            }
            get
            {
                return this.bUseColorVibrancy;
            }
        }

        /// <summary>
        /// Accepted range 0 to 50; default 2. Passed together with the UseColorVibrancy flag.
        /// </summary>
        int iColorVibrancy = 2;
        public int ColorVibrancy
        {
            set
            {
                if (value >= 0 && value <= 50)
                {
                    this.iColorVibrancy = value;
                }
            }
            get
            {
                return this.iColorVibrancy;
            }
        }

        /// <summary>
        /// No range check, unlike most other numeric properties. Processing passes a local copy by
        /// ref, so this stored value is never changed by a run.
        /// </summary>
        int iStrength = 80;
        public int  Strength
        {
            set
            {                
                this.iStrength = value;             
            }
            get
            {
                return this.iStrength;
            }
        }


        bool bContrast = true;
        public bool ActiveContrast
        {
            set
            {
                this.bContrast = value;
            }
            get
            {
                return this.bContrast;
            }
        }

        PerfectlyClearLibrary.CONTRASTTYPE eCONTRASTTYPE = PerfectlyClearLibrary.CONTRASTTYPE.Normal;

        public PerfectlyClearLibrary.CONTRASTTYPE CONTRASTTYPE
        {
            set
            {
                this.eCONTRASTTYPE = value;
            }
            get
            {
                return this.eCONTRASTTYPE;
            }
        }

        /// <summary>
        /// Accepted range 0 to 100; default 95. Passed together with ActiveContrast, CONTRASTTYPE
        /// and BIASCURVE.
        /// </summary>
        int iContrast = 95;
        public int Contrast
        {
            set
            {
                if (value >= 0 && value <= 100)
                {
                    this.iContrast = value;
                }
            }
            get
            {
                return this.iContrast;
            }
        }

        PerfectlyClearLibrary.BIASCURVE eBIASCURVE = PerfectlyClearLibrary.BIASCURVE.None;

        public PerfectlyClearLibrary.BIASCURVE BIASCURVE
        {
            set
            {
                this.eBIASCURVE = value;
            }
            get
            {
                return this.eBIASCURVE;
            }
        }

        /// <summary>
        /// Accepted range 0 to 1; default 1.0.
        /// </summary>
        float fBiasScale = 1.0f;

        public float BiasScale
        {
            set
            {
                if (value >= 0 && value <= 1)
                {
                    this.fBiasScale = value;
                }
            }
            get
            {
                return this.fBiasScale;
            }
        }
        
        /// <summary>
        /// Default true, but processing turns it off for images smaller than the UmbralSharpen
        /// area.
        /// </summary>
        bool bSharpen = true;

        public bool Sharpen
        {
            set
            {
                this.bSharpen = value;
            }
            get
            {
                return this.bSharpen;
            }
        }

        /// <summary>
        /// Accepted range 0 to 1; default 1.0. Passed right after the effective sharpen flag.
        /// </summary>
        float fImageRatio = 1.0f;

        public float ImageRatio
        {
            set
            {
                if (value >= 0 && value <= 1)
                {
                    this.fImageRatio = value;
                }
            }
            get
            {
                return this.fImageRatio;
            }
        }

        bool bUseAutomaticStrengthSelection = true;
        public bool UseAutomaticStrengthSelection
        {
            set
            {
                this.bUseAutomaticStrengthSelection = value;
            }
            get
            {
                return this.bUseAutomaticStrengthSelection;
            }
        }

        PerfectlyClearLibrary.AGGRESSIVENESS eAGGRESSIVENESS = PerfectlyClearLibrary.AGGRESSIVENESS.Standard;
        public PerfectlyClearLibrary.AGGRESSIVENESS AGGRESSIVENESS
        {
            set
            {
                this.eAGGRESSIVENESS = value;
            }
            get
            {
                return this.eAGGRESSIVENESS;
            }
        }

        /// <summary>
        /// Accepted range 0 to 100; default 100. Passed right after AGGRESSIVENESS.
        /// </summary>
        int iMaxStrength = 100;
        public int MaxStrength
        {
            set
            {
                if (value >= 0 && value <= 100)
                {
                    this.iMaxStrength = value;
                }
            }
            get
            {
                return this.iMaxStrength;
            }
        }

        bool bSkinTone = false;
        public bool ActiveSkinTone
        {
            set
            {
                this.bSkinTone = value;
            }
            get
            {
                return this.bSkinTone;
            }
        }

        /// <summary>
        /// Accepted range 0.0 to 1.0; default 1.0. Passed together with ActiveSkinTone.
        /// </summary>
        float fSkinTone = 1.0f;
        public float SkinTone
        {
            set
            {
                if (value >= 0.0f && value <= 1.0f)
                {
                    this.fSkinTone = value;
                }
            }
            get
            {
                return this.fSkinTone;
            }
        }

        bool bLightDiffusion = false;
        public bool LightDiffusion
        {
            set
            {
                this.bLightDiffusion = value;
            }
            get
            {
                return this.bLightDiffusion;
            }
        }


        /// <summary>
        /// Passed together with DCFMODE, whose default is ColorScientistPerceptual.
        /// </summary>
        bool bDCF = false;
        public bool DCF
        {
            set
            {
                this.bDCF = value;
            }
            get
            {
                return this.bDCF;
            }
        }

        PerfectlyClearLibrary.DCFMODE eDCFMode = PerfectlyClearLibrary.DCFMODE.ColorScientistPerceptual;
        public PerfectlyClearLibrary.DCFMODE DCFMODE
        {
            set
            {
                this.eDCFMode = value;
            }
            get
            {
                return this.eDCFMode;
            }
        }
    }
}

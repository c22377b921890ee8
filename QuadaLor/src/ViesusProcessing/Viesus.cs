/*
 * Wraps a native image enhancement library, reached through ViesusWin32, around one handle.
 * Initialize creates the handle, the Config property and the instance image methods use it, and
 * Close or Dispose destroy it. Each image operation comes in three forms: file to file, file in
 * place, and raster. The file forms load an image with ImageProcessing, pass it to the raster form
 * and then save that same raster. The raster form points an IsEnhanceImage descriptor at the
 * raster's pixel memory and hands it to the native call. Any non-zero native return code becomes a
 * ViesusException, and ViesusConfig stores the modes and parameters and persists them to an INI
 * file.
 */
using System;
using System.IO;


using fenvavik.utils.Image;


namespace QuadaLor.ViesusProcessing
{
	/// <summary>
	/// Owns at most one native enhance handle at a time. Initialize must run before the instance
	/// image methods, Config or HaspTimeout, because handle starts as IntPtr.Zero and is passed to
	/// native code unchecked.
	/// </summary>
	public sealed class Viesus : IDisposable
	{
		/// <summary>
		/// IntPtr.Zero means no native object exists. Close and Dispose reset it to Zero so that a
		/// repeated call skips the destroy.
		/// </summary>
		IntPtr handle = IntPtr.Zero;
		/// <summary>
		/// The getter reuses this one instance, overwriting its fields on every read, so callers
		/// holding an earlier reference see later values.
		/// </summary>
		ViesusConfig config = new ViesusConfig();


		public Viesus()
		{
		}

		/// <summary>
		/// Both accessors pass the handle and value straight through, with no return-code check.
		/// </summary>
		public int HaspTimeout
		{
			get{ return ViesusWin32.IsEnhanceGetHaspTimeout (this.handle);}
			set{ ViesusWin32.IsEnhanceSetHaspTimeout(this.handle,value);}
		}

		public string Version
		{
			get{return ViesusWin32.IsEnhanceVersion ();}
		}

		public ViesusConfig Config
		{
			get
			{
				// These starting values only fill the ref arguments; after a successful call they
				// hold what the native object reported.
				ViesusWin32.IsEnhanceMode enhancemode = ViesusWin32.IsEnhanceMode.IS_NoEnhance;
				ViesusWin32.IsRerMode rermode = ViesusWin32.IsRerMode.IS_NoRER;
				ViesusWin32.IsShpMode shpmode = ViesusWin32.IsShpMode.IS_NormalSHP;
				ViesusWin32.IsSkipMode skipmode = ViesusWin32.IsSkipMode.IS_EnhanceArtificialImages;
				ViesusWin32.IsColorCorrection colormode = ViesusWin32.IsColorCorrection.IS_CCMethod1;

				int retcode = ViesusWin32.IsEnhanceGetConfiguration(this.handle, ref enhancemode, ref rermode, ref shpmode, ref skipmode, ref colormode);
				if(Viesus.IsOK(retcode) == false)
					throw new ViesusException(retcode);

				// The current parameter values go in by ref, and whatever the native call writes
				// back is what gets stored into config below.
				ViesusWin32.IsEnhanceGlobalPars gpars = this.config.GlobalParameters;
				ViesusWin32.IsEnhanceLocalPars lpars = this.config.LocalParameters;
				
				retcode = ViesusWin32.IsEnhanceGetPars (this.handle,ref gpars,ref lpars);
				if (Viesus.IsOK (retcode) == false)
					throw new ViesusException (retcode);

				// The fields are assigned only after both native reads succeed, so a throw above
				// leaves the stored configuration as it was.
				this.config.EnhanceMode = enhancemode;
				this.config.RerMode = rermode;
				this.config.ShpMode = shpmode;
				this.config.SkipMode = skipmode;
				this.config.ColorCorrection = colormode;

				this.config.GlobalParameters = gpars;
				this.config.LocalParameters = lpars;

				// Returns the shared instance, not a copy.
				return this.config;
			}

			set
			{
				// The field is replaced before either native call, so it keeps the new object even
				// when a native call then throws.
				this.config = value;
				int retcode = ViesusWin32.IsEnhanceSetConfiguration(this.handle, this.config.EnhanceMode, this.config.RerMode, this.config.ShpMode, this.config.SkipMode, this.config.ColorCorrection);
				if(Viesus.IsOK(retcode) == false)
					throw new ViesusException(retcode);
				else
				{
					// The parameter structs are sent only after the native object has accepted the
					// modes; a rejected mode set stops here with an exception.
					ViesusWin32.IsEnhanceGlobalPars gpars = this.config.GlobalParameters;
					ViesusWin32.IsEnhanceLocalPars lpars = this.config.LocalParameters;
				
					retcode = ViesusWin32.IsEnhanceSetPars (this.handle,ref gpars,ref lpars);
					if (Viesus.IsOK (retcode) == false)
						throw new ViesusException (retcode);
				}
			}
		}



		public void Initialize()
		{
			// The handle is created for RGB channel order, and the returned value is stored
			// without a check.
			handle = ViesusWin32.IsEnhanceCreate(ViesusWin32.IsEnhanceColorOrder.IS_RGB);
		}

		/// <summary>
		/// Does the same work as Dispose; a second call finds Zero and does nothing.
		/// </summary>
		public void Close()
		{
			if(handle != IntPtr.Zero)
			{
				ViesusWin32.IsEnhanceDestroy(handle);
				handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// The source file must exist, or an ArgumentException is thrown. The result is written to
		/// the destination at the source's bits per pixel, and the source file itself is left
		/// unchanged.
		/// </summary>
		public void ReduceNoise(string sourceImageFile,string destinImageFile,int iterations,int method)
		{
			if(File.Exists(sourceImageFile) == false)
				throw new ArgumentException("Image File "+sourceImageFile+" does not exists");

			ImageProcessing proc = new ImageProcessing();

			Leadtools.IRasterImage raster = proc.LoadImage(sourceImageFile);
			this.ReduceNoise(raster,iterations,method);
			proc.Save(raster,destinImageFile, raster.BitsPerPixel);

		}

		/// <summary>
		/// Loads, processes and saves back over the same path, so the original image is
		/// overwritten.
		/// </summary>
		public void ReduceNoise(string imagefile,int iterations,int method)
		{
			if(File.Exists(imagefile) == false)
				throw new ArgumentException("Image File "+imagefile+" does not exists");

			ImageProcessing proc = new ImageProcessing();

			Leadtools.IRasterImage raster = proc.LoadImage(imagefile);
			this.ReduceNoise(raster,iterations,method);
			proc.Save(raster,imagefile, raster.BitsPerPixel);
		}

		/// <summary>
		/// The iterations and method values go to the native call unchanged, with no range check
		/// here, and the raster's pixels are processed in place.
		/// </summary>
		public void ReduceNoise(Leadtools.IRasterImage raster,int iterations,int method)
		{
			if(raster == null)
				throw new ArgumentNullException("raster","RasterImage is null");


			// The descriptor shares the raster's pixel memory. BytesPerLine is passed separately
			// from Width so the native code steps rows by the actual stride, which can include
			// padding beyond the pixel data.
			ViesusWin32.IsEnhanceImage is_im = new ViesusWin32.IsEnhanceImage();
			is_im.width = (uint)raster.Width;
			is_im.height = (uint)raster.Height;
			is_im.bytesperline = (uint)raster.BytesPerLine;
			is_im.imagedata = raster.Data;
			
			// The memory organization is taken from the native library rather than from the
			// raster.
			is_im.memOrg = ViesusWin32.IsEnhanceGetMemoryOrg();

			// Empty metadata is passed, so the native call gets no information about the image
			// beyond the buffer layout.
			is_im.metadata = new ViesusWin32.IsEnhanceMetaData();
			
			int retcode = ViesusWin32.IsEnhanceReduceNoise(this.handle,ref is_im,iterations,method);

			if(Viesus.IsOK(retcode) == false)
				throw new ViesusException(retcode);
		}

		/// <summary>
		/// Same flow as the noise file form: the source must exist, and the result is saved to the
		/// destination at the source bit depth.
		/// </summary>
		public void EnhanceImage(string sourceImageFile,string destinImageFile)
		{
			if(File.Exists(sourceImageFile) == false)
				throw new ArgumentException("Image File "+sourceImageFile+" does not exists");

			ImageProcessing proc = new ImageProcessing();

			Leadtools.IRasterImage raster = proc.LoadImage(sourceImageFile);
			this.EnhanceImage(raster);
			proc.Save(raster,destinImageFile, raster.BitsPerPixel);

		}

		/// <summary>
		/// Enhances in place and overwrites the input file.
		/// </summary>
		public void EnhanceImage(string imagefile)
		{
			if(File.Exists(imagefile) == false)
				throw new ArgumentException("Image File "+imagefile+" does not exists");

			ImageProcessing proc = new ImageProcessing();

			Leadtools.IRasterImage raster = proc.LoadImage(imagefile);
			this.EnhanceImage(raster);
			proc.Save(raster,imagefile, raster.BitsPerPixel);
		}

		/// <summary>
		/// Uses whatever configuration was last set on this instance's handle and modifies the
		/// raster's pixel buffer directly.
		/// </summary>
		public void EnhanceImage(Leadtools.IRasterImage raster)
		{
			if(raster == null)
				throw new ArgumentNullException("raster","RasterImage is null");


			ViesusWin32.IsEnhanceImage is_im = new ViesusWin32.IsEnhanceImage();
			is_im.width = (uint)raster.Width;
			is_im.height = (uint)raster.Height;
			is_im.bytesperline = (uint)raster.BytesPerLine;
			is_im.imagedata = raster.Data;

			is_im.memOrg = ViesusWin32.IsEnhanceGetMemoryOrg();
			
			is_im.metadata = new ViesusWin32.IsEnhanceMetaData();
			
			int retcode = ViesusWin32.IsEnhanceProcessImage(this.handle,ref is_im);

			if(Viesus.IsOK(retcode) == false)
				throw new ViesusException(retcode);
		}

		/// <summary>
		/// Static, so no Viesus instance or Initialize call is needed; every call builds and
		/// destroys its own native object.
		/// </summary>
		public static void SingleEnhanceImage(string sourceImageFile,string destinImageFile)
		{
			if(File.Exists(sourceImageFile) == false)
				throw new ArgumentException("Image File "+sourceImageFile+" does not exists");

			ImageProcessing proc = new ImageProcessing();

			Leadtools.IRasterImage raster = proc.LoadImage(sourceImageFile);
			SingleEnhanceImage(raster);
			proc.Save(raster,destinImageFile, raster.BitsPerPixel);
		}

		/// <summary>
		/// A fresh handle gets no SetConfiguration or SetPars call, so the enhancement runs with
		/// that handle's own settings rather than any ViesusConfig.
		/// </summary>
		public static void SingleEnhanceImage(Leadtools.IRasterImage raster)
		{
			if(raster == null)
				throw new ArgumentNullException("raster","RasterImage is null");

			// Starting at Zero lets the finally block skip the destroy if IsEnhanceCreate throws
			// before a handle exists.
			IntPtr enhancehandle = IntPtr.Zero;

			try
			{

				enhancehandle = ViesusWin32.IsEnhanceCreate(ViesusWin32.IsEnhanceColorOrder.IS_RGB);

				ViesusWin32.IsEnhanceImage is_im = new ViesusWin32.IsEnhanceImage();
				is_im.width = (uint)raster.Width;
				is_im.height = (uint)raster.Height;
				is_im.bytesperline = (uint)raster.BytesPerLine;
				is_im.imagedata = raster.Data;

				is_im.memOrg = ViesusWin32.IsEnhanceGetMemoryOrg();

				is_im.metadata = new ViesusWin32.IsEnhanceMetaData();

				int retcode = ViesusWin32.IsEnhanceProcessImage(enhancehandle,ref is_im);

				if(Viesus.IsOK(retcode) == false)
					throw new ViesusException(retcode);
			}
			finally
			{
				// Runs on success and on a thrown ViesusException alike, so the temporary native
				// object never outlives the call.
				if(enhancehandle != IntPtr.Zero)
					ViesusWin32.IsEnhanceDestroy(enhancehandle);
			}
		}

		/// <summary>
		/// Only 0 counts as success; every other value, positive or negative, is an error.
		/// </summary>
		public static bool IsOK(int retcode)
		{
			return (retcode == 0);
		}

		/// <summary>
		/// Codes -1 to -3 are general errors and -10 to -25 are licence-key errors. Any other
		/// value, such as -4 or -26, falls through to the last line, giving for example "Unknown
		/// error code: -26".
		/// </summary>
		public static string GetErrorMessage(int retcode)
		{
			if (retcode == 0)
				return "success"; // success
			if (retcode == -1)
				return "invalid Enhance object"; // invalid Enhance object
			if (retcode == -2)
				return "invalid image parameter"; // invalid image parameter
			if (retcode == -3)
				return "image could not be processed"; // image could not be processed
			if (retcode == -10)
				return "HASP feature not found #1"; // HASP feature not found #1
			if (retcode == -11)
				return "HASP key not found"; // HASP key not found
			if (retcode == -12)
				return "HASP old driver"; // HASP old driver
			if (retcode == -13)
				return "HASP driver not installed"; // HASP driver not installed
			if (retcode == -14)
				return "HASP invalid vendor code"; // HASP invalid vendor code
			if (retcode == -15)
				return "HASP requested feature is not available"; // HASP requested feature is not available
			if (retcode == -16)
				return "HASP too many open handles"; // HASP too many open handles
			if (retcode == -17)
				return "HASP program is running remotely on a terminal server"; // HASP program is running remotely on a terminal server
			if (retcode == -18)
				return "HASP invalid program number option"; // HASP invalid program number option
			if (retcode == -19)
				return "HASP out of memory #1"; // HASP out of memory #1
			if (retcode == -20)
				return "HASP generic error #1"; // HASP generic error #1
			if (retcode == -21)
				return "HASP feature not found #2"; // HASP feature not found #2
			if (retcode == -22)
				return "HASP invalid handle"; // HASP invalid handle
			if (retcode == -23)
				return "HASP unrecognized format"; // HASP unrecognized format
			if (retcode == -24)
				return "HASP out of memory #2"; // HASP out of memory #2
			if (retcode == -25)
				return "HASP generic error #2"; // HASP generic error #2
			return "Unknown error code: " + retcode;
		}

		#region IDisposable Members

		/// <summary>
		/// Identical to Close, so a using block and an explicit Close can both run without a double
		/// destroy.
		/// </summary>
		public void Dispose()
		{
			if(handle != IntPtr.Zero)
			{
				ViesusWin32.IsEnhanceDestroy(handle);
				handle = IntPtr.Zero;
			}
		}

		#endregion
	}

	/// <summary>
	/// Mutable settings holder with no native handle of its own. Viesus.Config copies these values
	/// to and from the native object, and SaveConfig and LoadConfig copy them to and from an INI
	/// file.
	/// </summary>
	public class ViesusConfig
	{
		/// <summary>
		/// These initializers are repeated in the constructor, which also links the three
		/// memory-color records into lpars.
		/// </summary>
		ViesusWin32.IsEnhanceGlobalPars gpars = new ViesusWin32.IsEnhanceGlobalPars();
		ViesusWin32.IsEnhanceLocalPars lpars = new ViesusWin32.IsEnhanceLocalPars();
		ViesusWin32.IsEnhanceMemColRec skin = new ViesusWin32.IsEnhanceMemColRec();
		ViesusWin32.IsEnhanceMemColRec sky = new ViesusWin32.IsEnhanceMemColRec();
		ViesusWin32.IsEnhanceMemColRec veg = new ViesusWin32.IsEnhanceMemColRec();
		ViesusWin32.IsEnhanceMode enhancemode = ViesusWin32.IsEnhanceMode.IS_NoEnhance;
		ViesusWin32.IsRerMode rermode = ViesusWin32.IsRerMode.IS_NoRER;
		ViesusWin32.IsShpMode shpmode = ViesusWin32.IsShpMode.IS_NormalSHP;
		ViesusWin32.IsSkipMode skipmode = ViesusWin32.IsSkipMode.IS_EnhanceArtificialImages;
		ViesusWin32.IsColorCorrection colormode = ViesusWin32.IsColorCorrection.IS_CCMethod1;
		
		/// <summary>
		/// The noise settings are only stored here and persisted to the INI file; the Viesus
		/// methods shown take iterations and method as arguments instead of reading these.
		/// </summary>
		int noisemode = 0;
		int noiseiterations = 1;
		int noiseactive = 1;

		/// <summary>
		/// Assigns the skin, sky and vegetation records into lpars, so a new config starts with
		/// fresh nested records.
		/// </summary>
		public ViesusConfig()
		{
			this.gpars = new ViesusWin32.IsEnhanceGlobalPars();
			this.skin = new ViesusWin32.IsEnhanceMemColRec();
			this.sky = new ViesusWin32.IsEnhanceMemColRec();
			this.veg = new ViesusWin32.IsEnhanceMemColRec();
			this.lpars = new ViesusWin32.IsEnhanceLocalPars();
			this.lpars.skinpars = this.skin;
			this.lpars.skypars = this.sky;
			this.lpars.vegpars = this.veg;
		}


		public int NoiseMode
		{
			get{return this.noisemode;}
			set{this.noisemode = value;}
		}

		public int NoiseIterations
		{
			get{return this.noiseiterations;}
			set{this.noiseiterations = value;}
		}

		public int NoiseActive
		{
			get{return this.noiseactive;}
			set{this.noiseactive = value;}
		}

		public ViesusWin32.IsEnhanceLocalPars LocalParameters
		{
			get{return this.lpars;}
			set{this.lpars = value;}
		}

		public ViesusWin32.IsEnhanceGlobalPars GlobalParameters
		{
			get{return this.gpars;}
			set{this.gpars = value;}
		}

		public ViesusWin32.IsEnhanceMode EnhanceMode
		{
			get{return this.enhancemode;}
			set{this.enhancemode = value;}
		}

		public ViesusWin32.IsRerMode RerMode
		{
			get{return this.rermode;}
			set{this.rermode = value;}
		}

		public ViesusWin32.IsShpMode ShpMode
		{
			get{return this.shpmode;}
			set{this.shpmode = value;}
		}

		public ViesusWin32.IsSkipMode SkipMode
		{
			get{return this.skipmode;}
			set{this.skipmode = value;}
		}

		public ViesusWin32.IsColorCorrection ColorCorrection
		{
			get{return this.colormode;}
			set{this.colormode = value;}
		}

		/// <summary>
		/// Writes every value under the sections Gpars, Lpars, Lpars.skin, Lpars.sky, Lpars.veg,
		/// Config and Noise. These are the same names LoadConfig looks for, so a saved file reloads
		/// field for field.
		/// </summary>
		public void SaveConfig(string configfilepath)
		{
			fenvavik.utils.INI.IniFile inifile = new fenvavik.utils.INI.IniFile(configfilepath);

			inifile.WriteValue("Gpars", "shpstrength", this.gpars.shpstrength);
			inifile.WriteValue("Gpars", "ccstrength", this.gpars.ccstrength);
			inifile.WriteValue("Gpars", "r", this.gpars.r);
			inifile.WriteValue("Gpars", "g", this.gpars.g);
			inifile.WriteValue("Gpars", "b", this.gpars.b);
			inifile.WriteValue("Gpars", "saturation", this.gpars.saturation);
			inifile.WriteValue("Gpars", "contrast", this.gpars.contrast);
			inifile.WriteValue("Gpars", "brightness", this.gpars.brightness);

			inifile.WriteValue("Lpars", "colorfac",this.lpars.colorfac);
			inifile.WriteValue("Lpars", "shadowfac",this.lpars.shadowfac);
			inifile.WriteValue("Lpars", "highlightfac",this.lpars.highlightfac);

			inifile.WriteValue("Lpars.skin", "strength", this.lpars.skinpars.strength);
			inifile.WriteValue("Lpars.skin", "contrast", this.lpars.skinpars.contrast);
			inifile.WriteValue("Lpars.skin", "brightness", this.lpars.skinpars.brightness);
			inifile.WriteValue("Lpars.skin", "saturation", this.lpars.skinpars.saturation);
			inifile.WriteValue("Lpars.skin", "huerotation", this.lpars.skinpars.huerotation);

			inifile.WriteValue("Lpars.sky", "strength", this.lpars.skypars.strength);
			inifile.WriteValue("Lpars.sky", "contrast", this.lpars.skypars.contrast);
			inifile.WriteValue("Lpars.sky", "brightness", this.lpars.skypars.brightness);
			inifile.WriteValue("Lpars.sky", "saturation", this.lpars.skypars.saturation);
			inifile.WriteValue("Lpars.sky", "huerotation", this.lpars.skypars.huerotation);

			inifile.WriteValue("Lpars.veg", "strength", this.lpars.vegpars.strength);
			inifile.WriteValue("Lpars.veg", "contrast", this.lpars.vegpars.contrast);
			inifile.WriteValue("Lpars.veg", "brightness", this.lpars.vegpars.brightness);
			inifile.WriteValue("Lpars.veg", "saturation", this.lpars.vegpars.saturation);
			inifile.WriteValue("Lpars.veg", "huerotation", this.lpars.vegpars.huerotation);

			// Enums are written as integers, and LoadConfig casts them back.
			inifile.WriteValue("Config", "SKIPmode", (int)this.skipmode);
			inifile.WriteValue("Config", "SHPmode", (int)this.shpmode);
			inifile.WriteValue("Config", "CCmode", (int)this.colormode);
			inifile.WriteValue("Config", "RERmode", (int)this.rermode);
			inifile.WriteValue("Config", "Enhancemode", (int)this.enhancemode);

			inifile.WriteValue("Noise", "Mode", this.noisemode);
			inifile.WriteValue("Noise", "Its", this.noiseiterations);
			inifile.WriteValue("Noise", "Active", this.noiseactive);
		}

		/// <summary>
		/// Walks only the sections present in the file, and names are matched case-insensitively. A
		/// missing section leaves its fields at their current values, while a missing key inside a
		/// present section takes the default given in its call. Unknown sections are ignored.
		/// </summary>
		public void LoadConfig(string configfilepath)
		{
			fenvavik.utils.INI.IniFile inifile = new fenvavik.utils.INI.IniFile(configfilepath);

			string[] sectionnames = inifile.GetSectionNames();

			foreach(string section in sectionnames)
			{
				if(string.Compare(section, "Gpars",true) == 0)
				{
					// Values are read as double and narrowed to float; for example, a Gpars
					// section without shpstrength yields 0.5f.
					this.gpars.shpstrength = (float)inifile.GetDouble(section,"shpstrength",0.5);
					this.gpars.ccstrength = (float)inifile.GetDouble(section, "ccstrength",1.0);
					this.gpars.r = (float)inifile.GetDouble(section, "r",0.0);
					this.gpars.g = (float)inifile.GetDouble(section, "g",0.0);
					this.gpars.b = (float)inifile.GetDouble(section, "b",0.0);
					this.gpars.saturation = (float)inifile.GetDouble(section, "saturation",0.0);
					this.gpars.contrast = (float)inifile.GetDouble(section, "contrast",0.0);
					this.gpars.brightness = (float)inifile.GetDouble(section, "brightness",0.0);
				}
				else if(string.Compare(section, "Lpars",true) == 0)
				{
					this.lpars.colorfac = (float)inifile.GetDouble(section, "colorfac",0.5);
					this.lpars.shadowfac = (float)inifile.GetDouble(section, "shadowfac",1.0);
					this.lpars.highlightfac = (float)inifile.GetDouble(section, "highlightfac",1.0);
				}
				else if(string.Compare(section, "Lpars.skin",true) == 0)
				{
					this.lpars.skinpars.strength = (float)inifile.GetDouble(section, "strength",1.0);
					this.lpars.skinpars.contrast = (float)inifile.GetDouble(section, "contrast",0.0);
					this.lpars.skinpars.brightness = (float)inifile.GetDouble(section, "brightness",0.0);
					this.lpars.skinpars.saturation = (float)inifile.GetDouble(section, "saturation",0.0);
					this.lpars.skinpars.huerotation = (float)inifile.GetDouble(section, "huerotation",0.0);
				}
				else if(string.Compare(section, "Lpars.sky",true) == 0)
				{
					this.lpars.skypars.strength = (float)inifile.GetDouble(section, "strength",1.0);
					this.lpars.skypars.contrast = (float)inifile.GetDouble(section, "contrast",0.0);
					this.lpars.skypars.brightness = (float)inifile.GetDouble(section, "brightness",0.0);
					this.lpars.skypars.saturation = (float)inifile.GetDouble(section, "saturation",0.0);
					this.lpars.skypars.huerotation = (float)inifile.GetDouble(section, "huerotation",0.0);
				}
				else if(string.Compare(section, "Lpars.veg",true) == 0)
				{
					this.lpars.vegpars.strength = (float)inifile.GetDouble(section, "strength",1.0);
					this.lpars.vegpars.contrast = (float)inifile.GetDouble(section, "contrast",0.0);
					this.lpars.vegpars.brightness = (float)inifile.GetDouble(section, "brightness",0.0);
					this.lpars.vegpars.saturation = (float)inifile.GetDouble(section, "saturation",0.0);
					this.lpars.vegpars.huerotation = (float)inifile.GetDouble(section, "huerotation",0.0);
				}
				else if(string.Compare(section, "Config",true) == 0)
				{
					// The fallbacks are raw integers cast to the enums, while the field
					// initializers above name members directly. Which member a missing key yields
					// therefore depends on each enum's numbering, and a stored number outside the
					// enum is kept as is by the cast.
					this.skipmode = (ViesusWin32.IsSkipMode)inifile.GetInt32(section, "SKIPmode", 0);
					this.shpmode = (ViesusWin32.IsShpMode)inifile.GetInt32(section, "SHPmode", 1);
					this.colormode = (ViesusWin32.IsColorCorrection)inifile.GetInt32(section, "CCmode", 1);
					this.rermode = (ViesusWin32.IsRerMode)inifile.GetInt32(section, "RERmode", 1);
					this.enhancemode = (ViesusWin32.IsEnhanceMode)inifile.GetInt32(section, "Enhancemode", 1);
				}
				else if(string.Compare(section, "Noise",true) == 0)
				{
					// A Noise section without Its sets the iteration count to 1, matching the
					// field's starting value.
					this.noisemode = inifile.GetInt32(section, "Mode" , 0);
					this.noiseiterations = inifile.GetInt32(section, "Its" , 1);
					this.noiseactive = inifile.GetInt32(section, "Active" , 1);
				}
			}
		}
	}
}

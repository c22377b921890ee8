/*
 * Collects a queue of image edits (red-eye, crop, gray scale, sepia, manual adjustments, rotation,
 * colour and contrast changes) and applies them, in the order they were added, to a LEADTOOLS
 * raster image through an ImageProcessing helper. The add methods wrap their parameters in
 * EditCommand subclasses and append them to one ArrayList that every other member shares, and the
 * query methods scan that same list for a matching command. ExecuteCommands and
 * ExecuteCommandsFixOrientation get an image, pass it to RunCommands, and turn its error flag into
 * either the image or null. When imgLibraries is not NONE, four command kinds are not applied one
 * by one but recorded as flags and handed to one combined call that writes the ref Bitmap. A
 * static helper reads that library choice from the local machine registry.
 */
using System;
using System.Collections.Generic;
using System.Collections;

// Leadtools namespaces
using Leadtools;
using Leadtools.ImageProcessing;
using Leadtools.Codecs;
using Leadtools.ImageProcessing.Color;

using fenvavik.utils.Image.ImageEdit;



namespace fenvavik.utils.Image
{
    /// <summary>
    /// Each instance is bound to the single image path given at construction, and every load in the
    /// class reads that path.
    /// </summary>
    public class EditImageProcess
    {
        public enum ImageCommands
        {
            REDEYES = 0,
            CROP = 1,
            GRAYSCALE = 2,
            SEPIA = 3,
            MANUALADJUST = 4,
            AUTOADJUST = 5,
            ROTATE = 6,
            RGB = 7
            
        }
        /// <summary>
        /// Public, so callers can reach the processing helper directly; the CodePath setter
        /// replaces this object with a new one.
        /// </summary>
        public ImageProcessing imgProc;
        private string strImagePath;
        /// <summary>
        /// Ordered list of EditCommand objects; RunCommands applies them front to back, so the
        /// order of the add calls is the order of the effects.
        /// </summary>
        private ArrayList aCommands;
        private int imageWidth;
        private int imageHeight;

        //Object Image
        private IRasterImage img;
        private bool bUsePerfectlyClear;
        /// <summary>
        /// Chooses the execution path: NONE applies every command directly, and any other value
        /// defers red-eye, auto adjust, sepia and gray scale to the combined call after the loop.
        /// </summary>
        public ImageLibraries imgLibraries = ImageLibraries.NONE;
       
        public EditImageProcess(string imagePath, int imageWidth, int imageHeight, bool bUsePerfectlyClear)
        {
            // The code path is the folder of the executing assembly, cut at the last backslash; a
            // location with no backslash makes LastIndexOf return -1, Substring then throws, and
            // construction fails.
            imgProc = new ImageProcessing (System.Reflection.Assembly.GetExecutingAssembly().Location.Substring(0, System.Reflection.Assembly.GetExecutingAssembly().Location.LastIndexOf("\\")));
            aCommands = new ArrayList();
            this.imageWidth = imageWidth;
            this.imageHeight = imageHeight;
            strImagePath = imagePath;
            this.bUsePerfectlyClear = bUsePerfectlyClear;
        }

        public EditImageProcess(string imagePath, bool bUsePerfectlyClear)
        {
            // This overload passes a fixed string instead of the assembly folder and leaves
            // imageWidth and imageHeight at zero.
            imgProc = new ImageProcessing("n");
            aCommands = new ArrayList();
            strImagePath = imagePath;
            this.bUsePerfectlyClear = bUsePerfectlyClear;
        }
       
        public string CodePath
        {
            // Assigning builds a fresh ImageProcessing for the given path and replaces the current
            // one; there is no getter.
            set { this.imgProc = new ImageProcessing (value); }
        }
       
        public ArrayList EditCommands
        {
            // Returns the live list, not a copy, so changes made through it affect later runs;
            // removeRotateCommands swaps in a new list object, so a reference kept from here stops
            // tracking the commands after that call.
            get { return aCommands; }
        }
        public void AddCommands(ArrayList commands)
        {
            // Appends the items as they are, without type checks; each item must be an
            // EditCommand, because the remove and query methods cast every element outside any try
            // block.
            aCommands.AddRange(commands);
        }
        
        // Red Eyes
        public bool addRedEyes(System.Drawing.Rectangle rc, int ThumbWidth, int ThumbHeight)
        {
            // The rectangle is stored in thumbnail coordinates; RunCommands scales it to the full
            // image with ThumbWidth and ThumbHeight when the commands run.
            RedEyes re = new RedEyes(rc, ThumbWidth, ThumbHeight);
            aCommands.Add(re);
            return true;
        }
        
        // Auto Adjust
        public bool addAutoAdjust(AutoColorLevelCommandType ct)
        {
            // The 0 becomes the flag that RunCommands passes to AutoColorLevel together with the
            // command type.
            AutoAdjust aa = new AutoAdjust (ct, 0);
            aCommands.Add(aa);
            return true;
        }
        public bool addMegaColor(MegaColor megacolor)
        {
            // A null argument is rejected with false and nothing is added; the add methods without
            // a null check always return true.
            if ( megacolor != null)
                aCommands.Add(megacolor);
            else return false;
            return true;
        }
        // Colors
        public bool addColors ( Colors c)
        {
            if ( c != null )
                aCommands.Add(c);
            else return false;
            return true;
        }
        //Crop
        public bool addCrop (System.Drawing.Rectangle rc, int ThumbWidth, int ThumbHeight)
        {
            // Like red-eye, the crop rectangle is relative to a thumbnail of ThumbWidth by
            // ThumbHeight and is scaled only when the commands run.
            Crop cp = new Crop (rc, ThumbWidth, ThumbHeight);          
            aCommands.Add (cp);
            return true;
        }  
        // GreyScale
        public bool addGrayScale()
        {
            GrayScale gs = new GrayScale();
            aCommands.Add(gs);
            return true;
        }
        // Manual Adjust
        public bool addManualAdjust(double dVal, ImageEdit.ManualAdjust.ManualCommand m)
        {
            // RunCommands casts the command's val to int before applying it, so a fractional part
            // is dropped: 12.7 is applied as 12.
            ManualAdjust gs = new ManualAdjust(dVal,m);
            aCommands.Add(gs);
            return true;
        }
        public bool addManualAdjust(ManualAdjust m)
        {
            aCommands.Add(m);
            return true;
        }
        //---------------------
        // Sepia
        //---------------------
        public bool addSepia()
        {
            Sepia gs = new Sepia();            
            aCommands.Add(gs);
            return true;
        }
        public bool addSepia(int master, int red, int green, int blue)
        {
            Sepia gs = new Sepia();
            // The four levels are used only when the Sepia's Algorithm is COLORLEVEL; otherwise
            // RunCommands applies the plain sepia and ignores them.
            gs.MasterLevel = master;
            gs.RedLevel = red;
            gs.GreenLevel = green;
            gs.BlueLevel = blue;
            aCommands.Add(gs);
            return true;
        }

        //---------------------
        // Rotate
        //---------------------
        public bool addRotate(int g)
        {
            // The angle reaches imgProc.Rotate unchanged, with the third argument true and a white
            // fill colour.
            Rotate gs = new Rotate(g);
            aCommands.Add(gs);
            return true;
        }
        //---------------------
        // Histogram Contrast
        //---------------------
        public bool addHistogramContrast(int val)
        {
            HistogramContrast gs = new HistogramContrast(val);
            aCommands.Add(gs);
            return true;
        }

        //---------------------
        // Remove Comandos
        //---------------------
        public bool removeRotateCommands()
        {
            // Keeps every command except ROTATE in its original order; an empty list returns at
            // once.
            ArrayList aTemp = new ArrayList();
            if (aCommands.Count == 0)
                return true;
            else
            {
                for (int i = 0; i < aCommands.Count; i++)
                {
                    if (((EditCommand)aCommands[i]).CommandType != EditCommand.ImageCommandType.ROTATE)
                        aTemp.Add(aCommands[i]);
                }
                // Clearing before the reassignment also empties the old list object, so a
                // reference taken earlier from EditCommands ends up empty rather than holding the
                // filtered commands.
                aCommands.Clear();
                // Shallow copy: the same command objects are kept in the new list.
                aCommands =(ArrayList)aTemp.Clone();
            }
            return true;
        }

        public bool removeCommands()
        {
            // Always returns true; unlike removeRotateCommands, the list object stays the same.
            if (aCommands.Count != 0)
                aCommands.Clear();
            return true;
        }
        public IRasterImage GetRasterImage()
        {
            try
            {
                // The loaded image is also kept in img. Any load failure is swallowed and shows
                // only as a null return.
                img = imgProc.LoadImage(strImagePath);               
                return img;
            }
            catch { return null; }
        }
        public IRasterImage ExecuteCommands (IRasterImage imgInput, ref System.Drawing.Bitmap  bOutput)
        {// Verificamos si hay comando
            // With no commands the input comes back untouched and bOutput is not assigned.
            // Otherwise the commands change imgInput itself; the same object is returned when none
            // failed, and null when any failed.
            if (aCommands.Count == 0)
                return imgInput;
            // Corremos los comandos
            bool th = RunCommands(imgInput, ref bOutput);
            // Si hubo errores, returnamos null
            if (th == false) 
                return imgInput;
            else
                return null;
        }

        /// <summary>
        /// Returns true when at least one command threw. Each command runs inside its own try, so a
        /// failure is recorded and the loop moves on; the image keeps whatever the earlier commands
        /// did.
        /// </summary>
        private bool RunCommands (IRasterImage img, ref System.Drawing.Bitmap  bImage)
        {// Declaramos unas variables
            bool errorRunCommands = false;
            RedEyes re;
            AutoAdjust AA;
            Crop cp;
            ManualAdjust ma;
            Sepia s;
            Rotate r;
            Colors c;
            MegaColor mc;
            HistogramContrast hc;
            // Scratch rectangle shared by red-eye and crop; each case overwrites all four fields
            // before using it.
            System.Drawing.Rectangle rc = new System.Drawing.Rectangle();
            // Si corrimo por arcsoft los comandos
            bool bComplete = false;
            // These flags, together with bComplete, record which deferred commands appeared.
            // Duplicates collapse into one flag, so two sepia commands still give a single sepia
            // pass in the combined call.
            bool bSepia = false;
            bool bGrayScale = false;
            bool bRedEyes = false;
            //=============================================================
            // Recoremos todos comandos
            for (int i = 0; i < aCommands.Count; i++)
            {
                try
                {
                    // A non-EditCommand element makes this cast throw, and the catch records it as
                    // an error for that element.
                    switch (((EditCommand)aCommands[i]).CommandType)
                    {
                        //---------------------------------------
                        //                  Red Eyes
                        //---------------------------------------
                        case ImageEdit.EditCommand.ImageCommandType.REDEYES:
                            // With another library selected, red-eye is only flagged here and is
                            // applied after the loop.
                            if (imgLibraries != ImageLibraries.NONE)
                                bRedEyes = true;
                            else
                            {
                                re = (RedEyes)aCommands[i];
                                // Multiplying before dividing limits the loss from integer
                                // division. For example, a 100-pixel-wide thumbnail with X of 25
                                // on a 1600-pixel-wide image gives 1600*25/100 = 400. A zero
                                // thumbnail size throws DivideByZeroException, which is caught as
                                // an error.
                                rc.X = (img.Width * re.Rectangle.X) / re.ThumbWidth;
                                rc.Y = (img.Height * re.Rectangle.Y) / re.ThumbHeight;
                                rc.Width = (img.Width * re.Rectangle.Width) / re.ThumbWidth;
                                rc.Height = (img.Height * re.Rectangle.Height) / re.ThumbHeight;
                                // The ellipse inside the scaled rectangle becomes the image region
                                // (Set replaces any existing region) for RedEye; MakeRegionEmpty
                                // then removes it so it is not left on the image.
                                img.AddEllipseToRegion(null, rc, RasterRegionCombineMode.Set);
                                imgProc.RedEye(img);
                                img.MakeRegionEmpty();
                                // Each directly applied command is followed by a 100 ms pause on
                                // the calling thread, so a run takes at least 100 ms per such
                                // command.
                                System.Threading.Thread.Sleep(100);
                            }
                            break;
                        //---------------------------------------
                        //                  Auto Adjust
                        //---------------------------------------
                        case ImageEdit.EditCommand.ImageCommandType.AUTOADJUST:
                            if (imgLibraries != ImageLibraries.NONE)
                                bComplete = true;
                            else
                            {
                                AA = (AutoAdjust)aCommands[i];
                                // cType and cFlag come straight from the stored AutoAdjust.
                                imgProc.AutoColorLevel(img, AA.cType, AA.cFlag);
                                System.Threading.Thread.Sleep(100);
                            }
                            break;
                        //---------------------------------------
                        //                  Crop
                        //---------------------------------------
                        case ImageEdit.EditCommand.ImageCommandType.CROP:
                            cp = (Crop)aCommands[i];
                            // The thumbnail rectangle is copied first, and all four fields are
                            // then replaced by scaled values.
                            rc = cp.Rectangle;                          
                            rc.X = (img.Width * cp.Rectangle.X) / cp.ThumbWidth;
                            rc.Y = (img.Height * cp.Rectangle.Y) / cp.ThumbHeight;
                            rc.Width = (img.Width * cp.Rectangle.Width) / cp.ThumbWidth;
                            rc.Height = (img.Height * cp.Rectangle.Height) / cp.ThumbHeight;
                            // Cropping changes img.Width and img.Height, so any red-eye or crop
                            // later in the list is scaled against the cropped size, not the
                            // original.
                            imgProc.CropImage(img, rc.X, rc.Y, rc.Width, rc.Height);
                            System.Threading.Thread.Sleep(100);
                            break;
                        //---------------------------------------
                        //                  GrayScale
                        //---------------------------------------
                        case ImageEdit.EditCommand.ImageCommandType.GRAYSCALE:
                            if (imgLibraries != ImageLibraries.NONE)
                                bGrayScale = true;
                            else
                            {
                                GrayScale gs = (GrayScale)aCommands[i];
                                imgProc.GrayScaleImage(img);
                                System.Threading.Thread.Sleep(100);
                            }
                            break;
                        //---------------------------------------
                        //                  Manual Adjust
                        //---------------------------------------
                        case ImageEdit.EditCommand.ImageCommandType.MANUALADJUST:
                            ma = (ManualAdjust)aCommands[i];                           
                            // Brightness, Contrast, Desenfoque (GaussImage), Intensidad
                            // (SaturateImage) and Sharpen each receive the value truncated to int.
                            // A ManualCommand not listed here applies nothing but still pauses.
                            switch (ma.mCommand)
                            {
                                case ManualAdjust.ManualCommand.Brightness:
                                    imgProc.ChangeBrightness((int)ma.val, img); break;
                                case ManualAdjust.ManualCommand.Contrast:
                                    imgProc.ChangeContrast((int)ma.val, img); break;
                                case ManualAdjust.ManualCommand.Desenfoque:
                                    imgProc.GaussImage ((int)ma.val,img); break;
                                case ManualAdjust.ManualCommand.Intensidad:
                                    imgProc.SaturateImage((int)ma.val, img); break;
                                case ManualAdjust.ManualCommand.Sharpen:
                                    imgProc.ChangeSharpness((int)ma.val, img); break;
                            }                            
                            System.Threading.Thread.Sleep(100);
                            break;
                        //---------------------------------------
                        //                  Sepia
                        //---------------------------------------
                        case ImageEdit.EditCommand.ImageCommandType.SEPIA:
                            if (imgLibraries != ImageLibraries.NONE)
                                bSepia = true;
                            else
                            {
                                s = (Sepia)aCommands[i];
                                // Only COLORLEVEL uses the four stored levels; any other algorithm
                                // falls back to the parameterless SepiaImage.
                                if (s.Algorithm == SEPIA_ALGORITHM.COLORLEVEL)
                                    imgProc.SepiaImage2(img, s.MasterLevel, s.RedLevel, s.GreenLevel, s.BlueLevel);
                                else
                                    imgProc.SepiaImage(img);
                                System.Threading.Thread.Sleep(100);
                            }
                            break;
                        //---------------------------------------
                        //                  Rotate
                        //---------------------------------------
                        case ImageEdit.EditCommand.ImageCommandType.ROTATE:
                            r = (Rotate)aCommands[i];
                            // Every rotation uses a true third argument and a white fill;
                            // GradosRotacion is passed on without range checks.
                            imgProc.Rotate(img, r.GradosRotacion, true,  System.Drawing.Color.White);
                            System.Threading.Thread.Sleep(100);
                            break;
                        //---------------------------------------
                        //                  Colors
                        //---------------------------------------
                        case ImageEdit.EditCommand.ImageCommandType.COLORS:
                            c = (Colors)aCommands[i];
                            // Exactly one channel receives the value and the other two get 0; a
                            // ColorType other than Red, Green or Blue changes nothing but still
                            // pauses.
                            if (c.Color == Colors.ColorType.Red)
                                imgProc.ChangeRGB(c.Value, 0, 0, img);
                            else if (c.Color == Colors.ColorType.Blue)
                                imgProc.ChangeRGB(0, 0, c.Value, img);
                            else if (c.Color == Colors.ColorType.Green)
                                imgProc.ChangeRGB(0, c.Value, 0, img);


                            System.Threading.Thread.Sleep(100);
                            break;

                        //---------------------------------------
                        //                  HistogramContrast
                        //---------------------------------------
                        case ImageEdit.EditCommand.ImageCommandType.HISTOGRAMCONTRAST:
                            hc = (HistogramContrast)aCommands[i];
                            imgProc.ChangeContrastHistogram (hc.Value, img);
                            System.Threading.Thread.Sleep(100);
                            break;

                        //---------------------------------------
                        //                  MEGACOLOR
                        //---------------------------------------
                        case ImageEdit.EditCommand.ImageCommandType.MEGACOLOR:
                            mc = (MegaColor)aCommands[i];
                            // Unlike Colors, all three channel values from the MegaColor are
                            // applied in a single call.
                            imgProc.ChangeRGB(mc.ValueRed, mc.ValueGreen, mc.ValueBlue, img);
                            System.Threading.Thread.Sleep(100);
                            break;
                    }
                }
                catch { errorRunCommands = true; }
            }
            // The deferred work runs once, after all direct commands, so those four effects always
            // come after crops, rotations and adjustments, wherever they sat in the list.
            if (imgLibraries != ImageLibraries.NONE)
            {
                // bImage is assigned only when at least one flag is set; otherwise the caller's
                // Bitmap keeps its previous value. An exception from the combined call is not
                // caught here and reaches the caller.
                if (bComplete || bRedEyes || bSepia || bGrayScale)
                    bImage = imgProc.ArcSoftAutoColor(img, bComplete,bRedEyes,bSepia, bGrayScale);
            }
            // The sense is inverted: true means that at least one command failed.
            return errorRunCommands;
        }

        public IRasterImage ExecuteCommands (ref System.Drawing.Bitmap bOutput)
        {// Verificamos si hay comando
            // An empty list returns null without loading anything, unlike the overload that takes
            // an image, which returns its input. The load below is outside any try, so a missing
            // or unreadable file throws to the caller instead of giving null.
            if (aCommands.Count == 0)
                return null;
            // Se carga la imagen
            img = imgProc.LoadImage (strImagePath);
            // Corremos los comandos
           bool th = RunCommands(img, ref bOutput);
           // Si hubo errores, returnamos null
            if (th == false)
                return img;
            else
                return null;
        }
        /// <summary>
        /// Same flow as ExecuteCommands, but the file is read through System.Drawing and wrapped in
        /// a RasterImage, and any exception, whether from loading or from the combined call, gives
        /// null.
        /// </summary>
        public IRasterImage ExecuteCommandsFixOrientation(ref System.Drawing.Bitmap bOutput)
        {
            System.Drawing.Image image = null;
            try
            {
                // Verificamos si hay comando
                if (aCommands.Count == 0)
                    return null;
                // Se carga la imagen
                image = System.Drawing.Image.FromFile(this.strImagePath);
                // Also stored in img, as the other load paths do.
                img = new RasterImage(image);
                // Corremos los comandos
                bool th = RunCommands(img, ref bOutput);
                // Si hubo errores, returnamos null
                if (th == false)
                    return img;
                else
                    return null;
            }
            catch
            {
                return null;
            }

            finally
            {
                // Runs on every exit, including the early return for an empty list, where image is
                // still null.
                if (image != null)
                {
                    image.Dispose();
                    image = null;
                }
            }
        }


        public bool PerfectlyClear
        {
            get { return bUsePerfectlyClear; }
            set { bUsePerfectlyClear= value; }
        }
        /// <summary>
        /// Returns true as soon as one SEPIA command is found anywhere in the list.
        /// </summary>
        public bool isThereAnySepiaOutThere()
        {
            // Verificamos si hay comando
            if (aCommands.Count == 0)
                return false;

            for (int i = 0; i < aCommands.Count; i++)
            {
                if (((EditCommand)aCommands[i]).CommandType == EditCommand.ImageCommandType.SEPIA)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Same linear scan as isThereAnySepiaOutThere, but for GRAYSCALE.
        /// </summary>
        public bool isThereAnyGrayScaleOutThere()
        {
            // Verificamos si hay comando
            if (aCommands.Count == 0)
                return false;

            for (int i = 0; i < aCommands.Count; i++)
            {
                if (((EditCommand)aCommands[i]).CommandType == EditCommand.ImageCommandType.GRAYSCALE)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the first MANUALADJUST whose Comando is Sharpen, or null; later duplicates are
        /// ignored.
        /// </summary>
        public ManualAdjust FindManualAdjust_EnfocarCommand()
        {
            // Verificamos si hay comando
            if (aCommands.Count == 0)
                return null;
            for (int i = 0; i < aCommands.Count; i++)
            {
                if (((EditCommand)aCommands[i]).CommandType == EditCommand.ImageCommandType.MANUALADJUST)
                {
                    if (((ManualAdjust)aCommands[i]).Comando == ManualAdjust.ManualCommand.Sharpen)
                        return  (ManualAdjust)aCommands[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first MANUALADJUST whose Comando is Desenfoque, or null.
        /// </summary>
        public ManualAdjust FindManualAdjust_DesenfocarCommand()
        {
            // Verificamos si hay comando
            if (aCommands.Count == 0)
                return null;
            for (int i = 0; i < aCommands.Count; i++)
            {
                if (((EditCommand)aCommands[i]).CommandType == EditCommand.ImageCommandType.MANUALADJUST)
                {
                    if (((ManualAdjust)aCommands[i]).Comando == ManualAdjust.ManualCommand.Desenfoque)
                        return (ManualAdjust)aCommands[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first MANUALADJUST whose Comando is Brightness, or null.
        /// </summary>
        public ManualAdjust FindManualAdjust_BrightnessCommand()
        {
            // Verificamos si hay comando
            if (aCommands.Count == 0)
                return null;
            for (int i = 0; i < aCommands.Count; i++)
            {
                if (((EditCommand)aCommands[i]).CommandType == EditCommand.ImageCommandType.MANUALADJUST)
                {
                    if (((ManualAdjust)aCommands[i]).Comando == ManualAdjust.ManualCommand.Brightness)
                        return (ManualAdjust)aCommands[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first MANUALADJUST whose Comando is Contrast, or null.
        /// </summary>
        public ManualAdjust FindManualAdjust_ContrastCommand()
        {
            // Verificamos si hay comando
            if (aCommands.Count == 0)
                return null;
            for (int i = 0; i < aCommands.Count; i++)
            {
                if (((EditCommand)aCommands[i]).CommandType == EditCommand.ImageCommandType.MANUALADJUST)
                {
                    if (((ManualAdjust)aCommands[i]).Comando == ManualAdjust.ManualCommand.Contrast)
                        return (ManualAdjust)aCommands[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first MANUALADJUST whose Comando is Intensidad, or null.
        /// </summary>
        public ManualAdjust FindManualAdjust_IntensidadCommand()
        {
            // Verificamos si hay comando
            if (aCommands.Count == 0)
                return null;
            for (int i = 0; i < aCommands.Count; i++)
            {
                if (((EditCommand)aCommands[i]).CommandType == EditCommand.ImageCommandType.MANUALADJUST)
                {
                    if (((ManualAdjust)aCommands[i]).Comando == ManualAdjust.ManualCommand.Intensidad)
                        return (ManualAdjust)aCommands[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Returns 0 both when no Sharpen command exists and when one holds 0, so the two cases
        /// can't be told apart here.
        /// </summary>
        public double GetEnfocarCommandValue ()
        {
            ManualAdjust m = this.FindManualAdjust_EnfocarCommand();
            if (m != null)
                return m.Value;
            return 0;
        }
        /// <summary>
        /// Same as GetEnfocarCommandValue, for the first Desenfoque command.
        /// </summary>
        public double GetDesenfocarCommandValue ()
        {
            ManualAdjust m = this.FindManualAdjust_DesenfocarCommand();
            if (m != null)
                return m.Value;
            return 0;
        }
        /// <summary>
        /// Same pattern, for the first Brightness command.
        /// </summary>
        public double GetBrightnessCommandValue()
        {
            ManualAdjust m = this.FindManualAdjust_BrightnessCommand();
            if (m != null)
                return m.Value;
            return 0;
        }
        /// <summary>
        /// Same pattern, for the first Contrast command.
        /// </summary>
        public double GetContrastCommandValue()
        {
            ManualAdjust m = this.FindManualAdjust_ContrastCommand();
            if (m != null)
                return m.Value;
            return 0;
        }
        /// <summary>
        /// Same pattern, for the first Intensidad command.
        /// </summary>
        public double GetIntensidadCommandValue()
        {
            ManualAdjust m = this.FindManualAdjust_IntensidadCommand();
            if (m != null)
                return m.Value;
            return 0;
        }
        /// <summary>
        /// Reads the engine choice from HKLM. An empty key or value name falls back to the
        /// defaults. "KIS" or "True" gives KIS, "FENVAVIK" gives FENVAVIK, and anything else,
        /// including a missing key or a read error, gives NONE. The comparison is exact and
        /// case-sensitive after trimming.
        /// </summary>
        public static ImageLibraries LeerConfigPerfectlyClear(string clave, string campo)
        {
            // Starts as NONE, so any path that skips the assignments still returns NONE.
            ImageLibraries il = ImageLibraries.NONE;
            Microsoft.Win32.RegistryKey sk=null;
            string strvl = "";
            try
            {
                // Only empty strings are replaced; a null clave reaches OpenSubKey, which throws
                // ArgumentNullException, and the catch returns NONE.
                if (clave == string.Empty)
                    clave = "Software\\Fenvavik\\StationManager\\Entorno";
                
                if (campo == string.Empty)
                    campo = "ADVANCEDCOLOR";
                // Opened read-only; a missing key gives null and leaves strvl empty.
                sk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(clave, false);
                if ( sk != null)
                {
                    // With the empty-string default, a missing value reads as empty and falls
                    // through to NONE.
                    object temp = sk.GetValue(campo, string.Empty);
                        strvl = temp.ToString().Trim();
                }                  
                if (strvl == "KIS" || strvl=="True")
                    il = fenvavik.utils.Image.ImageLibraries.KIS;
                else if (strvl == "False")
                    il = fenvavik.utils.Image.ImageLibraries.NONE;
                else if (strvl == "FENVAVIK")
                    il = fenvavik.utils.Image.ImageLibraries.FENVAVIK;
                else il = fenvavik.utils.Image.ImageLibraries.NONE;
                return il;
            }
            catch (Exception)
            {
                return fenvavik.utils.Image.ImageLibraries.NONE; 
            }
            finally
            {
                // Closes the key on every path, including the returns in the try and the catch.
                if( sk != null)
                sk.Close();
            }
        }
        
    }
}

/*
 * Overlays an embedded PNG on photos with GDI+. Each entry point loads the overlay through
 * BitmapWaterMarck and builds ImageAttributes whose remap table and alpha matrix come from
 * OpacityImage. It then scales the overlay to a percentage of the photo's width while keeping the
 * overlay's aspect ratio, and draws it at percentage offsets from the top-left corner. The path
 * overload saves to disk and returns a bool, the Bitmap overload returns a new bitmap and leaves
 * its input unchanged, and DrawImageWaterMark paints onto the bitmap it is given.
 */
using System.Reflection;
using System.Drawing;
using System.IO;

namespace QuadaLor.WaterMark
{
    /// <summary>
    /// Quadalor water mark
    /// </summary>
    public class ImageWaterMark
    {
        /// <summary>
        /// Render image with image watermark
        /// </summary>
        /// <param name="orginalImage">image to watermark</param>
        /// <param name="config">configuration class wimage watrmark</param>
        /// <param name="newpath">new path</param>
        /// <returns></returns>
        public static bool RenderImageWaterMark(string orginalImage, ConfigImageWaterMark config, string newpath)
        {
            try
            {
                Image imgFoto = null;
                int imgHeight = 0;
                int imgWidth = 0;
                Image imgWaterMark = null;
                int WaterMarkWidth = 0;
                int WaterMarkHeight = 0;
                
                // Image.FromFile keeps the source file locked until the Image is disposed, which
                // is why imgFoto is disposed before the save below.
                imgFoto = Image.FromFile(orginalImage);
                imgWidth = imgFoto.Width;
                imgHeight = imgFoto.Height;
                // The photo is redrawn onto a fresh 32bpp premultiplied ARGB canvas of the same
                // pixel size and DPI, so drawing still works when the source has an indexed format
                // that Graphics.FromImage would reject.
                Bitmap bitmapM = new Bitmap(imgWidth, imgHeight, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
                bitmapM.SetResolution(imgFoto.HorizontalResolution, imgFoto.VerticalResolution);
                Graphics g = System.Drawing.Graphics.FromImage(bitmapM);

                // This copy of the overlay is used only for its dimensions and aspect ratio; a
                // second copy is loaded before resizing.
                imgWaterMark = new Bitmap(BitmapWaterMarck());

                WaterMarkWidth = imgWaterMark.Width;
                WaterMarkHeight = imgWaterMark.Height;
                
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
               
                // Explicit pixel source and destination rectangles copy the photo 1:1, whatever
                // its DPI.
                g.DrawImage(imgFoto, new Rectangle(0, 0, imgWidth, imgHeight), 0, 0, imgWidth, imgHeight, GraphicsUnit.Pixel);

                // bitmapP is a second canvas copied from bitmapM; the overlay is drawn only onto
                // it, and it is the bitmap that gets saved.
                Bitmap bitmapP = new Bitmap(bitmapM);
                bitmapP.SetResolution(imgFoto.HorizontalResolution, imgFoto.VerticalResolution);
                Graphics gp = System.Drawing.Graphics.FromImage(bitmapP);

                System.Drawing.Imaging.ImageAttributes cloneImageAttributesM = new System.Drawing.Imaging.ImageAttributes();

                System.Drawing.Imaging.ColorMap[] colorMapTransparent = new System.Drawing.Imaging.ColorMap[1];
                colorMapTransparent[0] = new System.Drawing.Imaging.ColorMap();
                // Color.FromArgb takes alpha, red, green, blue, so OpacityImage 90 remaps (165,
                // 165, 165, 0) to fully transparent; any component outside 0..255 throws
                // ArgumentException, so OpacityImage below 0 or above 255 makes the method return
                // false.
                colorMapTransparent[0].OldColor = System.Drawing.Color.FromArgb(255 - config.OpacityImage, 255 - config.OpacityImage, 255 - config.OpacityImage, 000);
                colorMapTransparent[0].NewColor = System.Drawing.Color.FromArgb(0, 0, 0, 000);
                cloneImageAttributesM.SetRemapTable(colorMapTransparent, System.Drawing.Imaging.ColorAdjustType.Bitmap);

                float porcentPerfectTransparent = 0;

                if (config.OpacityImage > 0)
                {
                    // Worked values: OpacityImage 90 gives (90 - 100) / 100 = -0.1 and 100 gives
                    // 0; when OpacityImage is 0 or negative the branch is skipped and the factor
                    // stays 0.
                    porcentPerfectTransparent = ((config.OpacityImage - 100) / 100.0F);
                }


                // Identity matrix except the alpha-to-alpha entry, so red, green and blue pass
                // through and only each overlay pixel's alpha is multiplied by the factor above.
                float[][] newPostColorM =
                       {new float[]{1.0f, 0.0f, 0.0f, 0.0f, 0.0f},
                        new float[]{0.0f, 1.0f, 0.0f, 0.0f, 0.0f},
                        new float[]{0.0f, 0.0f, 1.0f, 0.0f, 0.0f},
                        new float[]{0.0f, 0.0f, 0.0f, porcentPerfectTransparent, 0.0f},
                        new float[]{0.0f, 0.0f, 0.0f, 0.0f, 1.0f}};

                System.Drawing.Imaging.ColorMatrix newColoMatrixImageM = new System.Drawing.Imaging.ColorMatrix(newPostColorM);

                cloneImageAttributesM.SetColorMatrix(newColoMatrixImageM, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);//correccion


                // Integer division runs first: a 1050-pixel photo at 98 percent gives 1050 / 100 =
                // 10, then 10 * 98 = 980 rather than 1029, and a photo narrower than 100 pixels
                // gives 0, which makes the resize below throw and the method return false.
                WaterMarkWidth = imgWidth/100 * config.PercentImageWidth;
                // This value is replaced by the aspect-ratio height computed below, so
                // PercentImageHeigth does not affect the drawn size.
                WaterMarkHeight = imgHeight / 100 * config.PercentImageHeigth;
                // This ratio comes from the overlay image, so the next line sets the height
                // from the width and keeps the overlay's aspect ratio.
                float porcent = (float)imgWaterMark.Width / (float)imgWaterMark.Height;
                // Example: a 400 x 200 overlay gives a ratio of 2.0, so a width of 980 yields a
                // height of 490.
                WaterMarkHeight = (int)(WaterMarkWidth / porcent);

                imgWaterMark = new Bitmap(BitmapWaterMarck());
                // The overlay is resized to the computed width and height.
                imgWaterMark = new Bitmap(imgWaterMark, new Size(WaterMarkWidth, WaterMarkHeight));

                // Offsets truncate the same way: 1 percent of 1050 is 1050 / 100 * 1 = 10 pixels;
                // nothing keeps the overlay inside the photo, and GDI+ clips whatever falls
                // outside.
                int x = imgWidth / 100 * config.PercentImageLeft;
                int y = imgHeight / 100 * config.PercentImageTop;

                // Source and destination rectangles have the same size, so the only change at draw
                // time comes from the attributes.
                gp.DrawImage(imgWaterMark,
                   new Rectangle(x, y, WaterMarkWidth, WaterMarkHeight),
                   0, 0, WaterMarkWidth, WaterMarkHeight, GraphicsUnit.Pixel, cloneImageAttributesM);

                // Releases the lock on the source file so newpath may be the same path as
                // orginalImage; from here imgFoto refers to bitmapP.
                imgFoto.Dispose();
                imgFoto = bitmapP;

                g.Dispose();
                gp.Dispose();
                if(File.Exists(newpath))
                    File.Delete(newpath);
                // Image.Save(string) uses the image's RawFormat, and a bitmap built in memory has
                // no encoder for it, so GDI+ writes PNG data whatever extension newpath has.
                imgFoto.Save(newpath);
                cloneImageAttributesM.Dispose();
                bitmapM.Dispose();
                gp.Dispose();
                bitmapP.Dispose();
                imgFoto.Dispose();
                imgWaterMark.Dispose();

                imgFoto = null;
                g = null;
                gp = null;
                cloneImageAttributesM = null;
                bitmapM = null;
                gp = null;
                imgWaterMark = null;
                return true;
            }
            catch
            {
                // Any failure, including a missing source file, a missing resource, an invalid
                // size or opacity, or a failed save, ends here as false.
                return false;
            }
        }

        /// <summary>
        /// Bitmap image water mark
        /// </summary>
        /// <returns>return bitmap water mark fenvavik</returns>
        public static Bitmap BitmapWaterMarck() 
        {
            // The manifest name is the default namespace plus folder path plus file name, so
            // renaming or moving the embedded PNG makes GetManifestResourceStream return null and
            // the Bitmap constructor throw.
            Assembly asm = Assembly.GetExecutingAssembly();
            Stream myStream = asm.GetManifestResourceStream("QuadaLor.WaterMark.Img.Watermark_Fenvavik.png");
            // The stream stays open because a Bitmap created from a stream needs it for the
            // bitmap's lifetime; each call returns a new Bitmap that the caller owns.
            Bitmap imgWaterMark = new Bitmap(myStream);
            return imgWaterMark;
        }

        /// <summary>
        /// Render image with watermarck
        /// </summary>
        /// <param name="bmPhoto">bitmap image </param>
        /// <param name="config">configuration class watermark image</param>
        /// <returns>return bitmap with watermark</returns>
        public static Bitmap RenderImageWaterMark(Bitmap bmPhoto, ConfigImageWaterMark config)
        {
            // On success the caller owns the returned bitmap and must dispose it; any exception
            // yields null instead.
            try 
            {
                Image imgFoto = null;
                // Graphics.FromImage throws for indexed pixel formats, so such a bmPhoto takes the
                // null path.
                Graphics g = System.Drawing.Graphics.FromImage(bmPhoto);
                int WaterMarkWidth = 0;
                int WaterMarkHeight = 0;
                int initImg_W = 0;
                int initImg_H = 0;
                
                Image imgWaterMark = new Bitmap(BitmapWaterMarck());
                WaterMarkWidth = imgWaterMark.Width;
                WaterMarkHeight = imgWaterMark.Height;

                // The overlay is drawn onto this copy, not onto bmPhoto, so the caller's bitmap
                // keeps its pixels.
                Bitmap bitmapM = new Bitmap(bmPhoto);
                Graphics gp = Graphics.FromImage(bitmapM);

                System.Drawing.Imaging.ImageAttributes cloneImageAttributesM = new System.Drawing.Imaging.ImageAttributes();

                System.Drawing.Imaging.ColorMap[] colorMapTransparent = new System.Drawing.Imaging.ColorMap[1];
                colorMapTransparent[0] = new System.Drawing.Imaging.ColorMap();
                // Same remap color and alpha factor as the path overload, with the same 0..255
                // limit on OpacityImage.
                colorMapTransparent[0].OldColor = System.Drawing.Color.FromArgb(255 - config.OpacityImage, 255 - config.OpacityImage, 255 - config.OpacityImage, 000);
                colorMapTransparent[0].NewColor = System.Drawing.Color.FromArgb(0, 0, 0, 000);
                cloneImageAttributesM.SetRemapTable(colorMapTransparent, System.Drawing.Imaging.ColorAdjustType.Bitmap);

                float porcentPerfectTransparent = 0;

                if (config.OpacityImage > 0)
                {
                    porcentPerfectTransparent = ((config.OpacityImage - 100) / 100.0F);
                }

                float[][] newPostColorM =
                       {new float[]{1.0f, 0.0f, 0.0f, 0.0f, 0.0f},
                        new float[]{0.0f, 1.0f, 0.0f, 0.0f, 0.0f},
                        new float[]{0.0f, 0.0f, 1.0f, 0.0f, 0.0f},
                        new float[]{0.0f, 0.0f, 0.0f, porcentPerfectTransparent, 0.0f},
                        new float[]{0.0f, 0.0f, 0.0f, 0.0f, 1.0f}};

                System.Drawing.Imaging.ColorMatrix newColoMatrixImageM = new System.Drawing.Imaging.ColorMatrix(newPostColorM);

                cloneImageAttributesM.SetColorMatrix(newColoMatrixImageM, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);//correccion

                initImg_W = bmPhoto.Width;
                initImg_H = bmPhoto.Height;
                // Float arithmetic here, unlike the path overload: a 1050-pixel width at 98
                // percent gives 10.5 * 98 = 1029 after truncation, not 980.
                WaterMarkWidth = (int)((initImg_W / 100.0F) * config.PercentImageWidth);
                WaterMarkHeight = (int)((initImg_H / 100.0F) * config.PercentImageHeigth);
                float porcent = (float)imgWaterMark.Width / (float)imgWaterMark.Height;
                // The height from PercentImageHeigth is again replaced by one derived from the
                // overlay's aspect ratio.
                WaterMarkHeight = (int)(WaterMarkWidth / porcent);

                imgWaterMark = new Bitmap(BitmapWaterMarck());
                imgWaterMark = new Bitmap(imgWaterMark, new Size(WaterMarkWidth, WaterMarkHeight));
                int x = (int)((initImg_W / 100.0F) * config.PercentImageLeft);
                int y = (int)((initImg_H / 100.0F) * config.PercentImageTop);

                gp.DrawImage(imgWaterMark,
                   new Rectangle(x, y, WaterMarkWidth, WaterMarkHeight),
                   0, 0, WaterMarkWidth, WaterMarkHeight, GraphicsUnit.Pixel, cloneImageAttributesM);

                // bitmapM is returned to the caller, so it is not disposed here.
                imgFoto = bitmapM;
                
                //Release resource
                g.Dispose();
                gp.Dispose();
                imgWaterMark.Dispose();
                
                return (Bitmap)imgFoto;
            }
            catch 
            {
                // Null is the only failure signal; callers must check for it before using the
                // result.
                return null;
            }
           
        }

        /// <summary>
        /// Draw image water mark
        /// </summary>
        /// <param name="bmPhoto">bitmap image  </param>
        /// <param name="config">configuration class water mark image</param>
        public static void DrawImageWaterMark(Bitmap bmPhoto, ConfigImageWaterMark config)
        {
            
            // Exceptions are swallowed without any result, so a caller cannot tell whether the
            // watermark was drawn.
            try 
            {
                // Graphics.FromImage throws for an indexed-format bmPhoto, so nothing is drawn for
                // such a bitmap.
                Graphics g = System.Drawing.Graphics.FromImage(bmPhoto);
                int WaterMarkWidth = 0;
                int WaterMarkHeight = 0;
                int initImg_W = 0;
                int initImg_H = 0;

                // using disposes the loaded overlay when the block ends, even when an exception
                // leaves it early.
                using (Bitmap imgWaterMark = BitmapWaterMarck())
                {

                    WaterMarkWidth = imgWaterMark.Width;
                    WaterMarkHeight = imgWaterMark.Height;

                    // Drawing goes straight onto the caller's bitmap, so bmPhoto is modified in
                    // place.
                    Graphics gp = Graphics.FromImage(bmPhoto);

                    System.Drawing.Imaging.ImageAttributes ImageAttributes = new System.Drawing.Imaging.ImageAttributes();

                    System.Drawing.Imaging.ColorMap[] colorMapTransparent = new System.Drawing.Imaging.ColorMap[1];
                    colorMapTransparent[0] = new System.Drawing.Imaging.ColorMap();
                    colorMapTransparent[0].OldColor = System.Drawing.Color.FromArgb(255 - config.OpacityImage, 255 - config.OpacityImage, 255 - config.OpacityImage, 000);
                    colorMapTransparent[0].NewColor = System.Drawing.Color.FromArgb(0, 0, 0, 000);
                    ImageAttributes.SetRemapTable(colorMapTransparent, System.Drawing.Imaging.ColorAdjustType.Bitmap);

                    float porcentPerfectTransparent = 0;

                    if (config.OpacityImage > 0)
                    {
                        porcentPerfectTransparent = ((config.OpacityImage - 100) / 100.0F);
                    }

                    float[][] newPostColorM =
                           {new float[]{1.0f, 0.0f, 0.0f, 0.0f, 0.0f},
                        new float[]{0.0f, 1.0f, 0.0f, 0.0f, 0.0f},
                        new float[]{0.0f, 0.0f, 1.0f, 0.0f, 0.0f},
                        new float[]{0.0f, 0.0f, 0.0f, porcentPerfectTransparent, 0.0f},
                        new float[]{0.0f, 0.0f, 0.0f, 0.0f, 1.0f}};

                    System.Drawing.Imaging.ColorMatrix newColoMatrixImageM = new System.Drawing.Imaging.ColorMatrix(newPostColorM);

                    ImageAttributes.SetColorMatrix(newColoMatrixImageM, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);//correccion

                    initImg_W = bmPhoto.Width;
                    initImg_H = bmPhoto.Height;
                    // Float sizing as in the Bitmap overload; this height is again overwritten by
                    // the aspect-ratio height below.
                    WaterMarkWidth = (int)((initImg_W / 100.0F) * config.PercentImageWidth);
                    WaterMarkHeight = (int)((initImg_H / 100.0F) * config.PercentImageHeigth);
                    float porcent = (float)imgWaterMark.Width / (float)imgWaterMark.Height;
                    WaterMarkHeight = (int)(WaterMarkWidth / porcent);

                    // Scales the overlay loaded above directly, without reloading it from the
                    // resource.
                    Image imWaterMark = new Bitmap(imgWaterMark, new Size(WaterMarkWidth, WaterMarkHeight));
                    int x = (int)((initImg_W / 100.0F) * config.PercentImageLeft);
                    int y = (int)((initImg_H / 100.0F) * config.PercentImageTop);

                    gp.DrawImage(imWaterMark,
                       new Rectangle(x, y, WaterMarkWidth, WaterMarkHeight),
                       0, 0, WaterMarkWidth, WaterMarkHeight, GraphicsUnit.Pixel, ImageAttributes);

                    //Release resource
                    g.Dispose();
                    gp.Dispose();
                    imWaterMark.Dispose();
                    
                }
            }
            catch 
            {
                
            }

           
        }

    }

}

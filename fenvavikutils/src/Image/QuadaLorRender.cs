using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.IO;
using Leadtools;
using Leadtools.ImageProcessing.Color;
using Leadtools.Codecs;

namespace fenvavik.utils.Image 
{
    public partial class QuadaLorRender
    {
        /// <summary>
        /// Image colocation type inside Paper Sheet
        /// </summary>
        public enum ImageToPaperAdjust
        {
            /// <summary>
            /// Adjust image to paper sheet borders
            /// </summary>
            AdjustImageToPaper,
            /// <summary>
            /// Adjust image to paper sheet borders, image will
            /// be cropped if not fit into the paper proportions
            /// </summary>
            FillImageInPaper,

            /// <summary>
            /// Adjust paper sheet to image proportions, sheet with will be maintained
            /// </summary>
            AdjustPaperToImageSizeKeepWidth,

            /// <summary>
            /// Adjust paper sheet to image proportions, sheet height will be maintained
            /// </summary>
            AdjustPaperToImageSizeKeepHeight,

            /// <summary>Names PelbeRa gives them: the whole image inside the paper, the paper filled, the paper's width kept</summary>
            Uniform = AdjustImageToPaper,
            Mosaic = FillImageInPaper,
            Horizontal = AdjustPaperToImageSizeKeepWidth
        };

        // Used for testing if image ratio and paper ratio are the same
        // if inside this limits they are considered to be equals
        private const double ratioEqualOffset =0.005;

        private ImageProcessing improc = null;

        public QuadaLorRender(){		}

        /// <summary>
        /// Constructor with provider of fenvavik or imax extended image lib.
        /// You must care of deleting this fenvavik lib after use it
        /// </summary>
        /// <param name="improc"></param>
        public QuadaLorRender(ImageProcessing improc)
        {
            this.improc = improc;
        }
		
		/// <summary>
		/// Genera un bitmap con una imagen ajustada a la hoja
		/// esta ajuste puede ser de varias maneras. El fichero de salida
		/// será del mismo tamaño que el tamaño de la hoja expresado en pixels
		/// </summary>
		/// <param name="image"></param>
		/// <param name="backColor"></param>
		/// <param name="paperSheet"></param>
		/// <param name="adjust"></param>
		/// <param name="changedPaperSheet"></param>
		/// <returns></returns>
		public Bitmap BitmapRenderGdiPlus(Bitmap image, 
			Color backColor, Sheet paperSheet, 
			ImageToPaperAdjust adjust, out Sheet changedPaperSheet)
		{
			// Calculate tamano de destino en pixels
			Size size = ImageProcessing.CalculatePixelsStatic(paperSheet.Dpi,
				paperSheet.PaperWidth, paperSheet.PaperHeight);

			// This starts equal to the canvas size. Only the paper-to-image modes overwrite it,
			// through their out parameter.
			Size finalSize = new Size(size.Width,size.Height);

			// Si tienen el mismo tamano no hacemos nada mas
			if( Math.Abs(size.Width-image.Width)<=1 &&
				Math.Abs(size.Height-image.Height)<=1 &&
				paperSheet.BorderWidth==0)
			{
				// The copy is made even when the input is returned unchanged, so callers always
				// receive a Sheet distinct from the one they passed.
				changedPaperSheet = new Sheet(paperSheet);
				// The caller's bitmap itself is returned here, so callers must compare the result
				// with the input before disposing either one.
				return image;
			}

			Bitmap bmpOut = null;

			try {
				bmpOut = new Bitmap(
					size.Width,size.Height,image.PixelFormat);
			} catch(ArgumentException ae) {
				// Bitmap throws ArgumentException when GDI+ cannot allocate the canvas. Very large
				// sheets at high dpi hit this first.
				throw new ArgumentException("Output image is too Big", ae);
			}
			
			Graphics g = null;
			try{
				g = Graphics.FromImage(bmpOut);
			}
			catch{
				// Graphics.FromImage fails for some pixel formats, such as indexed ones. Falling
				// back to 32bpp ARGB keeps rendering possible at the cost of the source format.
				bmpOut = new Bitmap(
					size.Width,size.Height,PixelFormat.Format32bppArgb);
				g = Graphics.FromImage(bmpOut);
			}
			g.Clear(backColor);
		
			// Copiamos y ajustamos a la hoja
			bool paperChanged = false;

			switch (adjust)
			{
				case ImageToPaperAdjust.AdjustImageToPaper:
					RenderAdjustImageToPaperGdiPlus(g, size, image, 
						paperSheet.Dpi, paperSheet.BorderWidth, paperSheet.BorderColor);
					break;
				case ImageToPaperAdjust.FillImageInPaper:
					RenderFillImageInPaperGdiPlus(g, size, image, 
						paperSheet.Dpi, paperSheet.BorderWidth, paperSheet.BorderColor);					
					break;
				case ImageToPaperAdjust.AdjustPaperToImageSizeKeepWidth:
				case ImageToPaperAdjust.AdjustPaperToImageSizeKeepHeight:
					paperChanged = RenderAdjustPaperToImageGdiPlus(g, size, image, 
						paperSheet.Dpi, paperSheet.BorderWidth, paperSheet.BorderColor, 
						adjust, out finalSize);	
					break;
			}

			// post render, calculate changes in paper
			if(paperChanged)
			{
				changedPaperSheet = new Sheet(paperSheet);
				
				// Pixels are converted back to millimetres at 25.4 mm per inch. For example, 1800
				// px at 300 dpi gives 152.4, which is rounded to 152.
				changedPaperSheet.PaperWidth = (int)Math.Round( finalSize.Width*25.4/
					paperSheet.Dpi);
				changedPaperSheet.PaperHeight = (int)Math.Round( finalSize.Height*25.4/
					paperSheet.Dpi);
			}
			else
			{
				changedPaperSheet = new Sheet(paperSheet);
			}

			g.Dispose();
			return bmpOut;
		}

        /// <summary>
        /// Reads an image, convert it to this paperSheet and
        /// returns a Bitmap with the image.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
		public Bitmap BitmapRenderGdiPlus(string fileName, Color backColor, 
			Sheet paperSheet, ImageToPaperAdjust adjust, out Sheet changedPaperSheet)
		{
			if( fileName == null)
			{
				throw new NullReferenceException("Filename is null");
			}
			if(!File.Exists(fileName))
			{
				throw new ArgumentException(
					string.Format("File {0} doesn't exist",fileName));
			}
			Bitmap srcImage = null;
			if(improc==null)
			{
				srcImage = new Bitmap(fileName);
			}
			else
			{
				srcImage = improc.LoadImageAsBitmap(fileName);
			}

			Bitmap ret = BitmapRenderGdiPlus(srcImage, backColor, 
				paperSheet, 
				adjust, out changedPaperSheet);
			
			// Disposing is skipped when the render returned the loaded bitmap itself, because that
			// object is now the caller's result.
			if(ret!=srcImage)
				srcImage.Dispose();
			return ret;
		}
		
        /// <summary>
        /// Writes an output image based on the params
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="outFileName"></param>
        /// <param name="jpegQuality"></param>
        /// <param name="backColor"></param>
        /// <param name="paperSheet"></param>
        /// <param name="adjust"></param>
        /// <param name="changedPaperSheet"></param>
		public void BitmapRenderGdiPlus(string fileName, 
			string outFileName, int jpegQuality, 
			Color backColor, Sheet paperSheet, ImageToPaperAdjust adjust, 
			out Sheet changedPaperSheet)
		{
			Bitmap outImage = BitmapRenderGdiPlus(fileName, backColor, 
				paperSheet, adjust, out changedPaperSheet);
			// Save the bitmap to disk, must be JPEG
			ImageProcessing.SaveBitmapAsJpeg(outImage,outFileName,jpegQuality);
			outImage.Dispose();
		}

		/// <summary>
		/// Render image to canvas inside paper position.
		/// Take into account paper orientation and image orientation
		/// </summary>
		/// <param name="canvasSize"></param>
		private void RenderAdjustImageToPaperGdiPlus(Graphics g, Size canvasSize, 
			Bitmap image, 
			int dpi, int borderWidth, Color borderColor)
		{
			// Sizes and Ratios
			int paperLength = Math.Max(canvasSize.Width, canvasSize.Height);
			int paperMinor = Math.Min(canvasSize.Width, canvasSize.Height);
			int imageLength = Math.Max(image.Width, image.Height);
			int imageMinor = Math.Min(image.Width, image.Height);

			// Both ratios are minor over major side, so they lie in (0, 1] whatever the
			// orientation. A zero-sized canvas or image divides by zero here.
			double paperRatio = ((double)paperMinor)/paperLength;
			double imageRatio = ((double)imageMinor)/imageLength;
			double ratioDiff = Math.Abs(paperRatio-imageRatio);
	
			// Calculo del borde en pixels
			int hborder = (int)((double)borderWidth/25.4*dpi);

			// Las ratio imagen y paper en ambos casos es portrait o landscape
			RotateImage(canvasSize, image);

			// Inside Paper Image Adjust
			if(ratioDiff>ratioEqualOffset)
			{
				// Diferente ratio, ajustamos el lado mayor o menor
				// dejando los bordes todo alrededor, colocamos la imagen el la parte central del papel
				if(imageRatio<paperRatio)
				{ 	
					// imagen mas estrecha, ajustamos el lado mayor
					imageLength = paperLength-2*hborder;
					// The narrower image is fitted to the long side and centred on the short side.
					// The long-side length drawn comes from the canvas, not from imageLength.
					imageMinor = (int)Math.Round(imageRatio * imageLength );
					// Repecto del lado menor, imagen entraria en paper
					// calculamos la posicion de inicio de la imagen
					// para que quede centrada en el papel
					int offset = (paperMinor - 2*hborder - imageMinor)/2;
					if(canvasSize.Width>canvasSize.Height)
					{
						g.DrawImage(image, hborder, hborder+offset, 
							canvasSize.Width-2*hborder, imageMinor);
						
					}
					else
					{
						g.DrawImage(image, hborder+offset, hborder, 
							imageMinor, canvasSize.Height-2*hborder);
					}

				}
				else
				{ 
					// imagen mas disforme, ajustamos el lado menor
					imageMinor = paperMinor-2*hborder;
					// Dividing by a ratio below 1 lengthens the long side. For example, a minor
					// side of 1000 with ratio 0.5 gives 2000.
					imageLength = (int)Math.Round(imageMinor / imageRatio );
					// Respecto del lado mayor, imagen entraria en paper
					// calculamos la posicion de inicio de la imagen
					// para que quede centrada en el papel
					int offset = (paperLength - 2*hborder - imageLength)/2;
					if(canvasSize.Width>canvasSize.Height)
					{
						g.DrawImage(image, hborder+offset, hborder, 
							imageLength, canvasSize.Height-2*hborder);
						
					}
					else
					{
						g.DrawImage(image, hborder, hborder+offset, 
							canvasSize.Width-2*hborder, imageLength);
					}
				}
			}
			// Ajuste exacto de imagen de la misma proporcion
			else
			{
				DrawImageSameRatio(g, image, hborder, canvasSize);
			}

			// Border
			DrawBorder(g, canvasSize, hborder, borderColor);
		}


		/// <summary>
		/// Render image to canvas inside paper position.
		/// Take into account paper orientation and image orientation
		/// </summary>
		/// <param name="canvasSize"></param>
		private void RenderFillImageInPaperGdiPlus(Graphics g, Size canvasSize, 
			Bitmap image, 
			int dpi, int borderWidth, Color borderColor)
		{
			// Sizes and Ratios
			int paperLength = Math.Max(canvasSize.Width, canvasSize.Height);
			int paperMinor = Math.Min(canvasSize.Width, canvasSize.Height);
			int imageLength = Math.Max(image.Width, image.Height);
			int imageMinor = Math.Min(image.Width, image.Height);

			double paperRatio = ((double)paperMinor)/paperLength;
			double imageRatio = ((double)imageMinor)/imageLength;
			double ratioDiff = Math.Abs(paperRatio-imageRatio);
	
			// Calculo del borde en pixels
			int hborder = (int)((double)borderWidth/25.4*dpi);

			// Las ratio imagen y paper en ambos casos es portrait o landscape
			RotateImage(canvasSize, image);

			// Inside Paper Image Adjust
			if(ratioDiff>ratioEqualOffset)
			{
				// Diferente ratio, ajustamos el lado mayor o menor
				// dejando los bordes todo alrededor, colocamos la imagen el la parte central del papel
				if(imageRatio<paperRatio)
				{ 	
					// imagen mas estrecha, ajustamos el lado menor
					imageMinor = paperMinor-2*hborder;
					// Fill mode swaps the fitting rule: the side that would leave a gap is filled.
					// The long side then overflows, and the negative offset crops it evenly at
					// both ends.
					imageLength = (int)Math.Round(imageMinor / imageRatio );
					// Respecto del lado mayor, imagen se troceara
					// calculamos la posicion de inicio de la imagen
					// para que quede centrada en el papel
					int offset = (paperLength - 2*hborder - imageLength)/2;
					if(canvasSize.Width>canvasSize.Height)
					{
						// Here the offset is not shifted by hborder, unlike the fit mode, so the
						// centred overflow is measured from the canvas edge.
						g.DrawImage(image, offset, hborder, 
							imageLength, canvasSize.Height-2*hborder);
					}
					else
					{
						g.DrawImage(image, hborder, offset, 
							canvasSize.Width-2*hborder, imageLength);
					}

				}
				else
				{ 
					// imagen mas disforme, ajustamos el lado mayor
					imageLength = paperLength - 2*hborder;
					imageMinor = (int)Math.Round(imageRatio * imageLength );
					// Respecto del lado menor, imagen se troceara
					// calculamos la posicion de inicio de la imagen
					// para que quede centrada en el papel
					int offset = (paperMinor - 2*hborder - imageMinor)/2;
					if(canvasSize.Width>canvasSize.Height)
					{
						g.DrawImage(image, hborder, offset, 
							canvasSize.Width-2*hborder, imageMinor);
					}
					else
					{
						g.DrawImage(image, offset, hborder, 
							imageMinor, canvasSize.Height-2*hborder);
					}
				}
			}
			// Ajuste exacto de imagen de la misma proporcion
			else
			{
				DrawImageSameRatio(g, image, hborder, canvasSize);
			}

			// No transform is set in this method, so this only clears any transform already on the
			// Graphics.
			g.ResetTransform();

            // Border
            DrawBorder(g, canvasSize, hborder, borderColor);
        }

		/// <summary>
		/// The paper takes the image's proportions, keeping its width or its height: the image fills the
		/// canvas (inside the border) and finalSize is the canvas the new paper holds, to which the
		/// canvas is stretched when drawn at the new paper size. True when the paper changed.
		/// </summary>
		private bool RenderAdjustPaperToImageGdiPlus(Graphics g, Size canvasSize,
			Bitmap image, int dpi, int borderWidth, Color borderColor,
			ImageToPaperAdjust adjust, out Size finalSize)
		{
			int hborder = (int)((double)borderWidth/25.4*dpi);
			DrawImageSameRatio(g, image, hborder, canvasSize);
			DrawBorder(g, canvasSize, hborder, borderColor);

			if(adjust == ImageToPaperAdjust.AdjustPaperToImageSizeKeepWidth)
				finalSize = new Size(canvasSize.Width, 2*hborder + (int)Math.Round(
					(double)(canvasSize.Width-2*hborder)*image.Height/image.Width));
			else
				finalSize = new Size(2*hborder + (int)Math.Round(
					(double)(canvasSize.Height-2*hborder)*image.Width/image.Height), canvasSize.Height);
			return finalSize != canvasSize;
		}

		private void DrawImageSameRatio(Graphics g, Bitmap image, int borderPixelWidth, Size canvasSize)
		{
			g.DrawImage(image, borderPixelWidth, borderPixelWidth,
				canvasSize.Width-2*borderPixelWidth,canvasSize.Height-2*borderPixelWidth);
		}

		private void DrawBorder(Graphics g, Size canvasSize, int borderPixelWidth, Color borderColor)
		{
			// Border
			if(borderPixelWidth>0)
			{
				SolidBrush br = new SolidBrush(borderColor);

				// The four strips overlap at the corners, which is harmless with an opaque brush.
				g.FillRectangle(br,0,0,
					canvasSize.Width,borderPixelWidth);
				
				g.FillRectangle(br,0,0,
					borderPixelWidth,canvasSize.Height);

				g.FillRectangle(br,0,canvasSize.Height-borderPixelWidth,
					canvasSize.Width,borderPixelWidth);
				
				g.FillRectangle(br,canvasSize.Width-borderPixelWidth,0,
					borderPixelWidth,canvasSize.Height);
			}
		}

		/// <summary>
		/// The canvas counts as landscape only when it is strictly wider. Square canvases take the
		/// portrait branch, and square images are never rotated.
		/// </summary>
		private void RotateImage(Size canvasSize, Bitmap image)
		{
			// Las ratio imagen y paper en ambos casos es portrait o landscape
			if(canvasSize.Width > canvasSize.Height) 
			{
				// La imagen es portrait y el paper es landscape, rotate image
				if(image.Width < image.Height)
					image.RotateFlip(RotateFlipType.Rotate270FlipNone);
			}
			else
			{
				// La imagen es landscape y el paper es portrait, rotate image
				if(image.Height < image.Width)
					image.RotateFlip(RotateFlipType.Rotate90FlipNone);
			}
		}

	}

    /// <summary>
    /// Base Paper Sheet
    /// </summary>
    public class Sheet
    {
        /// <summary>
        /// Paper width in millimeters
        /// </summary>
        public double PaperWidth;
        /// <summary>
        /// Paper height in millimeters
        /// </summary>
        public double PaperHeight;
        /// <summary>
        /// Dpi of the output image for this sheet
        /// </summary>
        public int Dpi;
        /// <summary>
        /// Border width in millimeters
        /// </summary>
        public int BorderWidth;
        /// <summary>
        /// Border color if any
        /// </summary>
        public System.Drawing.Color BorderColor;

        /// <summary>
        /// Default constructor for xml serializacion
        /// </summary>
        public Sheet()
        {
        }

        /// <summary>
        /// Constructor for a paper sheet
        /// </summary>
        /// <param name="pw"></param>
        /// <param name="ph"></param>
        /// <param name="dpi"></param>
        /// <param name="bw"></param>
        /// <param name="bc"></param>
        public Sheet(double pw, double ph, int dpi, int bw, System.Drawing.Color bc)
        {
            PaperWidth = pw;
            PaperHeight = ph;
            Dpi = dpi;
            BorderWidth = bw;
            BorderColor = bc;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="other"></param>
        public Sheet(Sheet other)
        {
            PaperWidth = other.PaperWidth;
            PaperHeight = other.PaperHeight;
            Dpi = other.Dpi;
            BorderWidth = other.BorderWidth;
            BorderColor = other.BorderColor;
        }
    }
}

using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace Fenvavik.MediaManager.Utilities
{
	public sealed class ImageUtils
	{
		private ImageUtils() {}
		
		public static System.Drawing.Imaging.ImageFormat GetFormatFromCodec(ImageCodecInfo encoder)
		{
			ImageFormat format;
			
			format = ImageFormat.Jpeg;
			// Only the five GDI+ formats below are known. Any other codec throws.
			if (format.Guid == encoder.FormatID)
				return format;
			
			format = ImageFormat.Png;
			if (format.Guid == encoder.FormatID)
				return format;
			
			format = ImageFormat.Tiff;
			if (format.Guid == encoder.FormatID)
				return format;
			
			format = ImageFormat.Bmp;
			if (format.Guid == encoder.FormatID)
				return format;
			
			format = ImageFormat.Gif;
			if (format.Guid == encoder.FormatID)
				return format;
			
			throw new ArgumentException("Unknown codec");
		}
		
		public static string GetFileExtensionFromFormat(ImageFormat format)
		{
			if (format.Equals(ImageFormat.Png))
				return ".png";
			else if (format.Equals(ImageFormat.Jpeg))
				return ".jpg";
			else if (format.Equals(ImageFormat.Bmp))
				return ".bmp";
			else if (format.Equals(ImageFormat.Tiff))
				return ".tif";
			else if (format.Equals(ImageFormat.Gif))
				return ".gif";
			
			throw new ArgumentException("Unknown image format");
		}
		
		public static ImageFormat GetFormatFromFileExtension(string extension)
		{
			if (extension == null)
				throw new ArgumentNullException("extension");
			
			// Matching is by substring, so "jpg", ".JPG" and "photo.jpg" all work. The first hit
			// wins, so an input holding both "png" and "jpg" gives Png. The "tiff" check is never
			// reached because "tif" matches first.
			extension = extension.ToLower();
			
			if (extension.IndexOf("png") >= 0)
				return ImageFormat.Png;
			else if (extension.IndexOf("jpg") >= 0)
				return ImageFormat.Jpeg;
			else if (extension.IndexOf("jpeg") >= 0)
				return ImageFormat.Jpeg;
			else if (extension.IndexOf("bmp") >= 0)
				return ImageFormat.Bmp;
			else if (extension.IndexOf("tif") >= 0)
				return ImageFormat.Tiff;
			else if (extension.IndexOf("tiff") >= 0)
				return ImageFormat.Tiff;
			else if (extension.IndexOf("gif") >= 0)
				return ImageFormat.Gif;
			
			throw new ArgumentException("Unknown image extension");
		}
		
		public static ImageCodecInfo GetCodecJpeg()
		{
			// The MIME match is case-insensitive. The list searched is the decoder list, and the
			// result is used to encode.
			return GetCodecFromMime("image/jpeg");
		}
		
		public static ImageCodecInfo GetCodecPng()
		{
			return GetCodecFromMime("image/png");
		}
		
		public static ImageCodecInfo GetCodecFromMime(string mimeType)
		{
			foreach (ImageCodecInfo info in ImageCodecInfo.GetImageDecoders())
			{
				if (string.Compare(info.MimeType, mimeType, true) == 0)
					return info;
			}
			
			throw new ArgumentException("Unknown image mime type");
		}
		
		public static ImageCodecInfo GetCodecFromFormat(ImageFormat format)
		{
			// Searches decoders by format GUID. The first match wins, and an unknown format
			// throws.
			foreach (ImageCodecInfo info in ImageCodecInfo.GetImageDecoders())
			{
				if (format.Guid == info.FormatID)
					return info;
			}
			
			throw new ArgumentException("Unknown image format");
		}
		
		public static void SaveImage(Image image, string filePath, ImageFormat format, int jpegQuality)
		{
			if (image == null)
				throw new ArgumentNullException("image");
			
			if (filePath == null)
				throw new ArgumentNullException("filePath");
			
			// Only JPEG gets an explicit quality. Other formats use the encoder defaults, and
			// jpegQuality is ignored.
			if (!ImageFormat.Jpeg.Equals(format))
				image.Save(filePath, format);
			else
			{
				EncoderParameters encParms = new EncoderParameters(1);
				// Quality must be passed as a long, clamped to 0..100. For example, 150 becomes
				// 100.
				encParms.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)ClampJpegQuality(jpegQuality));
				image.Save(filePath, ImageUtils.GetCodecJpeg(), encParms);
			}
		}
		
		public static void SaveImage(Image image, Stream stream, ImageFormat format, int jpegQuality)
		{
			if (image == null)
				throw new ArgumentNullException("image");
			
			if (stream == null)
				throw new ArgumentNullException("stream");
			
			if (!ImageFormat.Jpeg.Equals(format))
				image.Save(stream, format);
			else
			{
				EncoderParameters encParms = new EncoderParameters(1);
				encParms.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)ClampJpegQuality(jpegQuality));
				image.Save(stream, ImageUtils.GetCodecJpeg(), encParms);
			}
		}
		
		/// <summary>
		/// Clamps the value to the range [0, 100]
		/// </summary>
		public static int ClampJpegQuality(int jpegQuality)
		{
			if (jpegQuality < 0)
				jpegQuality = 0;
			else if (jpegQuality > 100)
				jpegQuality = 100;
			
			return jpegQuality;
		}
		
		/// <summary>
		/// Es recomendable realizar esta opera antes de modificar una
		/// imagen, pues es posible que el formato de píxel original no
		/// permita edición.
		/// </summary>
		/// <param name="image">The source image to clone.</param>
		public static Bitmap CloneImage32Argb(Image image)
		{
			// Drawing in pixel units gives a 1:1 copy. The source resolution is set first, so the
			// copy keeps the same physical size.
			Rectangle rect = new Rectangle(0, 0, image.Width, image.Height);
			Bitmap dest = new Bitmap(rect.Width, rect.Height, PixelFormat.Format32bppArgb);

			// Copy the resolution metadata
			dest.SetResolution(image.HorizontalResolution, image.VerticalResolution);

			// Copy image data
			using (Graphics graph = Graphics.FromImage(dest))
				graph.DrawImage(image, rect, 0, 0, rect.Width, rect.Height, GraphicsUnit.Pixel);

			return dest;
		}
		
		public static RectangleF SizeFToRectangleF(SizeF size)
		{
			return new RectangleF(0, 0, size.Width, size.Height);
		}
		
		public static RectangleF SizeToRectangleF(Size size)
		{
			return new RectangleF(0, 0, size.Width, size.Height);
		}
		
		/// <summary>
		/// Fits the image inside a square of thumbnailSize pixels. An image that already fits is
		/// copied at full size, never enlarged.
		/// </summary>
		public static Image CreateThumbnail(Image originalImage, int thumbnailSize)
		{
			Size originalSize = originalImage.Size;
			
			if (originalSize.Width <= thumbnailSize && originalSize.Height <= thumbnailSize)
				return CloneImage32Argb(originalImage);

			// Keeps the aspect ratio. For example, a 4000x3000 image with a size of 200 gives
			// about 200x150.
			Size thumbnailSizeFitted = Fitting.FitFrame(new Size(thumbnailSize, thumbnailSize), originalSize, FittingOptions.Preserve);
			
			Bitmap thumbnail = new Bitmap(thumbnailSizeFitted.Width, thumbnailSizeFitted.Height, PixelFormat.Format32bppArgb);
			
			using (Graphics graphics = Graphics.FromImage(thumbnail))
			{
				graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				graphics.DrawImage(originalImage, SizeFToRectangleF(thumbnailSizeFitted), SizeToRectangleF(originalSize), GraphicsUnit.Pixel);
			}
			
			return thumbnail;
		}
		
		/// <summary>
		/// Verifica si la imagen dada, en píxeles, satisface la resolución
		/// mínima de salida especificada por dpi. Esta función es útil para
		/// validar que la resolución de una imagen sea suficiente para su
		/// impresión en un tamaño determinado.
		/// </summary>
		/// <param name="imageSizePx">Tamañi o de la imagen en unidades de píxel.</param>
		/// <param name="scaleFactor">Factor de escala a aplicar.</param>
		/// <param name="frameSizeMm">Tamaño físico del cuadro en milímetros.</param>
		/// <param name="minimunDpi">Resolución mínima solicitada.</param>
		public static bool HasEnoughResolution(Size imageSizePx, float scaleFactor, SizeF frameSizeMm, float minimunDpi)
		{
			// You can check if an image satifies a minimun resulution by simply multiplying 
			// requested with by requested height requested resolution by requested and comparing 
			// with requested

			long area = (long)(0.5 + (double)scaleFactor * frameSizeMm.Width * UnitsUtils.MmToInchDouble * minimunDpi *
				frameSizeMm.Height * UnitsUtils.MmToInchDouble * minimunDpi);

			// Each side is widened to long before multiplying, so large images do not overflow
			// int.
			long imageArea = (long)imageSizePx.Width * (long)imageSizePx.Height;

			return imageArea >= area;
		}
		
		public static SizeF GetImageSizeMm(Size imageSize, float dpi)
		{
			return new SizeF(
				UnitsUtils.PixToMmFlt(imageSize.Width, dpi),
				UnitsUtils.PixToMmFlt(imageSize.Height, dpi)
				);
		}
		
		public static SizeF GetImageSizeMm(Size imageSize, Graphics graphics)
		{
			return GetImageSizeMm(imageSize, graphics.DpiX);
		}
		
		public static Size GetImageSizePix(SizeF frameSize, float dpi)
		{
			// Truncates toward zero, so partial pixels are dropped.
			return new Size(
				(int)UnitsUtils.MmToPixFlt(frameSize.Width, dpi),
				(int)UnitsUtils.MmToPixFlt(frameSize.Height, dpi)
				);
		}

		#region Image rotation and flip
		/// <summary>
		/// factor is the number of quarter turns. Positive values turn clockwise (GDI+ Rotate90 is
		/// clockwise), and negative values turn the other way. Values outside -3..3, including ±4,
		/// give an unrotated copy. The source is always copied, so the caller owns the returned
		/// bitmap.
		/// </summary>
		public static Bitmap RotateFlipImage(Image imagen, int factor)
		{
			RotateFlipType rotType;
			switch (factor)
			{
				case 1:
					rotType = RotateFlipType.Rotate90FlipNone;
					break;
				
				case 2:
					rotType = RotateFlipType.Rotate180FlipNone;
					break;

				case 3:
					rotType = RotateFlipType.Rotate270FlipNone;
					break;

				case -1:
					rotType = RotateFlipType.Rotate270FlipNone;
					break;

				case -2:
					rotType = RotateFlipType.Rotate180FlipNone;
					break;

				case -3:
					rotType = RotateFlipType.Rotate90FlipNone;
					break;

				default:
					rotType = RotateFlipType.RotateNoneFlipNone;
					break;
			}

			Bitmap bmp = CloneImage32Argb(imagen);

			if (RotateFlipType.RotateNoneFlipNone == rotType)
				return bmp;

			// Efectúa la orientación si es necesario para que el ángulo sea múltiplo de 90 grados
			bmp.RotateFlip(rotType);

			return bmp;
		}
		
		public static Bitmap RotateFlipImage(Image imagen, float angulo)
		{
			// The cast truncates, so 135 degrees becomes one quarter turn. RotateImage sends only
			// exact multiples of 90 here.
			return RotateFlipImage(imagen, (int)(angulo / 90));
		}

		public static Bitmap RotateImage(Image imagen, float angulo)
		{
			if (imagen == null)
				throw new ArgumentNullException("imagen");

			// Los valores de ángulo menores que cero y mayores que 360 se llevan 
			// al rango [0, 360> por ser estas representaciones redunantes del mismo ángulo
			if (System.Math.Abs(angulo) >= 360)
				angulo %= 360;

			// Si el ángulo es un múltiplo de 90 grados bastará con efectuar la
			// operación de orientación y posterior reflexión si es necesaria
			if (0 == angulo % 90)
				return RotateFlipImage(imagen, angulo);

			// For a free angle, rotate the corners and size the output to their bounding box.
			// Moving the corners by the box origin puts the rotated image fully inside the new
			// bitmap.
			RectangleF rectangulo = new RectangleF(0, 0, imagen.Width, imagen.Height);

			PointF[] vertices = GeometryUtils.RotateRectangle(rectangulo, angulo);
			rectangulo = GeometryUtils.GetBoundingBox(vertices);

			// Traslada al cuadro de imagen enmarcador
			GeometryUtils.OffsetVertices(vertices, -rectangulo.X, -rectangulo.Y);

			// Crea la imagen transformada
			Bitmap dest = new Bitmap((int)(0.5f + rectangulo.Width), (int)(0.5f + rectangulo.Height), PixelFormat.Format32bppArgb);

			using (Graphics graphics = Graphics.FromImage(dest))
			{
				// DrawImage with three points maps them to the upper-left, upper-right and
				// lower-left corners. This assumes RotateRectangle returns the corners in order,
				// with index 3 as the lower-left.
				PointF[] destPoints = new PointF[3];
				destPoints[0] = vertices[0];
				destPoints[1] = vertices[1];
				destPoints[2] = vertices[3];

				graphics.DrawImage(imagen, destPoints);
			}

			// Copia los metadatos de resolución, pues no se heredan en la operación GDI+ DrawImage
			dest.SetResolution(imagen.HorizontalResolution, imagen.VerticalResolution);

			return dest;
		}

		public static Size GetRotatedImageSize(Size tamañoOriginal, float angulo)
		{
			// First we need to guess the whole size of the desired image
			RectangleF rect = GetRotatedImageBoundingBox(tamañoOriginal, angulo);

			// Truncates, while RotateImage rounds. For a free angle the two sizes can differ by
			// one pixel.
			return new Size((int)rect.Width, (int)rect.Height);
		}

		public static RectangleF GetRotatedImageBoundingBox(Size imageSize, float angle)
		{
			// Los valores de ángulo menores que cero y mayores que 360 se llevan 
			// al rango [0, 360> por ser estas representaciones redunantes del mismo ángulo
			if (System.Math.Abs(angle) >= 360)
				angle %= 360;

			// Si el ángulo es un múltiplo de 90 grados el tamaño resultante puede compararse empleando la orientación
			if (0 == angle % 90)
			{
				// For example, 90 degrees swaps the sides: 400x300 gives 300x400.
				int t = (int)(angle / 90);
				switch (t)
				{
					case 1:
					case -1:
					case 3:
					case -3:
						// El ángulo de 90 grados produce tamaño diferente
						return new RectangleF(0, 0, imageSize.Height, imageSize.Width);

					case 0:
					case 2:
					case -2:
					default:
						// El ángulo de 180 grados no produce tamaño diferente
						return new RectangleF(0, 0, imageSize.Width, imageSize.Height);

				}
			}

			// Con ángulos de rotación no múltiplos de 90 grados, es necesario aplicar algoritmo algo más largo

			// Creación de un rectángulo con la forma de la imagen
			RectangleF rect = new RectangleF(0, 0, imageSize.Width, imageSize.Height);

			// Cálculo de los vértices del rectángulo rotado
			PointF[] vertices = GeometryUtils.RotateRectangle(rect, angle);

			// Cálculo del recuadro enmarcador del rectángulo inclinado
			rect = GeometryUtils.GetBoundingBox(vertices);

			// Se traslada para que el rectángulo se sitúe en el punto 0, 0
			GeometryUtils.OffsetVertices(vertices, -rect.X, -rect.Y);

			// Se vuelve a calcular el recuadro enmarcador del rectángulo para coger su anchura y altura
			rect = GeometryUtils.GetBoundingBox(vertices);

			return rect;
		}
		#endregion
	}
}

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Leadtools;
using Leadtools.Codecs;
using Leadtools.ImageProcessing;
using Leadtools.ImageProcessing.Color;
using Leadtools.ImageProcessing.Effects;

namespace fenvavik.utils.Image
{
	/// <summary>
	/// Image loading, saving and editing on Leadtools raster images. Every editing method changes the
	/// image passed in place; levels go from -1000 to 1000 (tenths of a percent) as in the commands
	/// that call them, angles in hundredths of a degree.
	/// </summary>
	public class ImageProcessing
	{
		private string codecsPath;
		private RasterCodecs codecs = new RasterCodecs();

		public ImageProcessing()
		{
		}

		/// <summary>
		/// The folder of the codecs, kept as given.
		/// </summary>
		public ImageProcessing(string codecsPath)
		{
			this.codecsPath = codecsPath;
		}

		#region Load and save
		public IRasterImage LoadImage(string fileName)
		{
			return codecs.Load(fileName);
		}

		/// <summary>
		/// The file is read and closed: the bitmap does not hold it.
		/// </summary>
		public Bitmap LoadImageAsBitmap(string fileName)
		{
			using (RasterImage image = codecs.Load(fileName))
				return (Bitmap)image.ConvertToGdiPlusImage();
		}

		/// <summary>
		/// The format follows the extension (JPEG when unknown); JPEG is written at 24 bits whatever bitsPerPixel says.
		/// </summary>
		public void Save(IRasterImage image, string fileName, int bitsPerPixel)
		{
			codecs.Save(image, fileName, FormatOf(fileName));
		}

		public static void SaveBitmapAsJpeg(Bitmap image, string fileName, int quality)
		{
			ImageCodecInfo jpeg = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
			using (EncoderParameters parameters = new EncoderParameters(1))
			{
				parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
				using (FileStream stream = File.Create(fileName))
					image.Save(stream, jpeg, parameters);
			}
		}

		/// <summary>
		/// PNG file of the bitmap (the stamps of the catalogues), its folder made when missing; written
		/// through a file stream, so the program's backslash paths reach the file as MONO_IOMAP maps them.
		/// </summary>
		public static void SaveBitmapAsPng(Bitmap image, string fileName)
		{
			string folder = Path.GetDirectoryName(fileName);
			if (folder.Length > 0)
				Directory.CreateDirectory(folder);
			using (FileStream stream = File.Create(fileName))
				image.Save(stream, ImageFormat.Png);
		}

		/// <summary>
		/// The stamp (EXIF thumbnail) the image file carries, or null when it has none.
		/// </summary>
		public Bitmap ReadStampAsBitmap(string fileName)
		{
			using (FileStream stream = File.OpenRead(fileName))
			using (System.Drawing.Image image = System.Drawing.Image.FromStream(stream, false, false))
			{
				if (!image.PropertyIdList.Contains(0x501B))
					return null;
				using (MemoryStream stamp = new MemoryStream(image.GetPropertyItem(0x501B).Value))
				using (System.Drawing.Image thumbnail = System.Drawing.Image.FromStream(stamp))
					return new Bitmap(thumbnail);
			}
		}

		/// <summary>
		/// JPEG of the image; qFactor is the compression as the callers give it, 2 (best) to 255
		/// (smallest). bitsPerPixel is not used: JPEG is written at 24 bits.
		/// </summary>
		public void SaveAsJpeg(IRasterImage image, string fileName, int qFactor, int bitsPerPixel)
		{
			int quality = Math.Max(1, Math.Min(100, 100 - (Math.Max(2, qFactor) - 2) * 99 / 253));
			using (Bitmap bitmap = (Bitmap)image.ConvertToGdiPlusImage())
				SaveBitmapAsJpeg(bitmap, fileName, quality);
		}

		/// <summary>
		/// Size in pixels and format (extension without dot, lower case) of an image file; false when
		/// the file is no image that can be read.
		/// </summary>
		public bool GetImageInfo(string fileName, ref int width, ref int height, ref string format)
		{
			try
			{
				using (FileStream stream = File.OpenRead(fileName))
				using (System.Drawing.Image image = System.Drawing.Image.FromStream(stream, false, false))
				{
					width = image.Width;
					height = image.Height;
					format = Path.GetExtension(fileName).TrimStart('.').ToLowerInvariant();
					return true;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Date the photo was taken (EXIF DateTimeOriginal, else DateTime) or, without it, the date
		/// the file was last written.
		/// </summary>
		public DateTime ObtainDate(string fileName)
		{
			try
			{
				using (FileStream stream = File.OpenRead(fileName))
				using (System.Drawing.Image image = System.Drawing.Image.FromStream(stream, false, false))
					foreach (int id in new[] { 0x9003, 0x0132 })
						if (image.PropertyIdList.Contains(id))
						{
							string text = System.Text.Encoding.ASCII.GetString(image.GetPropertyItem(id).Value).TrimEnd('\0');
							DateTime date;
							if (DateTime.TryParseExact(text, "yyyy:MM:dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date))
								return date;
						}
			}
			catch (Exception)
			{
			}
			return File.GetLastWriteTime(fileName);
		}

		/// <summary>
		/// Thumbnail of an image file whose longer side is size pixels.
		/// </summary>
		public Bitmap GenerateBitmapThumbnail(string fileName, int size)
		{
			using (Bitmap source = LoadImageAsBitmap(fileName))
			{
				Size fit = Fit(source.Size, size, size);
				Bitmap thumbnail = new Bitmap(fit.Width, fit.Height, PixelFormat.Format24bppRgb);
				using (Graphics g = Graphics.FromImage(thumbnail))
				{
					g.InterpolationMode = InterpolationMode.HighQualityBicubic;
					g.DrawImage(source, 0, 0, fit.Width, fit.Height);
				}
				return thumbnail;
			}
		}

		/// <summary>
		/// Reduces the image in place to fit in width x height, keeping its proportions.
		/// </summary>
		public void GenerateThumbnail(IRasterImage image, int width, int height)
		{
			Size fit = Fit(new Size(image.Width, image.Height), width, height);
			if (fit.Width < image.Width)
				Scale(image, fit.Width, fit.Height);
		}

		/// <summary>
		/// JPEG thumbnail file of an image file, its longer side size pixels.
		/// </summary>
		public void GenerateThumbnail(string sourceFile, string destinationFile, int size)
		{
			using (Bitmap thumbnail = GenerateBitmapThumbnail(sourceFile, size))
				SaveBitmapAsJpeg(thumbnail, destinationFile, 90);
		}

		/// <summary>
		/// Resamples the image in place to width x height pixels.
		/// </summary>
		public void Scale(IRasterImage image, int width, int height)
		{
			using (Bitmap source = (Bitmap)image.ConvertToGdiPlusImage())
			{
				Bitmap result = new Bitmap(Math.Max(1, width), Math.Max(1, height), PixelFormat.Format32bppArgb);
				using (Graphics g = Graphics.FromImage(result))
				{
					g.InterpolationMode = InterpolationMode.HighQualityBicubic;
					g.PixelOffsetMode = PixelOffsetMode.HighQuality;
					g.DrawImage(source, 0, 0, result.Width, result.Height);
				}
				Replace(image, result);
			}
		}

		private static Size Fit(Size size, int width, int height)
		{
			double scale = Math.Min(1.0, Math.Min((double)width / size.Width, (double)height / size.Height));
			return new Size(Math.Max(1, (int)Math.Round(size.Width * scale)), Math.Max(1, (int)Math.Round(size.Height * scale)));
		}

		/// <summary>
		/// Whether an image of width x height pixels gives at least dpi on a paper of widthMm x heightMm
		/// millimetres, whichever way round the image is turned.
		/// </summary>
		public static bool HasEnoughQualityStatic(int width, int height, int dpi, double widthMm, double heightMm)
		{
			Size needed = CalculatePixelsStatic(dpi, widthMm, heightMm);
			return Math.Max(width, height) >= Math.Max(needed.Width, needed.Height)
				&& Math.Min(width, height) >= Math.Min(needed.Width, needed.Height);
		}

		/// <summary>
		/// Pixels of a paper of widthMm x heightMm millimetres at dpi.
		/// </summary>
		public static Size CalculatePixelsStatic(int dpi, double widthMm, double heightMm)
		{
			return new Size((int)Math.Round(widthMm * dpi / 25.4), (int)Math.Round(heightMm * dpi / 25.4));
		}

		private static ImageFormat FormatOf(string fileName)
		{
			switch (Path.GetExtension(fileName).ToLowerInvariant())
			{
				case ".png": return ImageFormat.Png;
				case ".bmp": return ImageFormat.Bmp;
				case ".tif":
				case ".tiff": return ImageFormat.Tiff;
				case ".gif": return ImageFormat.Gif;
				default: return ImageFormat.Jpeg;
			}
		}
		#endregion

		#region Colour
		public void ChangeBrightness(int value, IRasterImage image)
		{
			int delta = value * 255 / 1000;
			Run(image, (ref byte b, ref byte g, ref byte r) => { b = Clip(b + delta); g = Clip(g + delta); r = Clip(r + delta); });
		}

		public void ChangeContrast(int value, IRasterImage image)
		{
			double factor = (1000.0 + value) / 1000.0;
			Run(image, (ref byte b, ref byte g, ref byte r) =>
			{
				b = Clip(128 + (b - 128) * factor);
				g = Clip(128 + (g - 128) * factor);
				r = Clip(128 + (r - 128) * factor);
			});
		}

		/// <summary>
		/// Stretches the levels of the image to the full range, as much as value (0 to 100) percent.
		/// </summary>
		public void ChangeContrastHistogram(int value, IRasterImage image)
		{
			int low = 255, high = 0;
			Run(image, (ref byte b, ref byte g, ref byte r) => { int l = Luminance(r, g, b); low = Math.Min(low, l); high = Math.Max(high, l); });
			if (high <= low)
				return;
			double amount = Math.Max(0, Math.Min(100, value)) / 100.0;
			int lo = low, range = high - low;
			Run(image, (ref byte b, ref byte g, ref byte r) =>
			{
				b = Clip(b + ((b - lo) * 255.0 / range - b) * amount);
				g = Clip(g + ((g - lo) * 255.0 / range - g) * amount);
				r = Clip(r + ((r - lo) * 255.0 / range - r) * amount);
			});
		}

		/// <summary>
		/// Colours away from (positive) or towards (negative) their grey.
		/// </summary>
		public void SaturateImage(int value, IRasterImage image)
		{
			double factor = (1000.0 + value) / 1000.0;
			Run(image, (ref byte b, ref byte g, ref byte r) =>
			{
				int l = Luminance(r, g, b);
				b = Clip(l + (b - l) * factor);
				g = Clip(l + (g - l) * factor);
				r = Clip(l + (r - l) * factor);
			});
		}

		/// <summary>
		/// Adds red, green and blue (each -255 to 255).
		/// </summary>
		public void ChangeRGB(double red, double green, double blue, IRasterImage image)
		{
			Run(image, (ref byte b, ref byte g, ref byte r) => { b = Clip(b + blue); g = Clip(g + green); r = Clip(r + red); });
		}

		/// <summary>
		/// Each array holds the change (-100 to 100) of highlights, midtones and shadows of its channel;
		/// preserveLuminance keeps every pixel's luminance.
		/// </summary>
		public void ColorIntensityBalance(int[] reds, int[] greens, int[] blues, bool preserveLuminance, IRasterImage image)
		{
			Run(image, (ref byte b, ref byte g, ref byte r) =>
			{
				int l = Luminance(r, g, b);
				double high = Math.Max(0, l - 128) / 127.0, shadow = Math.Max(0, 128 - l) / 128.0, mid = 1 - high - shadow;
				int nr = Clip(r + 2.55 * (reds[0] * high + reds[1] * mid + reds[2] * shadow));
				int ng = Clip(g + 2.55 * (greens[0] * high + greens[1] * mid + greens[2] * shadow));
				int nb = Clip(b + 2.55 * (blues[0] * high + blues[1] * mid + blues[2] * shadow));
				int shift = preserveLuminance ? l - Luminance(nr, ng, nb) : 0;
				r = Clip(nr + shift);
				g = Clip(ng + shift);
				b = Clip(nb + shift);
			});
		}

		public void GrayScaleImage(IRasterImage image)
		{
			Run(image, (ref byte b, ref byte g, ref byte r) => { byte l = (byte)Luminance(r, g, b); b = l; g = l; r = l; });
		}

		public void SepiaImage(IRasterImage image)
		{
			new SepiaCommand().Run(image);
		}

		/// <summary>
		/// Grey levels tinted by the level of each channel (percent, 100 = unchanged) and of all of them (master).
		/// </summary>
		public void SepiaImage2(IRasterImage image, int master, int red, int green, int blue)
		{
			Run(image, (ref byte b, ref byte g, ref byte r) =>
			{
				double l = Luminance(r, g, b) * master / 100.0;
				r = Clip(l * red / 100.0);
				g = Clip(l * green / 100.0);
				b = Clip(l * blue / 100.0);
			});
		}

		/// <summary>
		/// Takes the red out of red pixels, inside the image's region when it has one.
		/// </summary>
		public void RedEye(IRasterImage image)
		{
			Run(image, (ref byte b, ref byte g, ref byte r) =>
			{
				if (r > 80 && r > (g + b) * 3 / 4 + 20)
					r = (byte)((g + b) / 2);
			});
		}

		public void AutoColorLevel(IRasterImage image, AutoColorLevelCommandType type, AutoColorLevelCommandFlags flags)
		{
			new AutoColorLevelCommand { Type = type, Flags = flags }.Run(image);
		}

		/// <summary>
		/// The automatic corrections of the enhancement engine on a copy of the image, returned as a bitmap:
		/// colour levels, red eyes, sepia and black and white, as asked.
		/// </summary>
		public Bitmap ArcSoftAutoColor(IRasterImage image, bool autoColor, bool redEyes, bool sepia, bool grayScale)
		{
			using (IRasterImage copy = image.Clone())
			{
				if (autoColor)
					AutoColorLevel(copy, AutoColorLevelCommandType.Contrast, AutoColorLevelCommandFlags.None);
				if (redEyes)
					RedEye(copy);
				if (grayScale)
					GrayScaleImage(copy);
				if (sepia)
					SepiaImage(copy);
				return (Bitmap)copy.ConvertToGdiPlusImage();
			}
		}
		#endregion

		#region Filters
		/// <summary>
		/// Sharpens (positive) or softens (negative) the image.
		/// </summary>
		public void ChangeSharpness(int value, IRasterImage image)
		{
			float k = value / 1000f;
			Filter(image, new float[] { 0, -k, 0, -k, 1 + 4 * k, -k, 0, -k, 0 });
		}

		/// <summary>
		/// Gaussian blur of the given radius, in pixels.
		/// </summary>
		public void GaussImage(int radius, IRasterImage image)
		{
			for (int i = 0; i < radius; i++)
				Filter(image, new float[] { 1 / 16f, 2 / 16f, 1 / 16f, 2 / 16f, 4 / 16f, 2 / 16f, 1 / 16f, 2 / 16f, 1 / 16f });
		}

		/// <summary>
		/// 3x3 convolution of the pixels.
		/// </summary>
		private void Filter(IRasterImage image, float[] kernel)
		{
			int w = image.Width, h = image.Height, stride = image.BytesPerLine;
			byte[] source = new byte[stride * h], target = new byte[stride * h];
			System.Runtime.InteropServices.Marshal.Copy(image.Data, source, 0, source.Length);
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
					for (int c = 0; c < 4; c++)
					{
						int at = y * stride + x * 4 + c;
						if (c == 3)
						{
							target[at] = source[at];
							continue;
						}
						float sum = 0;
						for (int j = -1; j <= 1; j++)
							for (int i = -1; i <= 1; i++)
								sum += kernel[(j + 1) * 3 + i + 1] * source[Math.Min(h - 1, Math.Max(0, y + j)) * stride + Math.Min(w - 1, Math.Max(0, x + i)) * 4 + c];
						target[at] = Clip(sum);
					}
			System.Runtime.InteropServices.Marshal.Copy(target, 0, image.Data, target.Length);
		}
		#endregion

		#region Geometry
		/// <summary>
		/// Turns the image angle hundredths of a degree clockwise; resize grows the image to hold all of it,
		/// else it keeps its size and the corners are cut. Uncovered corners take fillColor.
		/// </summary>
		public void Rotate(IRasterImage image, int angle, bool resize, Color fillColor)
		{
			double degrees = angle / 100.0;
			using (Bitmap source = (Bitmap)image.ConvertToGdiPlusImage())
			{
				Bitmap result;
				int quarter = (int)(degrees / 90);
				if (degrees == quarter * 90)
				{
					result = new Bitmap(source);
					result.RotateFlip(new[] { RotateFlipType.RotateNoneFlipNone, RotateFlipType.Rotate90FlipNone, RotateFlipType.Rotate180FlipNone, RotateFlipType.Rotate270FlipNone }[((quarter % 4) + 4) % 4]);
				}
				else
				{
					double radians = degrees * Math.PI / 180;
					double cos = Math.Abs(Math.Cos(radians)), sin = Math.Abs(Math.Sin(radians));
					Size size = resize ? new Size((int)Math.Ceiling(source.Width * cos + source.Height * sin), (int)Math.Ceiling(source.Width * sin + source.Height * cos)) : source.Size;
					result = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
					using (Graphics g = Graphics.FromImage(result))
					{
						g.Clear(fillColor);
						g.InterpolationMode = InterpolationMode.HighQualityBicubic;
						g.TranslateTransform(size.Width / 2f, size.Height / 2f);
						g.RotateTransform((float)degrees);
						g.DrawImage(source, -source.Width / 2f, -source.Height / 2f, source.Width, source.Height);
					}
				}
				Replace(image, result);
			}
		}

		/// <summary>
		/// Keeps the rectangle (in pixels of the image) that lies inside the image.
		/// </summary>
		public void CropImage(IRasterImage image, int x, int y, int width, int height)
		{
			Rectangle area = Rectangle.Intersect(new Rectangle(x, y, width, height), new Rectangle(0, 0, image.Width, image.Height));
			if (area.Width <= 0 || area.Height <= 0)
				throw new ArgumentException("The crop lies outside the image");
			using (Bitmap source = (Bitmap)image.ConvertToGdiPlusImage())
				Replace(image, source.Clone(area, PixelFormat.Format32bppArgb));
		}

		/// <summary>
		/// Puts the pixels (and size) of result into image, and disposes result.
		/// </summary>
		private static void Replace(IRasterImage image, Bitmap result)
		{
			using (result)
			using (RasterImage changed = new RasterImage(result))
				new CopyDataCommand { DestinationImage = image }.Run(changed);
		}
		#endregion

		#region Pixels
		private delegate void Pixel(ref byte b, ref byte g, ref byte r);

		/// <summary>
		/// Runs change on every pixel (of the region, if the image has one).
		/// </summary>
		private static void Run(IRasterImage image, Pixel change)
		{
			new PixelRun(change).Run(image);
		}

		private class PixelRun : PixelCommand
		{
			private readonly Pixel change;

			public PixelRun(Pixel change)
			{
				this.change = change;
			}

			protected override void Apply(RasterImage image)
			{
				ForEachPixel(image, (ref byte b, ref byte g, ref byte r) => change(ref b, ref g, ref r));
			}
		}

		private static int Luminance(int r, int g, int b)
		{
			return (r * 299 + g * 587 + b * 114) / 1000;
		}

		private static byte Clip(double value)
		{
			return (byte)Math.Max(0, Math.Min(255, Math.Round(value)));
		}
		#endregion
	}
}

// Stand-in for the Leadtools codecs: loads and saves raster images through System.Drawing.
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace Leadtools.Codecs
{
	public class RasterCodecs
	{
		/// <summary>JPEG quality (1 to 100) used by Save.</summary>
		public int JpegQuality { get; set; } = 85;

		public RasterImage Load(string fileName)
		{
			// read through a FileStream, so that MONO_IOMAP maps the '\' of the catalogue's paths
			using (System.IO.Stream file = System.IO.File.OpenRead(fileName))
			using (Image image = Image.FromStream(file))
				return new RasterImage(image);
		}

		public void Save(IRasterImage image, string fileName, ImageFormat format)
		{
			using (Image gdi = image.ConvertToGdiPlusImage())
			{
				if (format.Guid != ImageFormat.Jpeg.Guid)
				{
					gdi.Save(fileName, format);
					return;
				}
				ImageCodecInfo jpeg = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
				using (EncoderParameters parameters = new EncoderParameters(1))
				{
					parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)JpegQuality);
					gdi.Save(fileName, jpeg, parameters);
				}
			}
		}
	}
}

// Stand-in for the Leadtools image-processing commands our code names: each runs on the 32 bits per pixel
// buffer of a RasterImage, in place.
using System;
using System.Drawing;

namespace Leadtools.ImageProcessing
{
	/// <summary>What every command shares: Run changes the image given.</summary>
	public abstract class PixelCommand
	{
		public void Run(IRasterImage image)
		{
			RasterImage raster = image as RasterImage;
			if (raster == null)
				throw new ArgumentException("Not a RasterImage", "image");
			Apply(raster);
		}

		protected abstract void Apply(RasterImage image);

		/// <summary>Calls change(b, g, r) for each pixel (inside the image's region, if it has one).</summary>
		protected static unsafe void ForEachPixel(RasterImage image, PixelChange change)
		{
			System.Drawing.Drawing2D.GraphicsPath region = image.Region;
			Rectangle area = new Rectangle(0, 0, image.Width, image.Height);
			if (region != null)
				area.Intersect(Rectangle.Ceiling(region.GetBounds()));
			for (int y = area.Top; y < area.Bottom; y++)
			{
				byte* p = (byte*)image.Data + y * image.BytesPerLine + area.Left * 4;
				for (int x = area.Left; x < area.Right; x++, p += 4)
					if (region == null || region.IsVisible(x, y))
						change(ref p[0], ref p[1], ref p[2]);
			}
		}

		protected delegate void PixelChange(ref byte b, ref byte g, ref byte r);
	}

	/// <summary>Copies the pixels of the image run on into DestinationImage (which takes its size).</summary>
	public class CopyDataCommand : PixelCommand
	{
		public IRasterImage DestinationImage { get; set; }

		protected override void Apply(RasterImage image)
		{
			RasterImage destination = DestinationImage as RasterImage;
			if (destination == null)
				throw new InvalidOperationException("DestinationImage is not set");
			destination.Replace(image);
		}
	}
}

namespace Leadtools.ImageProcessing.Color
{
	public enum AutoColorLevelCommandType { Contrast }

	[Flags]
	public enum AutoColorLevelCommandFlags { None = 0 }

	/// <summary>Stretches the darkest and lightest levels of the image to 0 and 255.</summary>
	public class AutoColorLevelCommand : PixelCommand
	{
		public AutoColorLevelCommandType Type { get; set; }
		public AutoColorLevelCommandFlags Flags { get; set; }

		protected override void Apply(RasterImage image)
		{
			int low = 255, high = 0;
			ForEachPixel(image, (ref byte b, ref byte g, ref byte r) =>
			{
				int l = (r * 299 + g * 587 + b * 114) / 1000;
				low = Math.Min(low, l);
				high = Math.Max(high, l);
			});
			if (high <= low)
				return;
			int lo = low, range = high - low;
			ForEachPixel(image, (ref byte b, ref byte g, ref byte r) =>
			{
				b = Stretch(b, lo, range);
				g = Stretch(g, lo, range);
				r = Stretch(r, lo, range);
			});
		}

		static byte Stretch(byte v, int low, int range)
		{
			return (byte)Math.Max(0, Math.Min(255, (v - low) * 255 / range));
		}
	}

	/// <summary>Selective colour correction; no caller sets colour changes, so it leaves the image as it is.</summary>
	public class SelectiveColorCommand : PixelCommand
	{
		protected override void Apply(RasterImage image)
		{
		}
	}
}

namespace Leadtools.ImageProcessing.Effects
{
	/// <summary>Sepia toning: grey level tinted brown.</summary>
	public class SepiaCommand : PixelCommand
	{
		protected override void Apply(RasterImage image)
		{
			ForEachPixel(image, (ref byte b, ref byte g, ref byte r) =>
			{
				int l = (r * 299 + g * 587 + b * 114) / 1000;
				r = (byte)Math.Min(255, l + 40);
				g = (byte)Math.Min(255, l + 20);
				b = (byte)l;
			});
		}
	}
}

// Stand-in for the Leadtools raster image: a 32 bits per pixel BGRA buffer (owned, or the caller's memory
// given with SetUserData) that System.Drawing draws, converts and copies. Only the members our code calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Leadtools
{
	[Flags]
	public enum RasterMemoryFlags { Conventional = 1, User = 2, DibNoPad = 4 }

	public enum RasterByteOrder { Bgr }

	public enum RasterViewPerspective { TopLeft, BottomLeft }

	public enum RasterRegionCombineMode { Set }

	public class RasterPaintProperties
	{
		public static readonly RasterPaintProperties Default = new RasterPaintProperties();
	}

	public interface IRasterImage : IDisposable
	{
		int Width { get; }
		int Height { get; }
		int BitsPerPixel { get; }
		int BytesPerLine { get; }
		IntPtr Data { get; }
		IRasterImage Clone();
		Image ConvertToGdiPlusImage();
		void Paint(Graphics g, Rectangle destination, RasterPaintProperties properties);
		void AddEllipseToRegion(object transform, Rectangle bounds, RasterRegionCombineMode mode);
		void MakeRegionEmpty();
	}

	public class RasterImage : IRasterImage
	{
		IntPtr data;
		bool owned;
		int width, height;
		GraphicsPath region;

		/// <summary>Copies the picture into a new buffer.</summary>
		public RasterImage(Image image)
		{
			Allocate(image.Width, image.Height);
			using (Bitmap copy = new Bitmap(width, height, PixelFormat.Format32bppArgb))
			{
				using (Graphics g = Graphics.FromImage(copy))
				{
					g.CompositingMode = CompositingMode.SourceCopy;
					g.DrawImage(image, new Rectangle(0, 0, width, height));
				}
				BitmapData bd = copy.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
				try
				{
					for (int y = 0; y < height; y++)
						CopyMemory(bd.Scan0 + y * bd.Stride, data + y * BytesPerLine, BytesPerLine);
				}
				finally
				{
					copy.UnlockBits(bd);
				}
			}
		}

		/// <summary>With RasterMemoryFlags.User the pixels come later through SetUserData; else a blank buffer.</summary>
		public RasterImage(RasterMemoryFlags flags, int width, int height, int bitsPerPixel, RasterByteOrder order,
			RasterViewPerspective perspective, Color[] palette, byte[] userData)
		{
			// Any depth but 32 bits per pixel throws here, unlike Leadtools, which creates images
			// of other depths. The byte order, view perspective, palette and userData arguments
			// are ignored, so rows always run top row first in BGRA order, even where Leadtools
			// would lay them out bottom row first.
			if (bitsPerPixel != 32)
				throw new NotSupportedException("Only 32 bits per pixel");
			this.width = width;
			this.height = height;
			if ((flags & RasterMemoryFlags.User) == 0)
				Allocate(width, height);
		}

		/// <summary>Uses the caller's memory (rows of Width*4 bytes, top row first) as the pixels.</summary>
		public void SetUserData(IntPtr userData, long size)
		{
			if (size < (long)BytesPerLine * height)
				throw new ArgumentException("Buffer too small", "size");
			Free();
			data = userData;
		}

		public int Width { get { return width; } }
		public int Height { get { return height; } }
		public int BitsPerPixel { get { return 32; } }
		public int BytesPerLine { get { return width * 4; } }
		public IntPtr Data { get { return data; } }
		internal GraphicsPath Region { get { return region; } }
		internal bool Owned { get { return owned; } }

		public IRasterImage Clone()
		{
			RasterImage copy = new RasterImage(RasterMemoryFlags.Conventional, width, height, 32, RasterByteOrder.Bgr, RasterViewPerspective.TopLeft, null, null);
			CopyMemory(data, copy.data, BytesPerLine * height);
			return copy;
		}

		public Image ConvertToGdiPlusImage()
		{
			Bitmap result = new Bitmap(width, height, PixelFormat.Format32bppArgb);
			BitmapData bd = result.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
			try
			{
				for (int y = 0; y < height; y++)
					CopyMemory(data + y * BytesPerLine, bd.Scan0 + y * bd.Stride, BytesPerLine);
			}
			finally
			{
				result.UnlockBits(bd);
			}
			return result;
		}

		public void Paint(Graphics g, Rectangle destination, RasterPaintProperties properties)
		{
			using (Bitmap b = Wrap())
				g.DrawImage(b, destination);
		}

		public void AddEllipseToRegion(object transform, Rectangle bounds, RasterRegionCombineMode mode)
		{
			region = new GraphicsPath();
			region.AddEllipse(bounds);
		}

		public void MakeRegionEmpty()
		{
			region = null;
		}

		public void Dispose()
		{
			Free();
			GC.SuppressFinalize(this);
		}

		~RasterImage()
		{
			Free();
		}

		/// <summary>A Bitmap over the pixels themselves (no copy), to draw them from.</summary>
		internal Bitmap Wrap()
		{
			return new Bitmap(width, height, BytesPerLine, PixelFormat.Format32bppArgb, data);
		}

		/// <summary>Takes the pixels of another image, resizing an owned buffer when the sizes differ.</summary>
		internal void Replace(RasterImage source)
		{
			if (source.width != width || source.height != height)
			{
				if (!owned && data != IntPtr.Zero)
					throw new InvalidOperationException("The caller's memory cannot change size");
				Free();
				Allocate(source.width, source.height);
			}
			CopyMemory(source.data, data, BytesPerLine * height);
		}

		void Allocate(int w, int h)
		{
			width = w;
			height = h;
			data = Marshal.AllocHGlobal(Math.Max(1, w * 4 * h));
			owned = true;
			byte[] zero = new byte[w * 4];
			for (int y = 0; y < h; y++)
				Marshal.Copy(zero, 0, data + y * w * 4, zero.Length);
		}

		void Free()
		{
			if (owned && data != IntPtr.Zero)
				Marshal.FreeHGlobal(data);
			data = IntPtr.Zero;
			owned = false;
		}

		internal static unsafe void CopyMemory(IntPtr from, IntPtr to, int count)
		{
			Buffer.MemoryCopy((void*)from, (void*)to, count, count);
		}
	}
}

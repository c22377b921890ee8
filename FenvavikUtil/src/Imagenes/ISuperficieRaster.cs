using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Fenvavik.Util.Imagenes
{
	/// <summary>
	/// Superficie de raster (una imagen del álbum) y sus datos; ver <see cref="SuperficieRasterGdi"/>.
	/// </summary>
	public interface ISuperficieRaster : IDisposable, ICloneable
	{
		bool IsDisposed { get; }
		bool EsValida { get; }
		Size Size { get; }
		int Width { get; }
		int Height { get; }
		Rectangle Bounds { get; }
		PixelFormat PixelFormat { get; }
		float HorizontalResolution { get; }
		float VerticalResolution { get; }
		bool EsNativa { get; }
		Bitmap ObtenerBitmapGdi();
	}

	/// <summary>
	/// Un píxel de 32 bits tal como está en memoria en un bitmap Format32bppArgb: B, G, R, A.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
	public struct PixelARGB
	{
		public byte B;
		public byte G;
		public byte R;
		public byte A;

		public PixelARGB(byte a, byte r, byte g, byte b)
		{
			A = a;
			R = r;
			G = g;
			B = b;
		}
	}
}

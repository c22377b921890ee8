using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Fenvavik.Util.Imagenes.Raster
{
	/// <summary>
	/// Superficie de 32 bits ARGB en memoria nativa, que el código nativo recibe por su puntero y GDI+ dibuja
	/// a través de un Bitmap sobre la misma memoria.
	/// </summary>
	public sealed class SuperficieRasterNativa : IDisposable
	{
		/// <summary>
		/// Puntero al primer píxel.
		/// </summary>
		public struct PunteroNativo
		{
			public IntPtr Pointer;
		}

		private PunteroNativo scan0;
		private Bitmap bitmap;

		public SuperficieRasterNativa(Size size)
		{
			Size = size;
			Stride = size.Width * 4;
			scan0.Pointer = Marshal.AllocHGlobal(Math.Max(1, Stride * size.Height));
			bitmap = new Bitmap(size.Width, size.Height, Stride, PixelFormat.Format32bppArgb, scan0.Pointer);
		}

		public Size Size { get; private set; }
		public int Width { get { return Size.Width; } }
		public int Height { get { return Size.Height; } }
		public int Stride { get; private set; }
		public PixelFormat PixelFormat { get { return PixelFormat.Format32bppArgb; } }
		public PunteroNativo Scan0 { get { return scan0; } }

		/// <summary>
		/// El Bitmap sobre la memoria de la superficie (sin copia); vive lo que la superficie.
		/// </summary>
		public Bitmap ObtenerBitmapGdi()
		{
			return bitmap;
		}

		public void Dispose()
		{
			if (bitmap != null)
			{
				bitmap.Dispose();
				bitmap = null;
				Marshal.FreeHGlobal(scan0.Pointer);
				scan0.Pointer = IntPtr.Zero;
			}
		}
	}
}

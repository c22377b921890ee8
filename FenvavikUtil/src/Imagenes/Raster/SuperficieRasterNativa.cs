using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Fenvavik.Util.Imagenes.Raster
{
	/// <summary>
	/// Dirección de memoria de los píxeles de una superficie nativa.
	/// </summary>
	public struct PunteroNativo
	{
		private readonly IntPtr pointer;

		public PunteroNativo(IntPtr pointer)
		{
			this.pointer = pointer;
		}

		public IntPtr Pointer { get { return pointer; } }
	}

	/// <summary>
	/// Superficie ARGB de 32 bits en memoria no administrada, para pasarla a bibliotecas nativas
	/// (Scan0, Stride) y dibujar en ella con GDI+ (ObtenerBitmapGdi comparte esos píxeles).
	/// </summary>
	public sealed class SuperficieRasterNativa : ISuperficieRaster
	{
		private readonly Size size;
		private readonly int stride;
		private IntPtr scan0;
		private Bitmap bitmap;

		public SuperficieRasterNativa(Size size)
		{
			if (size.Width <= 0 || size.Height <= 0)
				throw new ArgumentOutOfRangeException("size");
			this.size = size;
			stride = size.Width * 4;
			scan0 = Marshal.AllocHGlobal(stride * size.Height);
			bitmap = new Bitmap(size.Width, size.Height, stride, PixelFormat.Format32bppArgb, scan0);
			using (Graphics g = Graphics.FromImage(bitmap))
				g.Clear(Color.Transparent);
		}

		public PunteroNativo Scan0 { get { return new PunteroNativo(scan0); } }
		/// <summary>
		/// Bytes de cada fila.
		/// </summary>
		public int Stride { get { return stride; } }

		public bool IsDisposed { get { return bitmap == null; } }
		public bool EsValida { get { return bitmap != null; } }
		public Size Size { get { return size; } }
		public int Width { get { return size.Width; } }
		public int Height { get { return size.Height; } }
		public Rectangle Bounds { get { return new Rectangle(Point.Empty, size); } }
		public PixelFormat PixelFormat { get { return PixelFormat.Format32bppArgb; } }
		public float HorizontalResolution { get { return bitmap != null ? bitmap.HorizontalResolution : 0; } }
		public float VerticalResolution { get { return bitmap != null ? bitmap.VerticalResolution : 0; } }
		public bool EsNativa { get { return true; } }

		/// <summary>
		/// El bitmap GDI+ sobre los mismos píxeles; es de esta superficie y vale mientras ella.
		/// </summary>
		public Bitmap ObtenerBitmapGdi()
		{
			if (bitmap == null)
				throw new ObjectDisposedException("SuperficieRasterNativa");
			return bitmap;
		}

		/// <summary>
		/// Copia independiente, como SuperficieRasterGdi.
		/// </summary>
		public object Clone()
		{
			return new SuperficieRasterGdi(new Bitmap(ObtenerBitmapGdi()), true);
		}

		public void Dispose()
		{
			if (bitmap != null)
			{
				bitmap.Dispose();
				bitmap = null;
				Marshal.FreeHGlobal(scan0);
				scan0 = IntPtr.Zero;
			}
		}
	}
}

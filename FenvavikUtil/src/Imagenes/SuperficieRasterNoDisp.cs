/*
 * Wraps another raster surface and forwards every size, format, resolution and bitmap query to it,
 * while its own Dispose only sets a flag and never reaches the wrapped surface. Validity combines
 * that flag with the wrapped surface's state.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Fenvavik.Util.Imagenes
{
	/// <summary>
	/// Presenta otra superficie sin hacerse dueña de ella: Dispose no la libera (la sigue
	/// teniendo quien la creó, una caché por ejemplo).
	/// </summary>
	public sealed class SuperficieRasterNoDisp : ISuperficieRaster
	{
		private readonly ISuperficieRaster superficie;
		/// <summary>
		/// Set only by Dispose and never cleared, so a disposed wrapper stays disposed.
		/// </summary>
		private bool isDisposed;

		public SuperficieRasterNoDisp(ISuperficieRaster superficie)
		{
			if (superficie == null)
				throw new ArgumentNullException("superficie");
			this.superficie = superficie;
		}

		public void Dispose() { isDisposed = true; }
		/// <summary>
		/// Returns the wrapped surface's own copy, not a new wrapper.
		/// </summary>
		public object Clone() { return superficie.Clone(); }
		public bool IsDisposed { get { return isDisposed || superficie.IsDisposed; } }
		/// <summary>
		/// False after this wrapper's Dispose even while the wrapped surface is still usable.
		/// </summary>
		public bool EsValida { get { return !isDisposed && superficie.EsValida; } }
		public Size Size { get { return superficie.Size; } }
		public int Width { get { return superficie.Width; } }
		public int Height { get { return superficie.Height; } }
		public Rectangle Bounds { get { return superficie.Bounds; } }
		public PixelFormat PixelFormat { get { return superficie.PixelFormat; } }
		public float HorizontalResolution { get { return superficie.HorizontalResolution; } }
		public float VerticalResolution { get { return superficie.VerticalResolution; } }
		public bool EsNativa { get { return superficie.EsNativa; } }
		public Bitmap ObtenerBitmapGdi() { return superficie.ObtenerBitmapGdi(); }
	}
}

using System;
using System.Drawing;
using Fenvavik.Util.Imagenes;

namespace Fenvavik.Win32
{
	/// <summary>
	///     Permite trabajar con el pantalla
	/// </summary>
	public sealed class WindowsScreen
	{
		private WindowsScreen()
		{
		}

		/// <summary>
		///     Obtiene una imagen con la captura de pantalla
		/// </summary>
		/// <returns>La imagen con la captura de pantalla</returns>
		public static Bitmap GetImage()
		{
			var hDestDC = Win32Api.CreateDC("DISPLAY", IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
			if (IntPtr.Zero == hDestDC)
			{
				throw new Exception(string.Format("{0} failed", "CreateDC"));
			}

			var hdcCompatible = Win32Api.CreateCompatibleDC(hDestDC);
			if (IntPtr.Zero == hdcCompatible)
			{
				throw new Exception(string.Format("{0} failed", "CreateCompatibleDC"));
			}

			// Sizes come from the display DC in pixels, so the capture matches its resolution.
			var screenWidth = Win32Api.GetDeviceCaps(hDestDC, 8 /*HORZRES*/);
			var screenHeigth = Win32Api.GetDeviceCaps(hDestDC, 10 /*VERTRES*/);

			var hBitmap = Win32Api.CreateCompatibleBitmap(hDestDC, screenWidth, screenHeigth);
			if (IntPtr.Zero == hBitmap)
			{
				throw new Exception(string.Format("{0} failed", "CreateCompatibleBitmap"));
			}

			var hOld = Win32Api.SelectObject(hdcCompatible, hBitmap);
			if (IntPtr.Zero == hOld)
			{
				throw new Exception(string.Format("{0} failed", "SelectObject"));
			}
			Win32Api.BitBlt(hdcCompatible, 0, 0, screenWidth, screenHeigth, hDestDC, 0, 0,
			                (uint) TernaryRasterOperations.SRCCOPY);
			try
			{
				// FromHbitmap makes its own copy of the pixels, so the GDI bitmap can be deleted
				// in the finally block once the managed Bitmap exists.
				return Bitmap.FromHbitmap(hBitmap);
			}
			finally
			{
				// The original bitmap must be selected back into the memory DC before
				// DeleteObject, because a bitmap still selected into a DC cannot be deleted.
				Win32Api.SelectObject(hdcCompatible, hOld);
				Win32Api.DeleteObject(hBitmap);
				Win32Api.DeleteDC(hdcCompatible);
				Win32Api.DeleteDC(hDestDC);
			}
		}

		/// <summary>
		///     Obtiene una imagen una porcion de la pantalla
		/// </summary>
		/// <param name="area">El area del la pantalla</param>
		/// <returns>La imagen con la captura de pantalla</returns>
		public static Bitmap GetImage(Rectangle area)
		{
			using (var original = GetImage())
			{
				var scr = new Rectangle(new Point(0, 0), original.Size);
				// An area lying wholly outside the screen would clip to an empty size, so it is
				// rejected here.
				if (!scr.IntersectsWith(area))
				{
					throw new ArgumentException("Screen area out of bounds", "area");
				}
				// The area is clipped to the screen; for example, (1800,0,400,300) on a 1920-wide
				// screen becomes (1800,0,120,300).
				area.Intersect(scr);

				var result = UtilesImagenes.CrearBitmap(area.Size, (int) original.HorizontalResolution);

				using (var gr = Graphics.FromImage(result))
				{
					gr.DrawImage(original, new Rectangle(new Point(0, 0), result.Size), area.X, area.Y, area.Width,
					             area.Height, GraphicsUnit.Pixel);

					return result;
				}
			}
		}
	}
}

/*
 * Declares the raster-operation codes that BitBlt takes and the user32 and gdi32 entry points for
 * messages, device contexts and bitmaps, plus the sequential layout that GlobalMemoryStatusEx
 * fills.
 */
using System;
using System.Runtime.InteropServices;

namespace Fenvavik.Win32
{
	/// <summary>
	/// Códigos de operación ráster de BitBlt.
	/// </summary>
	public enum TernaryRasterOperations : uint
	{
		SRCCOPY = 0x00CC0020,
		SRCPAINT = 0x00EE0086,
		SRCAND = 0x008800C6,
		SRCINVERT = 0x00660046,
		BLACKNESS = 0x00000042,
		WHITENESS = 0x00FF0062
	}

	/// <summary>
	/// Declaraciones de las funciones de Windows que usa el programa.
	/// </summary>
	public sealed class Win32Api
	{
		/// <summary>
		/// Only static members, so instances are not needed.
		/// </summary>
		private Win32Api() { }

		/// <summary>
		/// EM_SETTEXTMODE de un control RichEdit.
		/// </summary>
		public const int EM_SETTEXTMODE = 0x0400 + 89;

		[DllImport("user32.dll")]
		public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

		[DllImport("gdi32.dll")]
		public static extern IntPtr CreateDC(string lpszDriver, IntPtr lpszDevice, IntPtr lpszOutput, IntPtr lpInitData);

		[DllImport("gdi32.dll")]
		public static extern IntPtr CreateIC(string lpszDriver, string lpszDevice, string lpszOutput, IntPtr lpdvmInit);

		[DllImport("gdi32.dll")]
		public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

		[DllImport("gdi32.dll")]
		public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

		/// <summary>
		/// The returned handle must be released with DeleteObject, and only after it is no longer
		/// selected into a device context.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);

		/// <summary>
		/// Returns the object that was selected before, which should be selected back before the
		/// device context is deleted.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

		/// <summary>
		/// dwRop is a uint, so TernaryRasterOperations values are cast to uint when passed.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc,
			int nXSrc, int nYSrc, uint dwRop);

		[DllImport("gdi32.dll")]
		public static extern bool DeleteObject(IntPtr hObject);

		/// <summary>
		/// Releases contexts from CreateDC and CreateCompatibleDC.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern bool DeleteDC(IntPtr hdc);

		/// <summary>
		/// Estado de la memoria del sistema (GlobalMemoryStatusEx).
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public class MemoryStatusEx
		{
			/// <summary>
			/// GlobalMemoryStatusEx needs this set to the marshalled size before the call; as a
			/// class, the struct is passed by reference.
			/// </summary>
			public uint dwLength = (uint)Marshal.SizeOf(typeof(MemoryStatusEx));
			public uint dwMemoryLoad;
			public ulong ullTotalPhys;
			public ulong ullAvailPhys;
			public ulong ullTotalPageFile;
			public ulong ullAvailPageFile;
			public ulong ullTotalVirtual;
			public ulong ullAvailVirtual;
			public ulong ullAvailExtendedVirtual;
		}
	}
}

using System;
using System.Drawing;

namespace Fenvavik.Util.Numerico
{
	/// <summary>
	/// Conversión de unidades de medida.
	/// </summary>
	public sealed class Unidades
	{
		private Unidades() { }

		/// <summary>
		/// Píxeles de un tamaño en milímetros a la resolución dada (ppp), redondeados: 254 mm a
		/// 100 ppp son 1000 píxeles.
		/// </summary>
		public static Size Mm_a_Pixels(SizeF mm, float dpi)
		{
			return new Size((int)Math.Round(mm.Width * dpi / 25.4), (int)Math.Round(mm.Height * dpi / 25.4));
		}
	}
}

using System.Drawing;

namespace Fenvavik.Util.Imagenes
{
	/// <summary>
	/// Utilidades para trabajar con el color
	/// </summary>
	public sealed class UtilesColor
	{
		/// <summary>
		/// No instanciar la clase
		/// </summary>
		private UtilesColor() { }

		/// <summary>
		/// Indica si dos colores son iguales
		/// </summary>
		/// <param name="color1">Color 1 a comparar</param>
		/// <param name="color2">Color 2 a comparar</param>
		/// <returns>es igual</returns>
		/// <remarks>No importa la opacidad</remarks>
		public static bool EsColor(Color color1, Color color2)
		{
			// Only R, G and B are compared, so a fully transparent white still counts as white.
			return (color1.R == color2.R && color1.G == color2.G && color1.B == color2.B);
		}

		/// <summary>
		/// Indica si el color es transparente.
		/// </summary>
		/// <param name="color">Color a comparar</param>
		/// <returns>es transparente</returns>
		public static bool EsTransparent(Color color)
		{
			return (0 == color.A);
		}

		/// <summary>
		/// Indica si un color es blanco o transparente
		/// </summary>
		/// <param name="color">Color a comparar</param>
		/// <returns>es blanco o transparente</returns>
		public static bool EsWhiteOTransparent(Color color)
		{
			// Transparency is tested first, so any colour with alpha 0 passes whatever its RGB.
			return EsTransparent(color) || EsColor(color, Color.White);
		}

		/// <summary>
		/// Indica si un color es blanco
		/// </summary>
		/// <param name="color">Color a comparar</param>
		/// <returns>es blanco</returns>
		public static bool EsWhite(Color color)
		{
			return EsColor(color, Color.White);
		}

		/// <summary>
		/// Indica si un color es negro
		/// </summary>
		/// <param name="color">Color a comparar</param>
		/// <returns>es negro</returns>
		public static bool EsBlack(Color color)
		{
			return EsColor(color, Color.Black);
		}
	}
}

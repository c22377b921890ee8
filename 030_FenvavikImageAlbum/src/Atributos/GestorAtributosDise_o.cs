using System.Drawing;
using System.Drawing.Drawing2D;

namespace Fenvavik.ImageAlbum.Atributos
{
	/// <summary>
	/// Crea los pinceles y plumas con que se dibujan los atributos del diseño.
	/// </summary>
	public sealed class GestorAtributosDiseño
	{
		private AtributoGrafico atributoNulo;

		public GestorAtributosDiseño()
		{
			atributoNulo = new AtributoGrafico(this);
		}

		/// <summary>Atributo que no dibuja nada; los estilos que lo reciben guardan su copia.</summary>
		public AtributoGrafico AtributoNulo
		{
			get { return atributoNulo; }
		}

		public AtributoGrafico InteriorSolido(Color color)
		{
			return new InteriorSolido(this, color);
		}

		/// <summary>Pincel de la sombra de una figura poligonal.</summary>
		public static Brush CrearBrushSombra(Color colorSombra, PointF[] vertices)
		{
			return new SolidBrush(colorSombra);
		}

		/// <summary>Pincel de la sombra de una figura elíptica: se difumina hacia el borde.</summary>
		public static Brush CrearBrushSombra(Color colorSombra, GraphicsPath figura)
		{
			PathGradientBrush brush = new PathGradientBrush(figura);
			brush.CenterColor = colorSombra;
			brush.SurroundColors = new Color[] { Color.FromArgb(0, colorSombra) };
			return brush;
		}
	}
}

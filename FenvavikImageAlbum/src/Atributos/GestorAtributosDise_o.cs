using System.Drawing;
using System.Drawing.Drawing2D;

namespace Fenvavik.ImageAlbum.Atributos
{
	/// <summary>
	/// Crea los pinceles y plumas con que se dibujan los atributos del diseño.
	/// </summary>
	public sealed class GestorAtributosDiseño
	{
		private AtributoNulo atributoNulo;

		public GestorAtributosDiseño()
		{
			atributoNulo = new AtributoNulo(this);
		}

		/// <summary>Atributo que no dibuja nada; los estilos que lo reciben guardan su copia.</summary>
		public AtributoNulo AtributoNulo
		{
			get { return atributoNulo; }
		}

		/// <summary>Fuente de texto normal (Arial de 12 puntos) del color dado.</summary>
		public FuenteTipo FuenteNormal(Color color)
		{
			return new FuenteTipo(this, "Arial", 12f, color, EstiloFuente.Normal);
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

using System.Drawing;

namespace Fenvavik.ImageAlbum.Renderizado
{
	/// <summary>
	/// Datos de la sombra de una figura, en milímetros sobre la hoja.
	/// </summary>
	public sealed class ConfiguracionSombra
	{
		public PointF[] VerticesFigura;
		public SizeF Desplazamiento;
		public Color ColorSombra;
		public bool EsElipse;
		public bool EsOrtogonal;
		public RectangleF CajaOrtogonal;
		public ConfiguracionImagen Imagen;
		public SizeF TamañoFigura;
		public PointF CentroFigura;
		public float Angulo;

		public bool TieneImagen
		{
			get { return Imagen != null; }
		}
	}
}

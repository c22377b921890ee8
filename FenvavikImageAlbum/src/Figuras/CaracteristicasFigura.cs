using System.Drawing;

namespace Fenvavik.ImageAlbum.Figuras
{
	/// <summary>
	/// Características de una figura intercambiadas como números; NaN es "sin especificar".
	/// </summary>
	public sealed class CaracteristicasFigura
	{
		public float TipoForma = float.NaN;
		public float ColorBordes = float.NaN;
		public float GrosorBordes = float.NaN;
		public float DibujarBordes = float.NaN;
		public float ColorSombra = float.NaN;
		public SizeF DesplazamientoSombra = new SizeF(float.NaN, float.NaN);
		public float DibujarSombra = float.NaN;
		public float TextoVertical = float.NaN;
		public float TextoDerecha = float.NaN;
	}
}

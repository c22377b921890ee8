using System.Drawing;

namespace Fenvavik.ImageAlbum.Atributos
{
	/// <summary>Decoración del texto escrito con una fuente.</summary>
	public enum DecoracionFuente
	{
		Ninguna,
		Sombreado
	}

	/// <summary>
	/// Atributo de texto de un estilo: la fuente (familia, puntos, estilo), su color y su
	/// decoración.
	/// </summary>
	public sealed class FuenteTipo : AtributoGrafico
	{
		private string familia;
		private float tamaño;
		private FontStyle estilo;
		private DecoracionFuente decoracion;

		public FuenteTipo(GestorAtributosDiseño gestor, string familia, float tamaño, Color color, FontStyle estilo)
			: this(gestor, familia, tamaño, color, estilo, DecoracionFuente.Ninguna)
		{
		}

		public FuenteTipo(GestorAtributosDiseño gestor, string familia, float tamaño, Color color, FontStyle estilo, DecoracionFuente decoracion)
			: base(gestor)
		{
			this.familia = familia;
			this.tamaño = tamaño;
			this.estilo = estilo;
			this.decoracion = decoracion;
			ColorInterior = color;
		}

		public string Familia { get { return familia; } }

		public float Tamaño { get { return tamaño; } }

		public DecoracionFuente Decoracion { get { return decoracion; } }

		/// <summary>La fuente en puntos.</summary>
		public Font CrearFont()
		{
			return new Font(familia, tamaño, estilo, GraphicsUnit.Point);
		}
	}
}

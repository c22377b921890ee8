using System.Drawing;

namespace Fenvavik.ImageAlbum.Atributos
{
	/// <summary>
	/// Atributo gráfico de un estilo (contorno, interior o sombra): color y texturas de imagen
	/// (claves del gestor de imágenes). El atributo nulo no dibuja nada.
	/// </summary>
	public class AtributoGrafico
	{
		private Color colorInterior = Color.Transparent;
		private string texturaInterior = string.Empty;
		private string texturaContorno = string.Empty;

		public AtributoGrafico(GestorAtributosDiseño gestor)
		{
		}

		public Color ColorInterior
		{
			get { return colorInterior; }
			set { colorInterior = value; }
		}

		/// <summary>Clave de la imagen con que se rellena el interior; vacía sin textura.</summary>
		public string TexturaInterior
		{
			get { return texturaInterior; }
			set { texturaInterior = (value == null) ? string.Empty : value; }
		}

		/// <summary>Clave de la imagen con que se dibuja el contorno; vacía sin textura.</summary>
		public string TexturaContorno
		{
			get { return texturaContorno; }
			set { texturaContorno = (value == null) ? string.Empty : value; }
		}

		public bool EsNulo
		{
			get { return colorInterior.A == 0 && texturaInterior.Length == 0 && texturaContorno.Length == 0; }
		}

		public AtributoGrafico Duplicar()
		{
			return (AtributoGrafico)MemberwiseClone();
		}
	}

	/// <summary>Interior relleno de un color.</summary>
	public sealed class InteriorSolido : AtributoGrafico
	{
		public InteriorSolido(GestorAtributosDiseño gestor, Color color) : base(gestor)
		{
			ColorInterior = color;
		}
	}
}

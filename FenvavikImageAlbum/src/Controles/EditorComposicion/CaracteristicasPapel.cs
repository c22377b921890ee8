using System.Drawing;

namespace Fenvavik.ImageAlbum.Controles.EditorComposicion
{
	/// <summary>
	/// Papel que se pone a una hoja en el editor: un color o una textura del catálogo, para el
	/// tema de la hoja.
	/// </summary>
	public sealed class CaracteristicasPapel
	{
		private TemaAlbum tema;
		private Color color;
		private string textura = string.Empty;

		public CaracteristicasPapel(TemaAlbum tema, Color color)
		{
			this.tema = tema;
			this.color = color;
		}

		public CaracteristicasPapel(TemaAlbum tema, string textura)
		{
			this.tema = tema;
			this.color = Color.White;
			this.textura = (textura == null) ? string.Empty : textura;
		}

		public TemaAlbum Tema { get { return tema; } }

		public Color Color { get { return color; } }

		/// <summary>Clave de la textura; vacía si el papel es de color.</summary>
		public string Textura { get { return textura; } }
	}
}

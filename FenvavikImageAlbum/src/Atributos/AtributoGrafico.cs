using System.Drawing;
using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Atributos
{
	/// <summary>
	/// Atributo gráfico de un estilo (contorno, interior, sombra o texto): color y texturas de
	/// imagen (claves del gestor de imágenes) y, para los textos, la fuente con que se escriben.
	/// El atributo nulo no dibuja nada.
	/// </summary>
	public class AtributoGrafico
	{
		private GestorAtributosDiseño gestor;
		private Color colorInterior = Color.Transparent;
		private string texturaInterior = string.Empty;
		private string texturaContorno = string.Empty;
		private string fuente = "Arial";
		private MagnitudGrafica tamañoFuente = MagnitudGrafica.Pt(12f);
		private EstiloFuente estiloFuente = EstiloFuente.Normal;
		private AlineacionTexto alineacionTexto = AlineacionTexto.Ninguno;
		private DecoracionFuente decoracionFuente = DecoracionFuente.Ninguna;

		public AtributoGrafico(GestorAtributosDiseño gestor)
		{
			this.gestor = gestor;
		}

		/// <summary>Gestor que creó el atributo y crea los demás.</summary>
		public GestorAtributosDiseño GestorAtributos
		{
			get
			{
				if (gestor == null)
				{
					gestor = new GestorAtributosDiseño();
				}
				return gestor;
			}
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

		/// <summary>Familia de la fuente de los textos.</summary>
		public string Fuente
		{
			get { return fuente; }
			set { fuente = value; }
		}

		public MagnitudGrafica TamañoFuente
		{
			get { return tamañoFuente; }
			set { tamañoFuente = value; }
		}

		public EstiloFuente EstiloFuente
		{
			get { return estiloFuente; }
			set { estiloFuente = value; }
		}

		/// <summary>Alineación de las líneas; Ninguno las centra.</summary>
		public AlineacionTexto AlineacionTexto
		{
			get { return alineacionTexto; }
			set { alineacionTexto = value; }
		}

		public DecoracionFuente DecoracionFuente
		{
			get { return decoracionFuente; }
			set { decoracionFuente = value; }
		}

		/// <summary>La fuente de los textos en puntos, para dibujar en los gráficos dados.</summary>
		public Font Font(Graphics graficos)
		{
			return new Font(fuente, tamañoFuente.Puntos, (FontStyle)estiloFuente, GraphicsUnit.Point);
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

	/// <summary>Atributo que no dibuja nada (un estilo sin texto, sin relleno...).</summary>
	public sealed class AtributoNulo : AtributoGrafico
	{
		public AtributoNulo(GestorAtributosDiseño gestor) : base(gestor)
		{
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

using Fenvavik.ImageAlbum.Atributos;

namespace Fenvavik.ImageAlbum.Figuras
{
	/// <summary>
	/// Estilo con que se dibuja una figura una vez: parte del tema de la figura y la presentación
	/// (el clasificador de la vista) lo cambia antes de dibujarla.
	/// </summary>
	public sealed class EstiloFigura
	{
		private static readonly Estilo estiloNulo = new Estilo();

		private Estilo estiloForma;
		private Estilo estiloTexto;
		private ImagenDiseño imagenFigura;
		private ImagenDiseño imagenFondo;
		private string textoFigura = string.Empty;
		public bool OmitirFigura;
		public bool DibujarFigura = true;
		public bool DibujarBordes = true;
		public bool DibujarImagen = true;
		public bool DibujarTextos = true;

		/// <summary>Estilo de la figura en el tema del álbum dado (null: el tema propio).</summary>
		public EstiloFigura(Figura figura, TemaAlbum tema)
		{
			TemaFigura temaFigura = figura.ObtenerTema(tema);
			estiloForma = temaFigura.EstiloForma;
			estiloTexto = temaFigura.EstiloTexto;
			imagenFigura = figura.Imagen;
			imagenFondo = temaFigura.ImagenFondo;
		}

		/// <summary>Estilo que no dibuja nada.</summary>
		public Estilo EstiloNulo
		{
			get { return estiloNulo; }
		}

		public Estilo EstiloForma
		{
			get { return estiloForma; }
			set { estiloForma = (value == null) ? estiloNulo : value; }
		}

		public Estilo EstiloTexto
		{
			get { return estiloTexto; }
			set { estiloTexto = (value == null) ? estiloNulo : value; }
		}

		public ImagenDiseño ImagenFigura
		{
			get { return imagenFigura; }
		}

		public ImagenDiseño ImagenFondo
		{
			get { return imagenFondo; }
		}

		/// <summary>Texto que se escribe sobre la figura (p.ej. el estado de su imagen).</summary>
		public string TextoFigura
		{
			get { return textoFigura; }
			set { textoFigura = (value == null) ? string.Empty : value; }
		}

		/// <summary>
		/// Con forma, la forma no se dibuja (estilo nulo); la imagen se dibuja si imagen es cierto.
		/// </summary>
		public void EstablecerNulo(bool forma, bool imagen)
		{
			if (forma)
			{
				estiloForma = estiloNulo;
			}
			DibujarImagen = imagen;
		}
	}
}

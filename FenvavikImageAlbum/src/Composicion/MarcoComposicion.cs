namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Marco de una composición (de foto o de texto): una figura que, puesta en una hoja, sabe en
	/// qué hoja y composición está.
	/// </summary>
	public abstract class MarcoComposicion : Fenvavik.ImageAlbum.Figuras.Figura
	{
		private PaginaComposicionBase hoja;

		/// <summary>La figura del marco: el propio marco.</summary>
		public Fenvavik.ImageAlbum.Figuras.Figura Figura
		{
			get { return this; }
		}

		public bool EsMarcoTexto
		{
			get { return this is Fenvavik.ImageAlbum.Figuras.MarcoTexto; }
		}

		public bool EsMarcoFoto
		{
			get { return this is MarcoFoto; }
		}

		/// <summary>Hoja de la composición que contiene el marco; null en una plantilla.</summary>
		public PaginaComposicionBase Hoja
		{
			get { return hoja; }
		}

		public ComposicionAlbum Composicion
		{
			get { return (hoja == null) ? null : hoja.Composicion; }
		}

		internal void EnlazarHoja(PaginaComposicionBase hoja)
		{
			this.hoja = hoja;
		}
	}
}

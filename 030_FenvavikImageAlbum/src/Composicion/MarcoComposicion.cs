namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Enlace de un marco con la hoja de la composición que lo contiene.
	/// </summary>
	public sealed class MarcoComposicion
	{
		private PaginaComposicionBase hoja;
		private Fenvavik.ImageAlbum.Figuras.Figura figura;

		public MarcoComposicion(PaginaComposicionBase hoja, Fenvavik.ImageAlbum.Figuras.Figura figura)
		{
			this.hoja = hoja;
			this.figura = figura;
		}

		public Fenvavik.ImageAlbum.Figuras.Figura Figura
		{
			get { return figura; }
		}

		public bool EsMarcoTexto
		{
			get { return figura is Fenvavik.ImageAlbum.Figuras.MarcoTexto; }
		}

		public bool EsMarcoFoto
		{
			get { return figura is MarcoFoto; }
		}

		public PaginaComposicionBase Hoja
		{
			get { return hoja; }
		}

		public ComposicionAlbum Composicion
		{
			get { return hoja.Composicion; }
		}
	}
}

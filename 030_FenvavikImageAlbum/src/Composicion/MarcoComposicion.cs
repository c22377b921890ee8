namespace Fenvavik.ImageAlbum.Composicion
{
	/// <summary>
	/// Enlace de un marco con la hoja de la composición que lo contiene.
	/// </summary>
	public sealed class MarcoComposicion
	{
		private PaginaComposicionBase hoja;

		public MarcoComposicion(PaginaComposicionBase hoja)
		{
			this.hoja = hoja;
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

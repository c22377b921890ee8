namespace Fenvavik.ImageAlbum.Controles.ListaRevisarAlbum
{
	/// <summary>
	/// Delegado de renderizacion asíncrona
	/// </summary>
	public delegate void RenderizadorAsincronoEventHandler(object sender, RenderizadorAsincronoEventArgs e);
}

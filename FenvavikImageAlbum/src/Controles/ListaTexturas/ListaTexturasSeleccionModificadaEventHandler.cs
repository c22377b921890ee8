namespace Fenvavik.ImageAlbum.Controles.ListaTexturas
{
	/// <summary>
	/// Gestión de eventos de selección de textura en una lista de texturas
	/// </summary>
	public delegate void ListaTexturasSeleccionModificadaEventHandler(object sender, ListaTexturasSeleccionModificadaEventArgs e);
}

namespace Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum
{
	/// <summary>
	/// Gestión de eventos de selección modificada en un control de lista de plantillas de páginas del album
	/// </summary>
	public delegate void ListaPlantillasSeleccionModificadaEventHandler(object sender, ListaPlantillasSeleccionModificadaEventArgs e);
}

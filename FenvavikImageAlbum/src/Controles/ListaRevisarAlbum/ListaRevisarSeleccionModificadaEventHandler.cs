#region Using directives


#endregion

namespace Fenvavik.ImageAlbum.Controles.ListaRevisarAlbum
{
	/// <summary>
	/// Gestión de eventos de selección modificada en un control de lista de páginas del album
	/// </summary>
	public delegate void ListaRevisarSeleccionModificadaEventHandler(object sender, ListaRevisarSeleccionModificadaEventArgs e);
}

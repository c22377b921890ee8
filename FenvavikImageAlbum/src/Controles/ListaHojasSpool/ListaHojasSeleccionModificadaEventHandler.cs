#region Using directives


#endregion

namespace Fenvavik.ImageAlbum.Controles.ListaHojasSpool
{
	/// <summary>
	/// Gestión de eventos de selección modificada en un control de lista de páginas del album
	/// </summary>
	public delegate void ListaHojasSeleccionModificadaEventHandler(object sender, ListaHojasSeleccionModificadaEventArgs e);
}

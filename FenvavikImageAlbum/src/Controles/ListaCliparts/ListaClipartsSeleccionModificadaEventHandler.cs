#region Using directives


#endregion

namespace Fenvavik.ImageAlbum.Controles.ListaCliparts
{
	/// <summary>
	/// Gestión de eventos de cambio en la seleccion de cliparts
	/// </summary>
	public delegate void ListaClipartsSeleccionModificadaEventHandler(object sender, ListaClipartsSeleccionModificadaEventArgs e);
}

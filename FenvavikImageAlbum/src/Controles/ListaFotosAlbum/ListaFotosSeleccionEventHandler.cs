#region Using directives


#endregion

namespace Fenvavik.ImageAlbum.Controles.ListaFotosAlbum
{
	/// <summary>
	/// Gestión de eventos de cambio en la seleccion de fotos
	/// </summary>
	public delegate void ListaFotosSeleccionEventHandler(object sender, ListaFotosSeleccionEventArgs e);
}

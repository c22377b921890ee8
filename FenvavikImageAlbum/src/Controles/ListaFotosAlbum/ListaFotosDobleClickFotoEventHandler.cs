#region Using directives


#endregion

namespace Fenvavik.ImageAlbum.Controles.ListaFotosAlbum
{
	/// <summary>
	/// Gestión de eventos de doble click en una foto
	/// </summary>
	public delegate void ListaFotosDobleClickFotoEventHandler(object sender, ListaFotosDobleClickFotoEventArgs e);
}

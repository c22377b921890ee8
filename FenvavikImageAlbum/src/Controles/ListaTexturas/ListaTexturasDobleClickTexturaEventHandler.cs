#region Using directives


#endregion

namespace Fenvavik.ImageAlbum.Controles.ListaTexturas
{
	/// <summary>
	/// Gestión de eventos de doble click en una textura
	/// </summary>
	public delegate void ListaTexturasDobleClickTexturaEventHandler(object sender, ListaTexturasDobleClickTexturaEventArgs e);
}

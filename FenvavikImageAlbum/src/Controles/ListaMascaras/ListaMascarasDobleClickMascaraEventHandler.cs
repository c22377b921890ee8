#region Using directives


#endregion

namespace Fenvavik.ImageAlbum.Controles.ListaMascaras
{
	/// <summary>
	/// Gestión de eventos de doble click en una máscara
	/// </summary>
	public delegate void ListaMascarasDobleClickMascaraEventHandler(object sender, ListaMascarasDobleClickMascaraEventArgs e);
}

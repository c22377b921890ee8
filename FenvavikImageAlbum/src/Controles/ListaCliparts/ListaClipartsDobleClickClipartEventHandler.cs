#region Using directives


#endregion

namespace Fenvavik.ImageAlbum.Controles.ListaCliparts
{
	/// <summary>
	/// Gestión de eventos de doble click en un clipart
	/// </summary>
	public delegate void ListaClipartsDobleClickClipartEventHandler(object sender, ListaClipartsDobleClickClipartEventArgs e);
}

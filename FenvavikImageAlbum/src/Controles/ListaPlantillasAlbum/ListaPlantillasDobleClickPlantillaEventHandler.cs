#region Using directives


#endregion

namespace Fenvavik.ImageAlbum.Controles.ListaPlantillasAlbum
{
	/// <summary>
	/// Gestión de eventos de doble click en una plantilla de página
	/// </summary>
	public delegate void ListaPlantillasDobleClickPlantillaEventHandler(object sender, ListaPlantillasDobleClickPlantillaEventArgs e);
}

#region Using directives


#endregion

namespace Fenvavik.ImageAlbum.Controles.ListaMascaras
{
	/// <summary>
	/// Gestión de eventos de cambio en la seleccion de máscaras
	/// </summary>
	public delegate void ListaMascarasSeleccionModificadaEventHandler(object sender, ListaMascarasSeleccionModificadaEventArgs e);
}

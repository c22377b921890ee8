#region Using directives


#endregion

namespace Fenvavik.ImageAlbum.Controles.ListaHojasSpool
{
	/// <summary>
	/// Gestión de eventos de renderización de hojas en un control de lista de hojas del spool
	/// </summary>
	public delegate void RenderizadorHojasSpoolEventHandler(object sender, RenderizadorHojasSpoolEventArgs e);
}

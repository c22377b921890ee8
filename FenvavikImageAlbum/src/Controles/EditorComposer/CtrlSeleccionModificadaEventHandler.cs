using System;

namespace Fenvavik.ImageAlbum.Controles.EditorComposer
{
	/// <summary>
	/// Gestión de eventos de selección modificada en un control de edicion de album
	/// </summary>
	public delegate void CtrlSeleccionModificadaEventHandler(object sender, EventArgs e);
}

using System;

namespace Fenvavik.ImageAlbum.Controles.EditorPlantilla
{
	/// <summary>
	/// Gestión de eventos de selección modificada en un control de edicion de plantilla de album
	/// </summary>
	public delegate void CtrlSeleccionModificadaEventHandler(object sender, EventArgs e);
}

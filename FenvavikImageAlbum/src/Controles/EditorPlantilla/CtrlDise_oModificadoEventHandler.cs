using System;

namespace Fenvavik.ImageAlbum.Controles.EditorPlantilla
{
	/// <summary>
	/// Gestión de eventos de diseño modificado en un control de edicion de plantilla de album
	/// </summary>
	public delegate void CtrlDiseñoModificadoEventHandler(object sender, EventArgs e);
}

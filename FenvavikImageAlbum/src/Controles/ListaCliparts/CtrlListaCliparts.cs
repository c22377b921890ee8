/*
 * Adapts the shared material list to clipart: the base is built with the clipart drag-and-drop
 * type, and loading starts at the catalogue's root folder. The current folder and the reported
 * items are cast to their clipart types. The base calls AvisarSeleccion and AvisarDobleClick,
 * which become the SeleccionModificada and DobleClickClipart events.
 */
using Fenvavik.ImageAlbum.Catalogacion;
using Fenvavik.ImageAlbum.Catalogacion.Cliparts;
using Fenvavik.ImageAlbum.Presentacion;

namespace Fenvavik.ImageAlbum.Controles.ListaCliparts
{
	/// <summary>Lista de los cliparts del catálogo de cliparts.</summary>
	public class CtrlListaCliparts : CtrlListaMaterial
	{
		public event ListaClipartsSeleccionModificadaEventHandler SeleccionModificada;
		public event ListaClipartsDobleClickClipartEventHandler DobleClickClipart;

		public CtrlListaCliparts() : base(TipoDatoDragAndDrop.Clipart)
		{
		}

		public void CargarCatalogo(GestorImagenesAlbum gestorImagenes, CatalogoCliparts catalogo)
		{
			Cargar(catalogo.CarpetaRaiz);
		}

		public CarpetaCatalogoCliparts CarpetaSeleccionada
		{
			get { return (CarpetaCatalogoCliparts)CarpetaActual; }
		}

		public void MostrarCarpeta(CarpetaCatalogoCliparts carpeta)
		{
			Mostrar(carpeta);
		}

		protected override void AvisarSeleccion(ItemCatalogoMaterial item)
		{
			// Copied to a local first, so a handler removed between the check and the call cannot
			// leave a null delegate.
			ListaClipartsSeleccionModificadaEventHandler manejador = SeleccionModificada;
			if (manejador != null) manejador(this, new ListaClipartsSeleccionModificadaEventArgs((ArchivoCatalogoCliparts)item));
		}

		protected override void AvisarDobleClick(ItemCatalogoMaterial item)
		{
			ListaClipartsDobleClickClipartEventHandler manejador = DobleClickClipart;
			if (manejador != null) manejador(this, new ListaClipartsDobleClickClipartEventArgs((ArchivoCatalogoCliparts)item));
		}
	}
}

/*
 * Presents a mask catalog in the shared material list and turns the list's selection and
 * double-click notifications into mask-typed events. CargarCatalogo loads from the catalog's root
 * folder and MostrarCarpeta switches folders. The two overrides cast each notified item to a mask
 * file before raising SeleccionModificada or DobleClickMascara.
 */
using System;
using Fenvavik.ImageAlbum.Catalogacion;
using Fenvavik.ImageAlbum.Catalogacion.Mascaras;
using Fenvavik.ImageAlbum.Presentacion;

namespace Fenvavik.ImageAlbum.Controles.ListaMascaras
{
	/// <summary>Lista de las máscaras del catálogo de máscaras.</summary>
	public class CtrlListaMascaras : CtrlListaMaterial
	{
		public event ListaMascarasSeleccionModificadaEventHandler SeleccionModificada;
		public event ListaMascarasDobleClickMascaraEventHandler DobleClickMascara;

		/// <summary>
		/// Passes the mask drag-and-drop data type to the base list.
		/// </summary>
		public CtrlListaMascaras() : base(TipoDatoDragAndDrop.Mascara)
		{
		}

		public void CargarCatalogo(GestorImagenesAlbum gestorImagenes, CatalogoMascaras catalogo)
		{
			Cargar(catalogo.CarpetaRaiz);
		}

		/// <summary>
		/// Casts the base list's current folder: a null folder stays null, and a folder of any
		/// other kind throws InvalidCastException.
		/// </summary>
		public CarpetaCatalogoMascaras CarpetaSeleccionada
		{
			get { return (CarpetaCatalogoMascaras)CarpetaActual; }
		}

		public void MostrarCarpeta(CarpetaCatalogoMascaras carpeta)
		{
			Mostrar(carpeta);
		}

		protected override void AvisarSeleccion(ItemCatalogoMaterial item)
		{
			// The event is copied to a local first, so a handler removed between the null check
			// and the call cannot cause a null reference.
			ListaMascarasSeleccionModificadaEventHandler manejador = SeleccionModificada;
			if (manejador != null) manejador(this, new ListaMascarasSeleccionModificadaEventArgs((ArchivoCatalogoMascaras)item));
		}

		protected override void AvisarDobleClick(ItemCatalogoMaterial item)
		{
			ListaMascarasDobleClickMascaraEventHandler manejador = DobleClickMascara;
			if (manejador != null) manejador(this, new ListaMascarasDobleClickMascaraEventArgs((ArchivoCatalogoMascaras)item));
		}
	}

	/// <summary>
	/// A null item casts to null, which ExisteMascaraSeleccionada reports as no selection; an item
	/// of another type would already have thrown in the cast.
	/// </summary>
	public sealed class ListaMascarasSeleccionModificadaEventArgs : EventArgs
	{
		private ArchivoCatalogoMascaras mascaraSeleccionada;

		public ListaMascarasSeleccionModificadaEventArgs(ArchivoCatalogoMascaras mascaraSeleccionada)
		{
			this.mascaraSeleccionada = mascaraSeleccionada;
		}

		public bool ExisteMascaraSeleccionada { get { return mascaraSeleccionada != null; } }

		public ArchivoCatalogoMascaras MascaraSeleccionada { get { return mascaraSeleccionada; } }
	}

	public sealed class ListaMascarasDobleClickMascaraEventArgs : EventArgs
	{
		private ArchivoCatalogoMascaras mascaraSeleccionada;

		public ListaMascarasDobleClickMascaraEventArgs(ArchivoCatalogoMascaras mascaraSeleccionada)
		{
			this.mascaraSeleccionada = mascaraSeleccionada;
		}

		public bool ExisteMascaraSeleccionada { get { return mascaraSeleccionada != null; } }

		public ArchivoCatalogoMascaras MascaraSeleccionada { get { return mascaraSeleccionada; } }
	}
}

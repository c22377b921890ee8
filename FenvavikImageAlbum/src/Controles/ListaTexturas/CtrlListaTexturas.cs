/*
 * Presents a texture catalog in the shared material list and turns the list's selection and
 * double-click notifications into texture-typed events. CargarCatalogo loads from the catalog's
 * root folder and MostrarCarpeta switches folders. The two overrides cast each notified item to a
 * texture file before raising SeleccionModificada or DobleClickTextura.
 */
using System;
using Fenvavik.ImageAlbum.Catalogacion;
using Fenvavik.ImageAlbum.Catalogacion.Texturas;
using Fenvavik.ImageAlbum.Presentacion;

namespace Fenvavik.ImageAlbum.Controles.ListaTexturas
{
	/// <summary>Lista de las texturas (fondos) del catálogo de texturas.</summary>
	public class CtrlListaTexturas : CtrlListaMaterial
	{
		public event ListaTexturasSeleccionModificadaEventHandler SeleccionModificada;
		public event ListaTexturasDobleClickTexturaEventHandler DobleClickTextura;

		/// <summary>
		/// Passes the texture drag-and-drop data type to the base list.
		/// </summary>
		public CtrlListaTexturas() : base(TipoDatoDragAndDrop.Textura)
		{
		}

		public void CargarCatalogo(GestorImagenesAlbum gestorImagenes, CatalogoTexturas catalogo)
		{
			Cargar(catalogo.CarpetaRaiz);
		}

		/// <summary>
		/// Casts the base list's current folder: a null folder stays null, and a folder of any
		/// other kind throws InvalidCastException.
		/// </summary>
		public CarpetaCatalogoTexturas CarpetaSeleccionada
		{
			get { return (CarpetaCatalogoTexturas)CarpetaActual; }
		}

		public void MostrarCarpeta(CarpetaCatalogoTexturas carpeta)
		{
			Mostrar(carpeta);
		}

		protected override void AvisarSeleccion(ItemCatalogoMaterial item)
		{
			// The event is copied to a local first, so a handler removed between the null check
			// and the call cannot cause a null reference.
			ListaTexturasSeleccionModificadaEventHandler manejador = SeleccionModificada;
			if (manejador != null) manejador(this, new ListaTexturasSeleccionModificadaEventArgs((ArchivoCatalogoTexturas)item));
		}

		protected override void AvisarDobleClick(ItemCatalogoMaterial item)
		{
			ListaTexturasDobleClickTexturaEventHandler manejador = DobleClickTextura;
			if (manejador != null) manejador(this, new ListaTexturasDobleClickTexturaEventArgs((ArchivoCatalogoTexturas)item));
		}
	}

	/// <summary>
	/// A null item casts to null, which ExisteTexturaSeleccionada reports as no selection; an item
	/// of another type would already have thrown in the cast.
	/// </summary>
	public sealed class ListaTexturasSeleccionModificadaEventArgs : EventArgs
	{
		private ArchivoCatalogoTexturas texturaSeleccionada;

		public ListaTexturasSeleccionModificadaEventArgs(ArchivoCatalogoTexturas texturaSeleccionada)
		{
			this.texturaSeleccionada = texturaSeleccionada;
		}

		public bool ExisteTexturaSeleccionada { get { return texturaSeleccionada != null; } }

		public ArchivoCatalogoTexturas TexturaSeleccionada { get { return texturaSeleccionada; } }
	}

	public sealed class ListaTexturasDobleClickTexturaEventArgs : EventArgs
	{
		private ArchivoCatalogoTexturas texturaSeleccionada;

		public ListaTexturasDobleClickTexturaEventArgs(ArchivoCatalogoTexturas texturaSeleccionada)
		{
			this.texturaSeleccionada = texturaSeleccionada;
		}

		public bool ExisteTexturaSeleccionada { get { return texturaSeleccionada != null; } }

		public ArchivoCatalogoTexturas TexturaSeleccionada { get { return texturaSeleccionada; } }
	}
}

using System;
using Fenvavik.ImageAlbum.Atributos;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Controles.ListaHojasAlbum;

namespace Fenvavik.ImageAlbum.Controles.ListaRevisarAlbum
{
	/// <summary>
	/// Lista de las hojas para revisar el álbum antes de pedirlo: las miniaturas se dibujan con
	/// el clasificador de revisión (marcos sin foto resaltados, avisos de fotos no disponibles).
	/// </summary>
	public class CtrlListaRevisarAlbum : CtrlListaHojasAlbum
	{
		public new event ListaRevisarSeleccionModificadaEventHandler SeleccionModificada;

		public CtrlListaRevisarAlbum()
		{
			Vista.Clasificador = new ClasificadorListaRevisarAlbum(this, Vista, new GestorAtributosDiseño());
		}

		/// <summary>El catálogo de fotos de la composición cargada; null sin composición.</summary>
		public CatalogoImagenes ObtenerCatalogoImagenes()
		{
			return (Composicion == null || Composicion.IsDisposed) ? null : Composicion.CatalogoImagenes;
		}

		public void CargarComposicion(ComposicionAlbum composicion, OpcionesListaRevisarAlbum opciones)
		{
			CargarComposicion(composicion, opciones == OpcionesListaRevisarAlbum.SoloHojasConContenido);
		}

		protected override void AvisarSeleccion(PaginaComposicionBase hoja)
		{
			ListaRevisarSeleccionModificadaEventHandler manejador = SeleccionModificada;
			if (manejador != null)
			{
				manejador(this, new ListaRevisarSeleccionModificadaEventArgs(hoja));
			}
		}
	}

	public sealed class ListaRevisarSeleccionModificadaEventArgs : EventArgs
	{
		private PaginaComposicionBase hojaSeleccionada;

		public ListaRevisarSeleccionModificadaEventArgs(PaginaComposicionBase hojaSeleccionada)
		{
			this.hojaSeleccionada = hojaSeleccionada;
		}

		public bool ExisteHojaSeleccionada { get { return hojaSeleccionada != null; } }

		public PaginaComposicionBase HojaSeleccionada { get { return hojaSeleccionada; } }
	}
}

using System;

using Fenvavik.ImageAlbum.Catalogacion.Cliparts;

namespace Fenvavik.ImageAlbum.Controles.ListaCliparts
{
	#region Modificacion de la selecccion

	/// <summary>
	/// Informacion sobre el evento de cambio de la seleccion de items en la lista de “cliparts”.
	/// </summary>
	public sealed class ListaClipartsSeleccionModificadaEventArgs : EventArgs
	{
		/// <summary>
		/// Null means no clipart is selected; ExisteClipartSeleccionada is derived from this field
		/// alone, so no separate flag can disagree with it.
		/// </summary>
		private ArchivoCatalogoCliparts clipartSeleccionada;

		/// <summary>
		/// Constructor de la clase.
		/// </summary>
		/// <param name="clipartSeleccionada">Información del “clipart” seleccionado</param>
		public ListaClipartsSeleccionModificadaEventArgs(ArchivoCatalogoCliparts clipartSeleccionada)
		{
			// Null is accepted without a check, because an empty selection is reported by passing
			// null rather than by a separate event.
			this.clipartSeleccionada = clipartSeleccionada;
		}

		/// <summary>
		/// Devuelve una marca que indica si existe seleccionada alguna imagen “clipart” o no.
		/// </summary>
		public bool ExisteClipartSeleccionada { get { return (null != clipartSeleccionada); } }

		/// <summary>
		/// Devuelve informacion de la imagen seleccionada.
		/// </summary>
		public ArchivoCatalogoCliparts ClipartSeleccionada { get { return clipartSeleccionada; } }
	}

	#endregion Modificacion de la selecccion

	#region Doble click en la imagen.

	/// <summary>
	/// Informacion sobre el evento de doble “click” en una imagen de la lista.
	/// </summary>
	public sealed class ListaClipartsDobleClickClipartEventArgs : EventArgs
	{
		/// <summary>
		/// The field is read-only after construction, so handlers see the image that was
		/// double-clicked even if the selection changes later.
		/// </summary>
		private ArchivoCatalogoCliparts clipartSeleccionada;

		/// <summary>
		/// Constructor de la clase
		/// </summary>
		/// <param name="clipartSeleccionada">Información de la imagen seleccionada</param>
		public ListaClipartsDobleClickClipartEventArgs(ArchivoCatalogoCliparts clipartSeleccionada)
		{
			// Null is stored as given; handlers should test ExisteClipartSeleccionada before using
			// ClipartSeleccionada.
			this.clipartSeleccionada = clipartSeleccionada;
		}

		/// <summary>
		/// Devuelve una marca que indica si existe seleccionada alguna imagen “clipart” o no.
		/// </summary>
		public bool ExisteClipartSeleccionada { get { return (null != clipartSeleccionada); } }

		/// <summary>
		/// Devuelve informacion de la imagen seleccionada.
		/// </summary>
		public ArchivoCatalogoCliparts ClipartSeleccionada { get { return clipartSeleccionada; } }
	}

	#endregion Doble click en la imagen.
}

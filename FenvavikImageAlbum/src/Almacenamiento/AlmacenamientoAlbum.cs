using System;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Almacenamiento
{
	/// <summary>
	/// Archivo en que vive un álbum o una composición mientras se trabaja con él.
	/// </summary>
	public interface IAlmacenamientoAlbum : IDisposable
	{
		/// <summary>La composición guardada se puede volver a editar (un pedido) o no (un spool).</summary>
		bool EsEditable { get; }

		/// <summary>Archivo abierto; vacío si no hay ninguno.</summary>
		string UbicacionAlbum { get; }

		void AbrirAlbum(string ubicacion);

		void CerrarAlbum();
	}

	public abstract class AlmacenamientoAlbum : EmisorTraza, IAlmacenamientoAlbum
	{
		private string ubicacionAlbum = string.Empty;

		protected AlmacenamientoAlbum(IContextoTraza traza) : base(traza)
		{
		}

		public abstract bool EsEditable { get; }

		public string UbicacionAlbum
		{
			get { return ubicacionAlbum; }
		}

		public void AbrirAlbum(string ubicacion)
		{
			ubicacionAlbum = (ubicacion == null) ? string.Empty : ubicacion;
			Traza.RegistrarSucesoF(AmbitoTraza.Fichero, "Album file [{0}]", ubicacionAlbum);
		}

		public void CerrarAlbum()
		{
			ubicacionAlbum = string.Empty;
		}

		public void Dispose()
		{
			CerrarAlbum();
		}
	}

	/// <summary>Almacenamiento de un pedido que el cliente sigue editando.</summary>
	public sealed class AlmacenamientoAlbumEditable : AlmacenamientoAlbum
	{
		public AlmacenamientoAlbumEditable(IContextoTraza traza) : base(traza)
		{
		}

		public override bool EsEditable
		{
			get { return true; }
		}
	}

	/// <summary>Almacenamiento de un spool producido, que ya no se edita.</summary>
	public sealed class AlmacenamientoAlbumNoEditable : AlmacenamientoAlbum
	{
		public AlmacenamientoAlbumNoEditable(IContextoTraza traza) : base(traza)
		{
		}

		public override bool EsEditable
		{
			get { return false; }
		}
	}
}

/*
 * Refers to an image by catalog name and key. Every assignment goes through EstablecerClave, which
 * turns null into an empty string, so neither field is ever null. A reference counts as null when
 * its key is empty, whatever its catalog holds. Its state can be copied to and restored from
 * EstadoReferenciaImagen.
 */
using Fenvavik.ImageAlbum.Almacenamiento;

namespace Fenvavik.Imaging
{
	/// <summary>
	/// Referencia a una imagen de un catálogo (p.ej. "MASCARAS") por su clave.
	/// </summary>
	public sealed class ReferenciaImagen
	{
		private string catalogo = string.Empty;
		private string claveImagen = string.Empty;

		public ReferenciaImagen()
		{
		}

		public ReferenciaImagen(string catalogo, string claveImagen)
		{
			EstablecerClave(catalogo, claveImagen);
		}

		public string Catalogo
		{
			get { return catalogo; }
		}

		public string ClaveImagen
		{
			get { return claveImagen; }
		}

		public bool EsNula
		{
			get { return claveImagen.Length == 0; }
		}

		public void EstablecerClave(string catalogo, string claveImagen)
		{
			this.catalogo = (catalogo == null) ? string.Empty : catalogo;
			this.claveImagen = (claveImagen == null) ? string.Empty : claveImagen;
		}

		public void Vaciar()
		{
			// Leaves both fields empty, so EsNula becomes true.
			EstablecerClave(null, null);
		}

		public ReferenciaImagen Duplicar()
		{
			return new ReferenciaImagen(catalogo, claveImagen);
		}

		public EstadoReferenciaImagen ObtenerEstado()
		{
			EstadoReferenciaImagen estado = new EstadoReferenciaImagen();
			estado.catalogo = catalogo;
			estado.clave = claveImagen;
			return estado;
		}

		public void RecuperarEstado(EstadoReferenciaImagen estado)
		{
			EstablecerClave(estado.catalogo, estado.clave);
		}
	}
}

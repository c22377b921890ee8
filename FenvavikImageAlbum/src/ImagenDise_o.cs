using Fenvavik.ImageAlbum.Almacenamiento;

namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Imagen usada por un diseño, identificada por su clave en el gestor de imágenes del álbum.
	/// </summary>
	public sealed class ImagenDiseño
	{
		private string clave = string.Empty;

		public ImagenDiseño()
		{
		}

		public ImagenDiseño(string clave)
		{
			Clave = clave;
		}

		public string Clave
		{
			get { return clave; }
			set { clave = (value == null) ? string.Empty : value; }
		}

		public bool EsNula
		{
			get { return clave.Length == 0; }
		}

		public void Vaciar()
		{
			clave = string.Empty;
		}

		public ImagenDiseño Duplicar()
		{
			return new ImagenDiseño(clave);
		}

		public EstadoImagen ObtenerEstado()
		{
			EstadoImagen estado = new EstadoImagen();
			estado.clave = clave;
			return estado;
		}

		public void RecuperarEstado(EstadoImagen estado)
		{
			Clave = estado.clave;
		}
	}
}

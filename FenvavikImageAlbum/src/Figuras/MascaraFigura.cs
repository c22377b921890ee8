using System;
using Fenvavik.Imaging;

using Fenvavik.ImageAlbum.Almacenamiento;

namespace Fenvavik.ImageAlbum.Figuras
{
	/// <summary>
	/// Contiene las referencias de imagen para formar una imagen compuesta enmascarada.
	/// </summary>
	public sealed class MascaraFigura
	{
		#region Variables miembro
		/// <summary>
		/// Referencia de imagen del motivo.
		/// </summary>
		public ReferenciaImagen ImagenMotivo;
		/// <summary>
		/// Referencia de imagen de la máscara.
		/// </summary>
		public ReferenciaImagen ImagenMascara;
		#endregion

		#region Constructores
		/// <summary>
		/// Crea una máscara con referencias de imagen vacías.
		/// </summary>
		public MascaraFigura()
		{
			ImagenMotivo = new ReferenciaImagen();
			ImagenMascara = new ReferenciaImagen();
		}

		/// <summary>
		/// Crea una máscara a partir de sus referencias de imagen.
		/// </summary>
		public MascaraFigura(ReferenciaImagen motivo, ReferenciaImagen mascara)
		{
			// The references are stored as given, not duplicated, so this mask shares them with
			// the caller.
			ImagenMotivo = motivo;
			ImagenMascara = mascara;
		}
		#endregion

		#region Copia
		/// <summary>
		/// Crea una copia de todas las referencias de imagen de esta máscara.
		/// </summary>
		/// <returns>Máscara copia.</returns>
		public MascaraFigura Duplicar()
		{
			// Both references are duplicated, so changes to the copy do not reach this mask.
			return new MascaraFigura(ImagenMotivo.Duplicar(), ImagenMascara.Duplicar());
		}
		#endregion

		#region Estado
		/// <summary>
		/// Obtiene el estado serializable de estos objeto.
		/// </summary>
		public EstadoMascaraFigura ObtenerEstado()
		{
			return new EstadoMascaraFigura(
				ImagenMotivo.ObtenerEstado(),
				ImagenMascara.ObtenerEstado());
		}

		/// <summary>
		/// Establece el estado actual según un estado deserializado.
		/// </summary>
		/// <param name="estado">Estado de esta máscara.</param>
		public void RecuperarEstado(EstadoMascaraFigura estado)
		{
			ImagenMotivo.RecuperarEstado(estado.ImagenMotivo);
			ImagenMascara.RecuperarEstado(estado.ImagenMascara);
		}
		#endregion

		#region Asignaciones
		/// <summary>
		/// Asigna las imágenes por defecto.
		/// </summary>
		public void Establecer(string imagenMotivo, string imagenMascara)
		{
			// Both keys are set with an empty first argument to EstablecerClave.
			ImagenMotivo.EstablecerClave(string.Empty, imagenMotivo);
			ImagenMascara.EstablecerClave(string.Empty, imagenMascara);
		}
		#endregion

		#region Vaciar o Comprobar
		/// <summary>
		/// Indica si esta máscara está vacía (sin motivo ni máscara).
		/// </summary>
		public bool EsVacio
		{
			get 
			{ 
				// Empty only when both are null; a mask holding just a motif or just a mask is not
				// empty.
				return ImagenMotivo.EsNula && ImagenMascara.EsNula;
			}
		}

		/// <summary>
		/// Quita las referencias de imágenes.
		/// </summary>
		public void Vaciar()
		{
			ImagenMotivo.Vaciar();
			ImagenMascara.Vaciar();
		}

		/// <summary>
		/// Anula todas las referecias de imagen que coincidan con la
		/// clave de imagen indicada.
		/// </summary>
		/// <param name="claveImagen">Clave de imagen.</param>
		public void QuitarImagen(string claveImagen)
		{
			if (claveImagen == null)
			{
				throw new ArgumentNullException("claveImagen");
			}
			// An empty key is ignored rather than matched, so references whose key is empty are
			// never cleared here.
			if (claveImagen.Length < 1)
			{
				return;
			}

			// Motif and mask are checked separately; if both use the same key, both are cleared.
			if (ImagenMotivo != null && ImagenMotivo.ClaveImagen == claveImagen)
			{
				ImagenMotivo.Vaciar();
			}
			if (ImagenMascara != null && ImagenMascara.ClaveImagen == claveImagen)
			{
				ImagenMascara.Vaciar();
			}
		}
		#endregion

		#region Test
		/// <summary>
		/// Determina si al menos una referencia usa la imagen indicada.
		/// </summary>
		/// <param name="claveImagen">Clave de imagen.</param>
		/// <returns>Se devuelve false si no se usa la imagen.</returns>
		public bool UtilizaImagen(string claveImagen)
		{
			if (claveImagen == null)
			{
				throw new ArgumentNullException("claveImagen");
			}
			// An empty key never counts as used, matching the rule in QuitarImagen.
			if (claveImagen.Length < 1)
			{
				return false;
			}

			if (ImagenMotivo != null && ImagenMotivo.ClaveImagen == claveImagen)
			{
				return true;
			}
			if (ImagenMascara != null && ImagenMascara.ClaveImagen == claveImagen)
			{
				return true;
			}
			return false;
		}
		#endregion

		#region Comparaciones
		/// <summary>
		/// Determina si esta máscara es equivalente a otra máscara.
		/// Se considera que una máscara es equivalente a otra
		/// si todas sus referencias de imagen son iguales.
		/// </summary>
		public bool EsEquivalente(MascaraFigura otra)
		{
			// Only image keys are compared; null references on either side are not checked and
			// would throw.
			if (ImagenMotivo.ClaveImagen != otra.ImagenMotivo.ClaveImagen)
			{
				return false;
			}
			if (ImagenMascara.ClaveImagen != otra.ImagenMascara.ClaveImagen)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region Validación (PreFlight)
		/// <summary>
		/// Anula las imágenes que no existan.
		/// </summary>
		/// <param name="contexto">Contexto de trabajo actual.</param>
		public void ValidarImagenes(ContextoPreFlight contexto)
		{
			// Null references are skipped, so only set keys are checked against the image
			// provider.
			if (!ImagenMotivo.EsNula)
			{
				if (!contexto.ProveedorImagenes.ExisteImagen(ImagenMotivo.ClaveImagen))
				{
					// The same "Missing mask" message is logged for the motif as for the mask.
					contexto.Traza.RegistrarSucesoF(Util.Traza.AmbitoTraza.Ignorar, "Missing mask [{0}]", ImagenMotivo.ClaveImagen);

					ImagenMotivo.Vaciar();
					// Each missing image adds one to the discard count, so a mask can add up to 2.
					contexto.TotalDescartadas++;
					// The error flag is only ever set here, never reset, so earlier errors in the
					// context are kept.
					contexto.ExisteError = true;
				}
			}
			if (!ImagenMascara.EsNula)
			{
				if (!contexto.ProveedorImagenes.ExisteImagen(ImagenMascara.ClaveImagen))
				{
					contexto.Traza.RegistrarSucesoF(Util.Traza.AmbitoTraza.Ignorar, "Missing mask [{0}]", ImagenMascara.ClaveImagen);

					ImagenMascara.Vaciar();
					contexto.TotalDescartadas++;
					contexto.ExisteError = true;
				}
			}
		}
		#endregion
	}
}

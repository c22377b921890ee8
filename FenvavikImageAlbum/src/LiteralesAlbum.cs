/*
 * Holds the album engine's user-facing texts as public static fields with English defaults, plus
 * the translator they go with; Traducir swaps that translator for the whole process and passes it
 * this class's type.
 */
using Fenvavik.Util.Configuracion.Idiomas;

namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Textos del motor de álbumes que ve el usuario; se traducen con el traductor de la aplicación.
	/// </summary>
	public sealed class LiteralesAlbum
	{
		public static ITraductor Traductor = TraductorNeutro.Traductor;

		private LiteralesAlbum() {}

		public static void Traducir(ITraductor traductor)
		{
			Traductor = traductor;
			// Traductor is replaced before this call, so it keeps the new translator even when
			// TraducirClase throws; any exception is swallowed.
			try
			{
				traductor.TraducirClase(typeof(LiteralesAlbum));
			}
			catch
			{}
		}

		public static string Hoja = "Sheet ";
		public static string Forro = "Lining";
		public static string Tapa = "Cover";
		public static string Contratapa = "Back cover";
		public static string Portada = "Front page";
		public static string Contraportada = "Back page";
		public static string ModeloPredeterminado = "Default";
		public static string ImagenNoDisponible = "Image not available";
		public static string DescargandoImagen = "Downloading image";
		public static string FuenteNoIncrustableTit = "Font";
		public static string FuenteNoIncrustableMsg = "The font cannot be embedded";
	}
}

/*
 * Fixed names and extensions of the files the album engine stores. The private constructor keeps
 * the class from being instantiated, so the values are reached only through its static fields.
 */
namespace Fenvavik.ImageAlbum.Almacenamiento
{
	/// <summary>
	/// Nombres y extensiones de los archivos que guarda el motor de álbumes.
	/// </summary>
	public sealed class ArchivosConocidos
	{
		private ArchivosConocidos() {}

		public static readonly string album = "album";
		public static readonly string catalog = "catalog.xml";
		public static readonly string clipart = "clipart";
		public static readonly string fuente = "font";
		public static readonly string mascara = "mask";
		public static readonly string textura = "texture";

		/// <summary>
		/// Each extension includes its leading dot.
		/// </summary>
		public static readonly string ExtensionArchivoAlbum = ".fenvavik-af";
		public static readonly string ExtensionArchivoComposicion = ".fenvavik-caf";
		public static readonly string ExtensionArchivoSpool = ".spool";
		public static readonly string ExtensionArchivoT2Embed = ".t2e";
	}
}

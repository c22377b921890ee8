/*
 * Names the layer keys used to build album designs and groups them by what they hold: photos,
 * texts, and decorations or cliparts.
 */
namespace Fenvavik.ImageAlbum
{
	/// <summary>
	/// Claves de las capas con que se construyen los diseños del álbum, de abajo arriba.
	/// </summary>
	public sealed class CapasConocidas
	{
		public const string Papel = "Papel";
		public const string Fondo = "Fondo";
		public const string Regiones = "Regiones";
		public const string ClipartsUsuarioInf = "ClipartsUsuarioInf";
		public const string TextosUsuarioInf = "TextosUsuarioInf";
		public const string Fotos = "Fotos";
		public const string Transparencias = "Transparencias";
		public const string Textos = "Textos";
		public const string Decoración = "Decoración";
		public const string ClipartsUsuarioSup = "ClipartsUsuarioSup";
		public const string TextosUsuarioSup = "TextosUsuarioSup";

		/// <summary>
		/// Private, so the class serves only as a holder of constants and static tests.
		/// </summary>
		private CapasConocidas()
		{
		}

		public static bool EsCapaDeFotos(string clave)
		{
			// Transparencias also counts as a photo layer; the comparisons are exact and
			// case-sensitive, and a null key matches none.
			return clave == Fotos || clave == Transparencias;
		}

		public static bool EsCapaDeTexto(string clave)
		{
			return clave == Textos || clave == TextosUsuarioInf || clave == TextosUsuarioSup;
		}

		public static bool EsCapaDecoracionOClipart(string clave)
		{
			return clave == Decoración || clave == ClipartsUsuarioInf || clave == ClipartsUsuarioSup;
		}

		public static bool EsCapaDeImagenesOTexto(string clave)
		{
			// True for the two photo layers and the three text layers.
			return EsCapaDeFotos(clave) || EsCapaDeTexto(clave);
		}
	}
}

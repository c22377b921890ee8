using System;
using System.IO;
using System.Xml.Serialization;

namespace Fenvavik.ImageAlbum.Catalogacion.Imagenes
{
	/// <summary>
	/// Ficha de una foto del catálogo tal como se guarda en el XML del catálogo.
	/// </summary>
	public class InfoPicture
	{
		public int Id;
		/// <summary>Identificador de la foto, que se conserva en sus copias (Key cambia).</summary>
		public string UId = string.Empty;
		public string Key = string.Empty;
		public DateTime Date;
		public int Width;
		public int Height;
		public long MPixels;
		public long Size;
		public int MediaNum;
		public bool IsCorrupt;
		public bool IsDownloaded;
		public bool IsPhoto;
		public bool IsUsable;
		public string OriginalPath = string.Empty;
		public string OriginalExtension = string.Empty;
		public string Original = string.Empty;
		public string Screen = string.Empty;
		public string Stamp = string.Empty;

		public InfoPicture Duplicar()
		{
			return (InfoPicture)MemberwiseClone();
		}
	}

	/// <summary>
	/// Lista de fichas del catálogo, la raíz del XML del catálogo.
	/// </summary>
	[XmlRoot("Pictures")]
	public class InfoPictureList
	{
		[XmlElement("Picture")]
		public InfoPicture[] Items;

		/// <summary>
		/// Copia de las fichas con las rutas relativas a la carpeta del catálogo, que guarda cada
		/// foto en una subcarpeta (ORIGINAL, SCREEN, STAMP); con subirOriginalUnNivel el
		/// original se busca un nivel más arriba.
		/// </summary>
		public InfoPicture[] HacerPathsRelativos(bool subirOriginalUnNivel)
		{
			InfoPicture[] copia = new InfoPicture[Items.Length];
			for (int i = 0; i < Items.Length; i++)
			{
				InfoPicture info = Items[i].Duplicar();
				info.Original = Relativo(info.Original, subirOriginalUnNivel);
				info.Screen = Relativo(info.Screen, false);
				info.Stamp = Relativo(info.Stamp, false);
				copia[i] = info;
			}
			return copia;
		}

		/// <summary>Vuelve absolutas las rutas relativas respecto de la carpeta dada.</summary>
		public void ExpandirPathsRelativos(string ubicacionCarpeta)
		{
			foreach (InfoPicture info in Items)
			{
				info.Original = Expandir(ubicacionCarpeta, info.Original);
				info.Screen = Expandir(ubicacionCarpeta, info.Screen);
				info.Stamp = Expandir(ubicacionCarpeta, info.Stamp);
			}
		}

		private static string Relativo(string ubicacion, bool subirUnNivel)
		{
			if (ubicacion == null || ubicacion.Length == 0)
			{
				return ubicacion;
			}
			string relativa = Path.Combine(Path.GetFileName(Path.GetDirectoryName(ubicacion)), Path.GetFileName(ubicacion));
			return subirUnNivel ? Path.Combine("..", relativa) : relativa;
		}

		private static string Expandir(string carpeta, string ubicacion)
		{
			if (ubicacion == null || ubicacion.Length == 0 || Path.IsPathRooted(ubicacion))
			{
				return ubicacion;
			}
			return Path.GetFullPath(Path.Combine(carpeta, ubicacion));
		}
	}
}

using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using Fenvavik.Util.Imagenes.Ajustes;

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
		/// <summary>
		/// Operaciones de ajuste de la foto (ArchivoCatalogoImagenes.Ajuste), las regiones de ojos
		/// rojos entre ellas; van con la composición y el spool.
		/// </summary>
		[XmlArrayItem(typeof(InfoPictureOpNumeric)), XmlArrayItem(typeof(InfoPictureOpContrast)),
			XmlArrayItem(typeof(InfoPictureOpRgba)), XmlArrayItem(typeof(InfoPictureOpRedEyes))]
		public InfoPictureOperation[] Operations;

		public InfoPicture Duplicar()
		{
			InfoPicture copia = (InfoPicture)MemberwiseClone();
			if (Operations != null)
			{
				copia.Operations = new InfoPictureOperation[Operations.Length];
				for (int i = 0; i < Operations.Length; i++)
				{
					copia.Operations[i] = Operations[i].Duplicar();
				}
			}
			return copia;
		}

		/// <summary>Guarda en la ficha las operaciones activas del ajuste de la foto.</summary>
		public void EstablecerOperaciones(OpsAjusteImagen operaciones)
		{
			ArrayList lista = new ArrayList();
			if (operaciones.TieneGrayScale) lista.Add(new InfoPictureOpNumeric(InfoPictureOp.GrayScale, 1));
			if (operaciones.TieneSepiaScale) lista.Add(new InfoPictureOpNumeric(InfoPictureOp.SepiaScale, 1));
			if (operaciones.TieneAutoColorLevel) lista.Add(new InfoPictureOpNumeric(InfoPictureOp.AutoColorLevel, 1));
			if (operaciones.TienePerfectlyClear) lista.Add(new InfoPictureOpNumeric(InfoPictureOp.PerfectlyClear, 1));
			if (operaciones.TieneRedEyesIsys) lista.Add(new InfoPictureOpNumeric(InfoPictureOp.RedEyesIsys, 1));
			if (operaciones.TieneContraste) lista.Add(new InfoPictureOpContrast(InfoPictureOp.Contrast, operaciones.AjusteContraste.Contraste, operaciones.AjusteContraste.Brillo, operaciones.AjusteContraste.Intensidad));
			if (operaciones.TieneDensidad) lista.Add(new InfoPictureOpNumeric(InfoPictureOp.Density, operaciones.AjusteDensidad.Valor));
			if (operaciones.TieneFlash) lista.Add(new InfoPictureOpNumeric(InfoPictureOp.Flash, operaciones.AjusteFlash.Valor));
			if (operaciones.TieneSaturacion) lista.Add(new InfoPictureOpNumeric(InfoPictureOp.Saturation, operaciones.AjusteSaturacion.Valor));
			if (operaciones.TieneBalance) lista.Add(new InfoPictureOpRgba(InfoPictureOp.Balance, operaciones.AjusteBalance.R, operaciones.AjusteBalance.G, operaciones.AjusteBalance.B, 0));
			foreach (Rectangle region in operaciones.AjusteRedEyes.Regiones)
			{
				lista.Add(new InfoPictureOpRedEyes(InfoPictureOp.RedEyes, region, operaciones.AjusteRedEyes.Marco));
			}
			Operations = (lista.Count > 0) ? (InfoPictureOperation[])lista.ToArray(typeof(InfoPictureOperation)) : null;
		}

		/// <summary>Pone en el ajuste de la foto las operaciones guardadas en la ficha.</summary>
		public void AplicarOperaciones(OpsAjusteImagen operaciones)
		{
			if (Operations == null)
			{
				return;
			}
			ArrayList regiones = new ArrayList();
			System.Drawing.Size marco = System.Drawing.Size.Empty;
			foreach (InfoPictureOperation operacion in Operations)
			{
				InfoPictureOpNumeric numerica = operacion as InfoPictureOpNumeric;
				switch (operacion.op)
				{
					case InfoPictureOp.GrayScale: operaciones.TieneGrayScale = true; break;
					case InfoPictureOp.SepiaScale: operaciones.TieneSepiaScale = true; break;
					case InfoPictureOp.AutoColorLevel: operaciones.TieneAutoColorLevel = true; break;
					case InfoPictureOp.PerfectlyClear: operaciones.TienePerfectlyClear = true; break;
					case InfoPictureOp.RedEyesIsys: operaciones.TieneRedEyesIsys = true; break;
					case InfoPictureOp.Contrast:
						InfoPictureOpContrast contraste = (InfoPictureOpContrast)operacion;
						operaciones.EstablecerOp(new AjusteContraste(contraste.contrast, contraste.bright, contraste.intensity));
						break;
					case InfoPictureOp.Density: operaciones.EstablecerOp(new AjusteDensidad((int)numerica.magnitude)); break;
					case InfoPictureOp.Flash: operaciones.EstablecerOp(new AjusteFlash((int)numerica.magnitude)); break;
					case InfoPictureOp.Saturation: operaciones.EstablecerOp(new AjusteSaturacion((int)numerica.magnitude)); break;
					case InfoPictureOp.Balance:
						InfoPictureOpRgba balance = (InfoPictureOpRgba)operacion;
						operaciones.EstablecerOp(new AjusteBalance(balance.r, balance.g, balance.b));
						break;
					case InfoPictureOp.RedEyes:
						InfoPictureOpRedEyes ojos = (InfoPictureOpRedEyes)operacion;
						regiones.Add(new Rectangle(ojos.x, ojos.y, ojos.width, ojos.height));
						marco = new System.Drawing.Size(ojos.thumbWidth, ojos.thumbHeight);
						break;
				}
			}
			if (regiones.Count > 0)
			{
				operaciones.AjusteRedEyes.Establecer(marco, (Rectangle[])regiones.ToArray(typeof(Rectangle)));
			}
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

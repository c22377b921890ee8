using System;
using System.Drawing;

namespace Fenvavik.ImageAlbum.Renderizado
{
	/// <summary>
	/// Configuración de salida de las hojas de un trabajo: resolución, tamaño de la hoja en curso
	/// y la carpeta y nombres de archivo que compone el renderizador. Se usa la misma para todas
	/// las hojas, que así numeran sus archivos de forma correlativa.
	/// </summary>
	public sealed class ConfiguracionHoja
	{
		public string CarpetaSalida = string.Empty;
		public string NombreArchivoSalida = string.Empty;
		public string NombreHoja = string.Empty;
		public int NumeroDeArchivo;
		public int NumeroDeHoja;
		public int DpiSalida;
		public SizeF TamañoImpresionMm;

		public ConfiguracionHoja(int dpiSalida)
		{
			if (dpiSalida <= 0)
			{
				throw new ArgumentOutOfRangeException("dpiSalida");
			}
			DpiSalida = dpiSalida;
		}

		/// <summary>Tamaño de la hoja en pixels a la resolución de salida.</summary>
		public Size TamañoImpresionPx
		{
			get
			{
				return new Size((int)Math.Round(TamañoImpresionMm.Width * DpiSalida / 25.4),
					(int)Math.Round(TamañoImpresionMm.Height * DpiSalida / 25.4));
			}
		}
	}
}

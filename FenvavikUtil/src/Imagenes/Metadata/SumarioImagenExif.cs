using System;
using System.Drawing;
using System.Drawing.Imaging;
using Fenvavik.Util.Traza;

namespace Fenvavik.Util.Imagenes.Metadata
{
	/// <summary>
	/// Datos Exif de una foto que deben seguir con sus copias (cámara, fechas, exposición).
	/// </summary>
	public sealed class SumarioImagenExif
	{
		/// <summary>
		/// Etiquetas copiadas: fabricante, modelo, fecha, exposición, apertura, ISO, fecha
		/// original y de digitalización, focal. La orientación no, porque la copia ya está
		/// dibujada derecha.
		/// </summary>
		private static readonly int[] relevantes = { 0x010F, 0x0110, 0x0132, 0x829A, 0x829D, 0x8827, 0x9003, 0x9004, 0x920A };

		private SumarioImagenExif() { }

		/// <summary>
		/// Copia los datos Exif relevantes de origen a destino, que luego se guarda en
		/// ubicacionArchivo. Devuelve false si no se pudo (o si se fuerza un JPEG de 24 bits): el
		/// llamador guarda entonces una copia de 24 bits sin ellos.
		/// </summary>
		public static bool CopiarInfoExifRelevante(IContextoTraza traza, string ubicacionArchivo, Image origen, Image destino, bool forzarFormatoJpeg24Rgb)
		{
			if (forzarFormatoJpeg24Rgb)
				return false;
			try
			{
				foreach (int id in origen.PropertyIdList)
				{
					if (Array.IndexOf(relevantes, id) >= 0)
						destino.SetPropertyItem(origen.GetPropertyItem(id));
				}
				return true;
			}
			catch (Exception ex)
			{
				if (traza != null)
					traza.RegistrarErrorF(AmbitoTraza.Salida, "Cannot copy Exif data to [{0}]. {1}", ubicacionArchivo, ex.Message);
				return false;
			}
		}
	}
}

/*
 * Holds the result of saving one sheet: its folder, file name, size, CRC and whether it was
 * encrypted. All of these are fixed at construction and only read afterwards.
 */
using System.IO;

namespace Fenvavik.ImageAlbum.Renderizado
{
	/// <summary>
	/// Archivo producido para una hoja: ubicación, tamaño y CRC del archivo guardado.
	/// </summary>
	public sealed class HojaRenderizada
	{
		private string carpeta;
		private string nombreArchivo;
		private long tamaño;
		private uint crc;
		private bool encriptada;

		public HojaRenderizada(string carpeta, string nombreArchivo, long tamaño, uint crc, bool encriptada)
		{
			this.carpeta = carpeta;
			this.nombreArchivo = nombreArchivo;
			this.tamaño = tamaño;
			this.crc = crc;
			this.encriptada = encriptada;
		}

		public string Carpeta { get { return carpeta; } }
		public string NombreArchivo { get { return nombreArchivo; } }
		/// <summary>
		/// Composed on every read with Path.Combine, so folder "out" and file "h1.jpg" give
		/// "out\h1.jpg" on Windows.
		/// </summary>
		public string Ubicacion { get { return Path.Combine(carpeta, nombreArchivo); } }
		public long Tamaño { get { return tamaño; } }
		public uint Crc { get { return crc; } }
		public bool Encriptada { get { return encriptada; } }
	}
}

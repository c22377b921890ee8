using System.Collections;

namespace Fenvavik.ImageAlbum.Catalogacion.Imagenes
{
	/// <summary>
	/// Archivo que contiene información necesaria para descargarlo.
	/// </summary>
	public sealed class ArchivoDescarga
	{
		/// <summary>
		/// Archivo
		/// </summary>
		public readonly ArchivoCatalogoImagenes Archivo;

		/// <summary>
		/// Indice del archivo de cara a la descarga.
		/// </summary>
		public uint Indice;
		/// <summary>
		/// Prioridad del archivo.
		/// </summary>
		public int Prioridad;
		/// <summary>
		/// Indica si hay que descargar el original.
		/// </summary>
		public bool DescargarOriginal;

		/// <summary>
		/// Crea un nuevo objeto archivo de descarga.
		/// </summary>
		/// <param name="archivo">Archivo</param>
		/// <param name="indice">Indice del archivo de cara a la descarga</param>
		/// <param name="prioridad">Prioridad del archivo</param>
		/// <param name="descargarOriginal">Indica si hay que descargar el original</param>
		public ArchivoDescarga(ArchivoCatalogoImagenes archivo, uint indice, int prioridad, bool descargarOriginal)
		{
			Indice = indice;
			Prioridad = prioridad;
			Archivo = archivo;
			DescargarOriginal = descargarOriginal;
		}

		/// <summary>
		/// Clave del archivo.
		/// </summary>
		public string Clave
		{
			get
			{
				return Archivo.Clave;
			}
		}
	}

	/// <summary>
	/// Clase auxiliar que implementa el comparador de Archivos Descargas.
	/// </summary>
	public sealed class ComparadorArchivoDescarga : IComparer
	{
		#region IComparer Member

		/// <summary>
		/// Null sorts first, then lower Prioridad first. Within the same priority, direction
		/// depends on the priority value. Example: at priority 2, indices 3 and 5 sort as 3, 5; at
		/// priority 0 they sort as 5, 3.
		/// </summary>
		public int Compare(object x, object y)
		{
			if (x == null && y == null)
			{
				return 0;
			}
			if (x == null)
			{
				return -1;
			}
			if (y == null)
			{
				return 1;
			}

			// A non-null argument of another type throws InvalidCastException.
			ArchivoDescarga ax = (ArchivoDescarga)x;
			ArchivoDescarga ay = (ArchivoDescarga)y;

			int px = ax.Prioridad;
			int py = ay.Prioridad;
			if (px > py)
			{
				return 1;
			}
			if (px < py)
			{
				return -1;
			}

			// Equal priority and equal index count as the same position.
			if (ax.Indice == ay.Indice)
			{
				return 0;
			}

			// Above priority 1, ascending index. At 1 or below, descending index.
			if (px > 1)
			{
				return (ax.Indice <= ay.Indice) ? -1 : 1;
			}

			return (ax.Indice <= ay.Indice) ? 1 : -1;
		}

		#endregion
	}
}

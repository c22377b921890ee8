using System;
using System.IO;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Controles.ListaFotosAlbum;

namespace iDeskAlbum.Presentacion.Vistas
{
	/// <summary>
	/// Orders the photos of the photo lists by the chosen criterion: file date, file name or file
	/// size, ascending or descending. Ninguna leaves them as they are.
	/// </summary>
	public sealed class ComparadorFotosLista : IComparadorListaFotosAlbum
	{
		private TipoOrdenacionFotos ordenacion = TipoOrdenacionFotos.Ninguna;

		public TipoOrdenacionFotos Ordenacion
		{
			get { return ordenacion; }
			set { ordenacion = value; }
		}

		public int Comparar(ItemListaFotos item1, ItemListaFotos item2)
		{
			ArchivoCatalogoImagenes archivo1 = item1.Archivo;
			ArchivoCatalogoImagenes archivo2 = item2.Archivo;
			switch (ordenacion)
			{
				case TipoOrdenacionFotos.PorFechaAsc:
					return archivo1.FechaArchivo.CompareTo(archivo2.FechaArchivo);
				case TipoOrdenacionFotos.PorFechaDes:
					return archivo2.FechaArchivo.CompareTo(archivo1.FechaArchivo);
				case TipoOrdenacionFotos.PorNombreAsc:
					return CompararNombres(archivo1, archivo2);
				case TipoOrdenacionFotos.PorNombreDes:
					return CompararNombres(archivo2, archivo1);
				case TipoOrdenacionFotos.PorSizeAsc:
					return archivo1.InfoPicture.Size.CompareTo(archivo2.InfoPicture.Size);
				case TipoOrdenacionFotos.PorSizeDes:
					return archivo2.InfoPicture.Size.CompareTo(archivo1.InfoPicture.Size);
				default:
					return 0;
			}
		}

		private static int CompararNombres(ArchivoCatalogoImagenes archivo1, ArchivoCatalogoImagenes archivo2)
		{
			return string.Compare(Path.GetFileName(archivo1.UbicacionOriginal), Path.GetFileName(archivo2.UbicacionOriginal), StringComparison.CurrentCultureIgnoreCase);
		}
	}
}

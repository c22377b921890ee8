using System;
using System.Collections;
using System.IO;

namespace Fenvavik.ImageAlbum.Catalogacion.Imagenes
{
	/// <summary>
	/// Ordena fichas de fotos por identificador, fecha, nombre, tamaño u origen; a igualdad, por identificador.
	/// </summary>
	public sealed class ComparadorInfoPicture : IComparer
	{
		private TipoOrdenacionFotos ordenacion;

		public ComparadorInfoPicture(TipoOrdenacionFotos ordenacion)
		{
			this.ordenacion = ordenacion;
		}

		public int Compare(object x, object y)
		{
			InfoPicture a = (InfoPicture)x;
			InfoPicture b = (InfoPicture)y;
			int resultado;
			switch (ordenacion)
			{
				case TipoOrdenacionFotos.PorFechaAsc:
					resultado = a.Date.CompareTo(b.Date);
					break;
				case TipoOrdenacionFotos.PorFechaDesc:
					resultado = b.Date.CompareTo(a.Date);
					break;
				case TipoOrdenacionFotos.PorNombreAsc:
					resultado = string.Compare(Nombre(a), Nombre(b), StringComparison.OrdinalIgnoreCase);
					break;
				case TipoOrdenacionFotos.PorNombreDesc:
					resultado = string.Compare(Nombre(b), Nombre(a), StringComparison.OrdinalIgnoreCase);
					break;
				case TipoOrdenacionFotos.PorTamanioAsc:
					resultado = a.Size.CompareTo(b.Size);
					break;
				case TipoOrdenacionFotos.PorTamanioDesc:
					resultado = b.Size.CompareTo(a.Size);
					break;
				case TipoOrdenacionFotos.PorOrigenAsc:
					resultado = string.Compare(a.Original, b.Original, StringComparison.OrdinalIgnoreCase);
					break;
				case TipoOrdenacionFotos.PorOrigenDesc:
					resultado = string.Compare(b.Original, a.Original, StringComparison.OrdinalIgnoreCase);
					break;
				default:
					resultado = 0;
					break;
			}
			return (resultado != 0) ? resultado : a.Id.CompareTo(b.Id);
		}

		/// <summary>Nombre de la foto tal como la trajo el cliente (el original del catálogo es una copia).</summary>
		private static string Nombre(InfoPicture info)
		{
			return Path.GetFileName((info.OriginalPath != null && info.OriginalPath.Length > 0) ? info.OriginalPath : info.Original);
		}
	}

	/// <summary>Ordena fotos del catálogo por sus fichas.</summary>
	internal sealed class ComparadorArchivo : IComparer
	{
		private ComparadorInfoPicture comparador;

		public ComparadorArchivo(TipoOrdenacionFotos ordenacion)
		{
			comparador = new ComparadorInfoPicture(ordenacion);
		}

		public int Compare(object x, object y)
		{
			return comparador.Compare(((ArchivoCatalogoImagenes)x).InfoPicture, ((ArchivoCatalogoImagenes)y).InfoPicture);
		}
	}

	/// <summary>
	/// Archivo de una foto en el pedido: el nombre con que se guarda en el almacén del catálogo.
	/// </summary>
	public sealed class ArchivoPedido
	{
		private string nombreAlmacen = string.Empty;

		public string NombreAlmacen
		{
			get { return nombreAlmacen; }
			set { nombreAlmacen = value; }
		}
	}
}

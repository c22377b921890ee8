using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Controles.ListaFotosAlbum;

namespace iDeskAlbum.Presentacion.Vistas
{
	/// <summary>
	/// Orders the photos of the photo lists by the chosen criterion (the catalogue's orders: date,
	/// name, size or origin, ascending or descending).
	/// </summary>
	public sealed class ComparadorFotosLista : IComparadorListaFotosAlbum
	{
		private TipoOrdenacionFotos ordenacion = TipoOrdenacionFotos.PorCatalogId;

		public TipoOrdenacionFotos Ordenacion
		{
			get { return ordenacion; }
			set { ordenacion = value; }
		}

		public int Comparar(ItemListaFotos item1, ItemListaFotos item2)
		{
			return new ComparadorInfoPicture(ordenacion).Compare(item1.Archivo.InfoPicture, item2.Archivo.InfoPicture);
		}
	}
}

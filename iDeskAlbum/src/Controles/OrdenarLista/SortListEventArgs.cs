/*
 * Holds a sort field and direction, both fixed in the constructor, and turns that pair into the
 * catalog's photo ordering value. GetTipoOrdenacionFotos first picks the field from SortBy, then
 * the direction from SortType.
 */
using System.Windows.Forms;

namespace iDeskAlbum.Controles.OrdenarLista
{
    public class SortListEventArgs
    {
        public SortListEventArgs(SortType sorttype, SortBy sortby)
        {
            this.sorttype   =   sorttype;
            this.sortby     =   sortby;
        }

        public SortType SortType
        {
            get
            {
                return sorttype;
            }
        }

        public SortBy SortBy
        {
            get
            {
                return sortby;
            }
        }

        public Fenvavik.ImageAlbum.Catalogacion.Imagenes.TipoOrdenacionFotos GetTipoOrdenacionFotos()
        {
            // Starting value, returned unchanged when sortby is none of DATE, NAME or SIZE.
            Fenvavik.ImageAlbum.Catalogacion.Imagenes.TipoOrdenacionFotos ordenacion = Fenvavik.ImageAlbum.Catalogacion.Imagenes.TipoOrdenacionFotos.FECHA_ASC;
            
            switch (sortby)
            {
                case SortBy.DATE:
                    // Any SortType other than ASCENDENCE falls to the descending branch, so NAME
                    // with a non-ascending type gives NOMBRE_DESC.
                    if (sorttype == SortType.ASCENDENCE)
                        ordenacion = Fenvavik.ImageAlbum.Catalogacion.Imagenes.TipoOrdenacionFotos.FECHA_ASC;
                    else
                        ordenacion = Fenvavik.ImageAlbum.Catalogacion.Imagenes.TipoOrdenacionFotos.FECHA_DESC;
                    break;
                case SortBy.NAME:
                    if (sorttype == SortType.ASCENDENCE)
                        ordenacion = Fenvavik.ImageAlbum.Catalogacion.Imagenes.TipoOrdenacionFotos.NOMBRE_ASC;
                    else
                        ordenacion = Fenvavik.ImageAlbum.Catalogacion.Imagenes.TipoOrdenacionFotos.NOMBRE_DESC;
                    break;
                case SortBy.SIZE:
                    if (sorttype == SortType.ASCENDENCE)
                        ordenacion = Fenvavik.ImageAlbum.Catalogacion.Imagenes.TipoOrdenacionFotos.TAMANIO_ASC;
                    else
                        ordenacion = Fenvavik.ImageAlbum.Catalogacion.Imagenes.TipoOrdenacionFotos.TAMANIO_DESC;
                    
                    break;
            }

            return ordenacion;
        }

        /// <summary>
        /// No setters exist, so both values stay as given at construction for the object's
        /// lifetime.
        /// </summary>
        private SortType sorttype;
        private SortBy sortby;
    }

}

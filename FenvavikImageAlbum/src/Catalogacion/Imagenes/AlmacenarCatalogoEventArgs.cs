/*
 * Event data for catalogue image files: two wrappers that each carry one ArchivoCatalogoImagenes,
 * and a progress record for storing a catalogue with the current file, the total, the count done
 * and a percentage.
 */
using System;

namespace Fenvavik.ImageAlbum.Catalogacion.Imagenes {

    public sealed class AgregarImagenEventArgs : EventArgs {

        public AgregarImagenEventArgs ( ArchivoCatalogoImagenes archivo ) {
            this.Archivo = archivo;
        }

        public ArchivoCatalogoImagenes Archivo;
    }

    public sealed class DescargaImagenEventArgs : EventArgs {

        public DescargaImagenEventArgs ( ArchivoCatalogoImagenes archivo ) {
            this.Archivo = archivo;
        }

        public ArchivoCatalogoImagenes Archivo;
    }

    public sealed class AlmacenarCatalogoEventArgs : EventArgs {

        public AlmacenarCatalogoEventArgs ( ArchivoCatalogoImagenes archivoActual,
                                            int total,
                                            int efectuado,
                                            int porcentaje ) {
            this.ArchivoActual = archivoActual;
            this.Total = total;
            this.Efectuado = efectuado;
            this.Porcentaje = porcentaje;
        }

        public bool ExisteArchivoActual {
            // The constructor accepts a null current file, so handlers should check this before
            // reading ArchivoActual.
            get { return !( null == this.ArchivoActual ); }
        }

        public ArchivoCatalogoImagenes ArchivoActual;

        public int Total;

        public int Efectuado;

        /// <summary>
        /// Stored exactly as the caller passes it; nothing here derives it from Total and
        /// Efectuado.
        /// </summary>
        public int Porcentaje;

    }

}

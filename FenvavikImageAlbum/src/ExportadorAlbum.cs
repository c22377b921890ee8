/*
 * Exports a saved album file to a folder. The storage manager reads the album through a
 * non-editable storage, passing in the image processor, and writes it through a folder storage.
 * The constructor builds all four helpers on the same trace context. Dispose releases each one and
 * nulls it, so a second Dispose does nothing. The one-argument export chooses and clears a
 * destination folder beside the file, then hands off to the two-argument export, which loads the
 * album, removes old sheet files and writes it out.
 */
using System;
using System.IO;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum  {

    public sealed class ExportadorAlbum : EmisorTraza, IDisposable {

        /// <summary>
        /// Uses a ContextoTrazaNulo when no trace context is given.
        /// </summary>
        public ExportadorAlbum () : this ( new ContextoTrazaNulo () ) {
        }

        public ExportadorAlbum ( IContextoTraza traza ) : base( traza ) {
            if ( traza == null ) {
                throw new ArgumentNullException ( "traza" );
            }

            this.gestorAlmacenamiento = new GestorAlmacenamientoAlbum ( traza );
            this.almacenamientoOrigen = new AlmacenamientoAlbumNoEditable ( traza );
            this.almacenamientoDestino = new AlmacenamientoAlbumEnCarpeta ( traza );
            this.procesadorImagenes = new ProcesadorImagenesAlbum ( traza );
        }

        #region IDisposable Members

        public void Dispose () {
            if ( this.almacenamientoOrigen != null ) {
                this.almacenamientoOrigen.Dispose ();
                this.almacenamientoOrigen = null;
            }

            if ( this.almacenamientoDestino != null ) {
                this.almacenamientoDestino.Dispose ();
                this.almacenamientoDestino = null;
            }

            if ( this.gestorAlmacenamiento != null ) {
                this.gestorAlmacenamiento.Dispose ();
                this.gestorAlmacenamiento = null;
            }

            if ( this.procesadorImagenes != null ) {
                this.procesadorImagenes.Dispose ();
                this.procesadorImagenes = null;
            }
        }
        #endregion

        #region Métodos Públicos

        public void ExportarAlbumEnCarpeta ( string ubicacionArchivoAlbum ) {
            // Names the folder after the file, with the extension's dot turned into an underscore:
            // for dir\libro.alb the folder is dir\libro_alb.
            string ubicacionCarpetaDestino =
                Path.Combine ( Path.GetDirectoryName ( ubicacionArchivoAlbum ),
                               Path.GetFileNameWithoutExtension ( ubicacionArchivoAlbum ) ) + Path.GetExtension ( ubicacionArchivoAlbum ).Replace ( ".", "_" );

            // Any earlier export is deleted as a whole; a failure here is only logged, and the
            // export still runs into whatever remains.
            try {
                if ( Directory.Exists ( ubicacionCarpetaDestino ) ) {
                    Directory.Delete ( ubicacionCarpetaDestino, true );
                }
            } catch ( Exception ex ) {
                Traza.RegistrarError ( AmbitoTraza.Recurso, "Exportador: Error borrando carpeta " + ubicacionCarpetaDestino + "." + ex.Message + ex.StackTrace );
            }

            ExportarAlbumEnCarpeta ( ubicacionArchivoAlbum, ubicacionCarpetaDestino );
        }

        public void ExportarAlbumEnCarpeta ( string ubicacionArchivoAlbum,
                                             string ubicacionCarpetaDestino ) {
            if ( ubicacionArchivoAlbum == null ) {
                throw new ArgumentNullException ( "ubicacionArchivoAlbum" );
            }
            if ( ubicacionCarpetaDestino == null ) {
                throw new ArgumentNullException ( "ubicacionCarpetaDestino" );
            }
            // A missing album file stops the export with a plain Exception before anything is
            // loaded or deleted.
            if ( !File.Exists ( ubicacionArchivoAlbum ) ) {
                throw new Exception ( string.Format ( "Template file not found [{0}]", ubicacionArchivoAlbum ) );
            }

            // The using block disposes the loaded album even when deleting or exporting throws.
            using ( Album album = gestorAlmacenamiento.RecuperarAlbum ( almacenamientoOrigen, procesadorImagenes, ubicacionArchivoAlbum ) ) {
                // Old sheet files are removed so a reused destination folder keeps none from an
                // earlier export; this matters mainly when the two-argument overload is called
                // directly, since the other overload usually deletes the folder first.
                EliminarHojas ( ubicacionCarpetaDestino );
                gestorAlmacenamiento.ExportarAlbum ( album, almacenamientoDestino, ubicacionCarpetaDestino );
            }
        }
        #endregion

        #region Miembros Privados

        private void EliminarHojas ( string ubicacionCarpetaDestino ) {
            // Only the sheets subfolder is cleaned: the numbered sheet_*.xml files plus five fixed
            // cover and page files; any other files are kept.
            string ubicacionHojas = Path.Combine ( ubicacionCarpetaDestino, "sheets" );
            if ( !Directory.Exists ( ubicacionHojas ) ) {
                return;
            }

            string[] archivosHojas = Directory.GetFiles ( ubicacionHojas, "sheet_*.xml" );
            foreach ( string archivoHoja in archivosHojas ) {
                EliminarArchivoHoja ( archivoHoja );
            }

            EliminarArchivoHoja ( Path.Combine ( ubicacionHojas, "backcover.xml" ) );
            EliminarArchivoHoja ( Path.Combine ( ubicacionHojas, "backpage.xml" ) );
            EliminarArchivoHoja ( Path.Combine ( ubicacionHojas, "cover.xml" ) );
            EliminarArchivoHoja ( Path.Combine ( ubicacionHojas, "frontpage.xml" ) );
            EliminarArchivoHoja ( Path.Combine ( ubicacionHojas, "lining.xml" ) );
        }

        private void EliminarArchivoHoja ( string archivo ) {
            // Errors deleting a single sheet file are ignored so the rest of the cleanup and the
            // export go on.
            try {
                File.Delete ( archivo );
            } catch {
                //Do nothing
            }
        }
        #endregion

        #region Atributos Miembro
        private IAlmacenamientoAlbum almacenamientoOrigen;
        private IAlmacenamientoAlbum almacenamientoDestino;
        private GestorAlmacenamientoAlbum gestorAlmacenamiento;
        private IProcesadorImagenesAlbum procesadorImagenes;
        #endregion
    }
}

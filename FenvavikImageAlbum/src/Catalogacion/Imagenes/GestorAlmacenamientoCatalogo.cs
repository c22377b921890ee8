/*
 * Saves an image catalog to a folder and loads it back. Saving copies each photo's original,
 * screen and stamp files into ORIGINAL, SCREEN and STAMP subfolders, then serializes the
 * InfoPicture records as XML into the file named by ArchivosConocidos.catalog. Loading
 * deserializes that XML, expands relative paths against the folder, and passes the items to
 * CatalogoImagenes. The three subfolder fields are instance state that GuardarCatalogo sets before
 * any file is copied, and each later save overwrites them. Progress is reported through the
 * AlAlmacenarCatalogo event, and exceptions thrown by its listeners are logged, not raised.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using Fenvavik.ImageAlbum.Almacenamiento;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Catalogacion.Imagenes
{
    /// <summary>
    /// Gestor de almacenamiento en catalogo
    /// </summary>
    public sealed class GestorAlmacenamientoCatalogo : EmisorTraza
    {
        #region campos
        /// <summary>
        /// Created on first use by ObtenerSerializer and then reused for every load and save done
        /// by this instance.
        /// </summary>
        private XmlSerializer serializer;
        #endregion

        #region inicializacion
        public GestorAlmacenamientoCatalogo(IContextoTraza traza)
            : base(traza)
        {
        }
        #endregion

        #region metodos privados
        /// <summary>
        /// Builds the serializer for InfoPictureList the first time it is needed and returns the
        /// same one on later calls.
        /// </summary>
        private XmlSerializer ObtenerSerializer()
        {
            if (this.serializer == null)
            {
                this.serializer = new XmlSerializer(typeof(InfoPictureList));
            }
            return this.serializer;
        }
        #endregion

        #region metodos publicos
        /// <summary>
        /// Forza la carga del gestor de catalogo con la info del archivo XML
        /// </summary>
        /// <param name="catalogo">Catalogo de imagenes para carga el XML</param>
        /// <param name="ubicacionCarpeta">Ubicación fisica de la carpeta catalogo</param>
        public void CargarCatalogo(CatalogoImagenes catalogo, string ubicacionCarpeta, bool almacenado)
        {
            if (catalogo == null) { throw new ArgumentNullException("catalogo"); }
            if (ubicacionCarpeta == null) { throw new ArgumentNullException("ubicacionCarpeta"); }

            // Opens the catalog XML from disk. A missing or unreadable file is logged and
            // rethrown, so the catalog is left unchanged.
            InfoPictureList pictureList = CargarXml(catalogo, ubicacionCarpeta);
            // The almacenado flag is passed unchanged to the catalog, which decides what it means
            // for the loaded items.
            catalogo.CargarCatalogo(pictureList.Items, almacenado);
        }

        /// <summary>
        /// Carga el catalogo desde un XML
        /// </summary>
        public void CargarCatalogo(CatalogoImagenes catalogo, string ubicacionCarpeta, Stream stream, bool almacenado)
        {
            if (catalogo == null) { throw new ArgumentNullException("catalogo"); }
            if (stream == null) { throw new ArgumentNullException("stream");  }

            // Here the folder is used only to expand relative paths read from the stream. The
            // caller keeps ownership of the stream, which is not closed.
            InfoPictureList pictureList = CargarXml(catalogo, ubicacionCarpeta,stream);
            catalogo.CargarCatalogo(pictureList.Items, almacenado);
        }

        /// <summary>
        /// Recupera un catalogo de la información de un catalogo y un XML
        /// </summary>
        public CatalogoImagenes RecuperarCatalogo(IGestorImportacionAlbum gestorImportacion, Stream stream, string ubicacionCarpetaOriginal)
        {
            if (stream == null) { throw new ArgumentNullException("stream"); }
            // Builds a new catalog that shares this instance's trace context and uses the given
            // import manager.
            CatalogoImagenes catalogo = new CatalogoImagenes(this.Traza, gestorImportacion);
            InfoPictureList pictureList = CargarXml(catalogo, ubicacionCarpetaOriginal, stream);
            // Unlike CargarCatalogo, this hands the items to RecuperarCatalogo together with the
            // original folder.
            catalogo.RecuperarCatalogo(pictureList.Items, ubicacionCarpetaOriginal);
            return catalogo;
        }
        
        /// <summary>
        /// Guarda las imagenes y el XML del catalogo pasado por parámetros. Informa del progreso llamando al evento AlAlmacenarCatalogo con cada foto guardada
        /// </summary>
        /// <param name="catalogo">Catalogo a guardar</param>
        public void GuardarCatalogo(CatalogoImagenes catalogo, bool hacerPathsRelativos, bool subirOriginalUnNivel)
        {
            // Saves into the folder the catalog already reports as its own location.
            GuardarCatalogo(catalogo, catalogo.UbicacionCarpetaCatalogo, hacerPathsRelativos, subirOriginalUnNivel);
        }

        /// <summary>
        /// Guarda las imagenes y el XML del catalogo pasado por parámetros. Informa del progreso llamando al evento AlAlmacenarCatalogo con cada foto guardada
        /// </summary>
        /// <param name="catalogo">Catalogo a guardar</param>
        /// <param name="ubicacionCarpeta">Ubicacion carpeta a donde guardar el catalogo</param>
        public void GuardarCatalogo(CatalogoImagenes catalogo, string ubicacionCarpeta, bool hacerPathsRelativos, bool subirOriginalUnNivel)
        {
            if (catalogo == null) { throw new ArgumentNullException("catalogo"); }
            if (ubicacionCarpeta == null) { throw new ArgumentNullException("ubicacionCarpeta"); }
            // The root folder and its three subfolders are created if missing. The folder fields
            // set here are read later by GuardarImagen and GuardarArchivo, so they must be
            // assigned before GuardarImagenes runs.
            ComprobarCarpeta(ubicacionCarpeta);
            this.carpetaOriginal = Path.Combine(ubicacionCarpeta, "ORIGINAL");
            ComprobarCarpeta(this.carpetaOriginal);
            this.carpetaScreen = Path.Combine(ubicacionCarpeta, "SCREEN");
            ComprobarCarpeta(this.carpetaScreen);
            this.carpetaStamp = Path.Combine(ubicacionCarpeta, "STAMP");
            ComprobarCarpeta(this.carpetaStamp);
            
            // Images are saved before the XML so that the new paths and Almacenado flags set by
            // GuardarImagen are in place when GuardarXml reads the catalog. The final progress
            // event then reports this returned count as both total and done, at 100 percent.
            int efectuado = this.GuardarImagenes(catalogo);           
            this.GuardarXml(catalogo, ubicacionCarpeta, hacerPathsRelativos, subirOriginalUnNivel);

            //disparar evento almacenado completado
            this.DetonarAlAlmacenar(null, efectuado, efectuado, 100);
        }

        /// <summary>
        /// Writes the XML for the catalog's stored files. Items are sorted by catalog id before any
        /// relative-path conversion, which is the reverse of the order used in AlmacenarCatalogo.
        /// </summary>
        private void GuardarXml(CatalogoImagenes catalogo, string ubicacionCarpeta, bool hacerPathsRelativos, bool subirOriginalUnNivel)
        {
            string rutaCompletaCatalogo = Path.Combine(ubicacionCarpeta, ArchivosConocidos.catalog);

            //Preparar XML
            InfoPictureList pictureList = new InfoPictureList();
            pictureList.Items = catalogo.ObtenerInfoArchivosAlmacenados();
            Array.Sort(pictureList.Items, new ComparadorInfoPicture(TipoOrdenacionFotos.PorCatalogId));

            if (hacerPathsRelativos)
            {
                // HacerPathsRelativos returns a new array, which replaces Items.
                pictureList.Items = pictureList.HacerPathsRelativos(subirOriginalUnNivel);
            }

            //Guardar a destino
            FileStream fileStream = null;
            try
            {
                XmlSerializer xmlSer = ObtenerSerializer();

                // FileMode.Create overwrites any existing catalog file. FileShare.None blocks
                // other readers while it is being written.
                fileStream = new FileStream
                (
                    rutaCompletaCatalogo,
                    FileMode.Create,
                    FileAccess.ReadWrite,
                    FileShare.None
                );
                xmlSer.Serialize(fileStream, pictureList);
            }
            catch (Exception ex)
            {
                this.Traza.RegistrarErrorF(AmbitoTraza.Almacenamiento, "Error saving photo catalog. {0}", ex.Message);
                // Rethrowing after logging keeps the original exception and stack for the caller.
                throw;
            }
            finally
            {
                // The file is closed on both success and failure.
                if (fileStream != null) { fileStream.Close(); }
            }
        }

        /// <summary>
        /// Guarda la info de las fotos catalogo en un stream
        /// </summary>
        public void AlmacenarCatalogo(InfoPictureList pictureList, Stream stream, bool hacerPathsRelativos, bool subirOriginalUnNivel)
        {
            // Writes to a caller-supplied stream, which is not closed here. Items on the caller's
            // pictureList is replaced or sorted in place, so the caller sees those changes
            // afterwards.
            if (pictureList == null) { throw new ArgumentNullException("pictureList"); }
            if (pictureList.Items == null) { throw new ArgumentNullException("pictureList.Items"); } 
            if (stream == null) { throw new ArgumentNullException("stream"); }

            if (hacerPathsRelativos)
            {
                pictureList.Items = pictureList.HacerPathsRelativos(subirOriginalUnNivel);
            }
            // Sorting runs after the relative-path conversion so that it acts on the array that
            // will actually be written.
            Array.Sort(pictureList.Items, new ComparadorInfoPicture(TipoOrdenacionFotos.PorCatalogId));

            //Guardar a destino
            XmlSerializer xmlSer = ObtenerSerializer();
            xmlSer.Serialize(stream, pictureList);            
        }

        /// <summary>
        /// FileMode.Open throws if the catalog file does not exist. Deserialization errors are
        /// logged by the stream overload and then logged again here.
        /// </summary>
        private InfoPictureList CargarXml(CatalogoImagenes catalogo, string ubicacionCarpeta)
        {
            string rutaCompletaCatalogo = Path.Combine(ubicacionCarpeta, ArchivosConocidos.catalog);

            FileStream fileStream = null;
            try
            {
                fileStream = new FileStream
                (
                    rutaCompletaCatalogo,
                    FileMode.Open,
                    FileAccess.Read,
                    FileShare.None
                );

                // The finally block closes the file only after deserialization has finished.
                return CargarXml(catalogo, ubicacionCarpeta, fileStream);
            }
            catch (Exception ex)
            {
                this.Traza.RegistrarErrorF(AmbitoTraza.Almacenamiento, "Error loading photo catalog. {0}", ex.Message);
                throw;
            }
            finally
            {
                if (fileStream != null) { fileStream.Close(); }
            }
        }

        private InfoPictureList CargarXml(CatalogoImagenes catalogo, string ubicacionCarpeta, Stream stream)
        {
            try
            {
                XmlSerializer xmlSer = ObtenerSerializer();
                InfoPictureList pictureList = (InfoPictureList)xmlSer.Deserialize(stream);
                // An XML file with no items yields null Items. It is replaced with an empty array
                // so callers can iterate without checking for null.
                if (pictureList.Items == null)
                {
                    pictureList.Items = new InfoPicture[] { };
                }
                else
                {
                    // Relative paths are expanded against the given folder only when there are
                    // items.
                    pictureList.ExpandirPathsRelativos(ubicacionCarpeta);
                }
                return pictureList;
            }
            catch (Exception ex)
            {
                this.Traza.RegistrarErrorF(AmbitoTraza.Almacenamiento, "Error loading photo catalog. {0}", ex.Message);
                throw;
            }
        }

   
        
        #region herramientas de almacenamiento
        /// <summary>
        /// Only files that the catalog reports as not yet stored are processed.
        /// </summary>
        private int GuardarImagenes(CatalogoImagenes catalogo)
        {
            ArchivoCatalogoImagenes[] archivos = catalogo.ObtenerArchivosNoAlmacenados();
            return ProcesarArchivos(archivos);
        }

        // Proceso especial de descargar archivos con acapacidad de reintento para lecturas erroneas por internet
        private int ProcesarArchivos(ArchivoCatalogoImagenes[] archivos)
        {
            // Retry budget per file. Each pass over a file that is not yet ready uses one
            // iteration.
            ushort MAX_INTENTOS = 5;

            int total = archivos.Length;
            // With no files there is nothing to save, and 0 is returned.
            if (archivos.Length < 1) { return total; }
            int efectuado = 0;

            Queue cola = new Queue(archivos);

            ArchivoCatalogoImagenes archivoActual;
            // The loop runs at most five times the starting queue size. For example, 3 files allow
            // 15 iterations, which is enough for one file to be requeued 13 times if the other two
            // save at once.
            int totalIntentos = cola.Count * MAX_INTENTOS;
            for (int i = 0; i < totalIntentos; i++)
            {
                // The loop stops early as soon as every file has left the queue.
                if (cola.Count < 1) { return total; }
                archivoActual = (ArchivoCatalogoImagenes)cola.Dequeue();
                // A file with a read error is dequeued and not put back, so it is not saved.
                if (!archivoActual.ExisteErrorLectura)
                {
                    // A file whose original or screen image is not yet available goes to the back
                    // of the queue. The one-second pause gives its download time to progress
                    // before the next check.
                    if (!archivoActual.OriginalDisponible || !archivoActual.ScreenDisponible)
                    {
                        cola.Enqueue(archivoActual);
                        System.Threading.Thread.Sleep(1000);
                    }
                    else
                    {
                        // A file whose save fails is not requeued. Only successful saves raise
                        // progress.
                        if (this.GuardarImagen(archivoActual, ref efectuado))
                        {
                            // The percentage uses integer division. For example, 3 of 4 files
                            // saved gives 3*100/4 = 75.
                            this.DetonarAlAlmacenar(archivoActual, total, efectuado, (efectuado * 100 / total));
                        }
                    }
                }
            }
            // Returns the number of files passed in, whether or not each was saved.
            return total;
        }

        /// <summary>
        /// Guarda las imagenes original, screen y stamp del archivo, actualiza la info en el InfoPicture y ArchivoCatalogoImagenes
        /// dados y actualiza la ubicacion de los temporales a la definitiva
        /// </summary>
        private bool GuardarImagen(ArchivoCatalogoImagenes archivo, ref int efectuado)
        {
            //los archivos que ya estan en la carpeta original del catalogo no deben ser copiados
            string carpetaArchivo = Path.GetDirectoryName(archivo.UbicacionOriginal);
            // Folders are compared case-insensitively. A file already inside ORIGINAL is marked
            // stored and counted without copying, and its InfoPicture paths are left as they are.
            if (String.Compare(carpetaArchivo, this.carpetaOriginal, true) == 0)
            {
                archivo.Almacenado = true;
                efectuado++;
                return true;
            }

            //Proceso de almacenamiento normal
            InfoPicture info = archivo.InfoPicture;
            // The storage name is the key's file name with directory and extension removed. For
            // example, "photos/IMG_01.jpg" gives "IMG_01".
            string claveNueva = Path.GetFileNameWithoutExtension(info.Key);

            //guardar físico
            string ubFisicaOriginalNueva = string.Empty;
            string ubFisicaScreenNueva = string.Empty;
            string ubFisicaStampNueva = string.Empty;
            try
            {
                ubFisicaOriginalNueva = this.GuardarArchivo(archivo.UbicacionOriginal, this.carpetaOriginal, claveNueva);
                ubFisicaScreenNueva = this.GuardarArchivo(archivo.UbicacionScreen, this.carpetaScreen, claveNueva);
                ubFisicaStampNueva = this.GuardarArchivo(archivo.UbicacionStamp, this.carpetaStamp, claveNueva);
            }
            catch
            {
                // GuardarArchivo has already logged the failure. Copies made earlier in this trio
                // stay on disk, and the info is not updated.
                return false;
            }

            //actualizar info
            info.Original = ubFisicaOriginalNueva;
            info.Screen = ubFisicaScreenNueva;
            info.Stamp = ubFisicaStampNueva;
            archivo.ArchivoPedido.NombreAlmacen = claveNueva;
            archivo.Almacenado = true;
            efectuado++;

            return true;
        }

        /// <summary>
        /// The destination is the target folder plus the storage key plus the source extension. For
        /// example, source "C:\tmp\a1.JPG", key "IMG_01" and folder "...\SCREEN" give
        /// "...\SCREEN\IMG_01.JPG". When source and destination already match, ignoring case, the
        /// path is returned without copying the file onto itself.
        /// </summary>
        private string GuardarArchivo(string ubicacionOrigen, string carpetaDestino, string claveAlmacen)
        {
            //situar destino
            string nombreArchivoOriginal = claveAlmacen + Path.GetExtension(ubicacionOrigen);
            string ubicacionDestino = Path.Combine(carpetaDestino, nombreArchivoOriginal);

            //saltar si en destino
            if (String.Compare(ubicacionOrigen, ubicacionDestino, true) == 0) { return ubicacionDestino; }

            //copiar
            try
            {
                // An existing file at the destination is overwritten.
                File.Copy(ubicacionOrigen, ubicacionDestino, true);
                return ubicacionDestino;
            }
            catch (Exception ex)
            {
                this.Traza.RegistrarError(AmbitoTraza.Almacenamiento, ex.Message);
                this.Traza.RegistrarErrorF(AmbitoTraza.Almacenamiento, "Error copying file source[{0}] dest[{1}]", ubicacionOrigen, ubicacionDestino);
                throw;
            }
        }


        #endregion
        
        #region notificadores del estado
        /// <summary>
        /// Raised after each successful photo save and once more when the whole save has finished.
        /// </summary>
        public event AlmacenarCatalogoEventHandler AlAlmacenarCatalogo;

        private void DetonarAlAlmacenar(ArchivoCatalogoImagenes archivoActual, int total, int efectuado, int porcentaje)
        {
            // With no subscribers no event arguments are built.
            if (this.AlAlmacenarCatalogo == null) { return; }
            // A listener's exception is logged and swallowed, so a failing listener cannot abort
            // the save.
            try { this.AlAlmacenarCatalogo(this, new AlmacenarCatalogoEventArgs(archivoActual, total, efectuado, porcentaje)); }
            catch (Exception ex) { this.Traza.RegistrarExcepcion(AmbitoTraza.CargaGestion, ex); }
        }
        #endregion 


        #endregion

        #region métodos auxiliares
        /// <summary>
        /// Subfolder paths for the save in progress. They stay empty until GuardarCatalogo assigns
        /// them.
        /// </summary>
        private string carpetaScreen = string.Empty;
        private string carpetaStamp = string.Empty;
        private string carpetaOriginal = string.Empty;

        /// <summary>
        /// Creates the folder only if it is missing. A creation failure is logged and rethrown,
        /// which stops the save before any file is copied.
        /// </summary>
        private void ComprobarCarpeta(string ubicacionCarpeta)
        {
            if (Directory.Exists(ubicacionCarpeta)) { return; }
            try
            {
                Directory.CreateDirectory(ubicacionCarpeta);
            }
            catch (Exception ex)
            {
                this.Traza.RegistrarError(AmbitoTraza.Almacenamiento, ex.Message);
                throw;
            }
        }
        #endregion
    }
}

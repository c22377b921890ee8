using System;
using System.Collections.Generic;
using Fenvavik.Util.Traza;
using Fenvavik.Util.Imagenes;
using Fenvavik.ImageAlbum.Figuras;
using System.Collections;
using Fenvavik.Win32;

namespace Fenvavik.ImageAlbum {
    /// <summary>
    /// Gestionador de temas vinculados, esta capacitado de buscar dentro
    /// de una serie de archivos vinculados dichas imágenes de diseño o imágenes de relleno
    /// de la página.
    /// </summary>
    public sealed class GestorTemasVinculados : EmisorTraza, IDisposable, IProveedorImagenesDiseño {
        ArrayList archivosVinculados = new ArrayList();
        Hashtable archivoPorUbicacion = new Hashtable();
        Hashtable imagenPorArchivo = new Hashtable();
        Win32Api.MemoryStatusEx memStatus = new Win32Api.MemoryStatusEx();

        /// <summary>
        /// Inicializa el gestor
        /// </summary>
        public GestorTemasVinculados(IContextoTraza traza) : base(traza) { }
        #region Miembros de IDisposable

        /// <summary>
        /// Libera los archivos vinculados.
        /// </summary>
        public void Dispose() {
            // Disposes every linked file, then empties all three tables so that no cached key
            // still points at a disposed file.
            foreach (ArchivoTemaVinculado archivo in this.archivosVinculados) {
                archivo.Dispose();
            }
            this.archivosVinculados.Clear();
            this.archivoPorUbicacion.Clear();
            this.imagenPorArchivo.Clear();
        }

        #endregion

        /// <summary>
        /// Obtiene una colección con los archivos vinculados actuales.
        /// </summary>
        public System.Collections.IList ArchivosVinculados {
            get {
                // Read-only wrapper over the live list: callers see later links but cannot add or
                // remove files.
                return ArrayList.ReadOnly(this.archivosVinculados);
            }
        }
        /// <summary>
        /// Obtiene si existe al menos un archivo vinculado
        /// </summary>
        public bool ExisteArchivoVinculado {
            get {
                return this.archivosVinculados.Count > 0;
            }
        }
        /// <summary>
        /// Intenta vincular el archivo localizado en la ruta dada para buscar
        /// posteriormente imágenes y temas
        /// </summary>
        /// <param name="ubicacion">Ruta absoluta del archivo a vincular.</param>
        /// <param name="archivo">Salida, el archivo vinculado</param>
        /// <returns>Si se ha vinculado el archivo correctamente</returns>
        public bool VincularArchivo(string ubicacion, out ArchivoTemaVinculado archivo) {
            if (null == ubicacion) {
                throw new ArgumentNullException("ubicacion");
            }
            // A missing file is logged and reported as false rather than thrown; only a null path
            // throws.
            if (!System.IO.File.Exists(ubicacion)) {
                this.Traza.RegistrarErrorF(AmbitoTraza.AMBITO_INCIDENCIA, "Theme file does not exists [{0}]", ubicacion);
                archivo = null;
                return false;
            }
            // A path already linked returns the existing instance and true, without reopening it.
            // Keys are compared as exact strings, so the same file given by a differently written
            // path is opened again.
            if (!this.archivoPorUbicacion.ContainsKey(ubicacion)) {
                archivo = new ArchivoTemaVinculado(this.Traza, ubicacion);
                try {
                    archivo.Abrir();
                    this.Traza.RegistrarSucesoF(AmbitoTraza.AMBITO_INCIDENCIA, "Theme file loaded [{0}] with [{1}] themes", 
                        System.IO.Path.GetFileName(archivo.UbicacionArchivo), archivo.Temas.Count);
                } catch (Exception ex) {                    
                    this.Traza.RegistrarErrorF(AmbitoTraza.AMBITO_INCIDENCIA, ex.Message);
                    // The file is disposed when Abrir throws, and only added to both collections
                    // after it opened, so a failed open leaves neither collection holding a
                    // half-open file.
                    archivo.Dispose();
                    archivo = null;
                    return false;
                }
                this.archivosVinculados.Add(archivo);
                this.archivoPorUbicacion.Add(ubicacion, archivo);
                this.imagenPorArchivo.Clear();
                return true;
            } else {
                archivo = (ArchivoTemaVinculado)this.archivoPorUbicacion[ubicacion];
                return true;
            }
        }
        /// <summary>
        /// Libera todas las imágenes de todos los archivos vinculados que estén
        /// contenidas en el caché.
        /// </summary>
        public void VaciarCaches() {
            // Only empties each file's image cache; the key-to-file cache here is kept, since the
            // files stay linked.
            foreach (ArchivoTemaVinculado archivo in this.archivosVinculados) {
                archivo.GestorImagenes.VaciarCaches();
            }
        }

        public void ComprobarUsoDeMemoria(UsoImagenAlbum uso) {
        }
        
        /// <summary>
        /// Resolves which linked file holds the image with this key and caches the answer,
        /// including misses. A key that no linked file had is stored with a null value, so later
        /// lookups return false without searching again.
        /// </summary>
        bool ObtenerOrigenImagen(string clave, out ArchivoTemaVinculado archivo) {
            if (this.imagenPorArchivo.ContainsKey(clave)) {
                archivo = (ArchivoTemaVinculado)this.imagenPorArchivo[clave];
                return null != archivo;
            } else {
                foreach (ArchivoTemaVinculado archVinculado in this.archivosVinculados) {
                    if (archVinculado.GestorImagenes.ExisteImagen(clave)) {
                        // The first linked file, in link order, that reports the key wins; files
                        // linked later are never asked for a key already cached.
                        this.imagenPorArchivo.Add(clave, archVinculado);
                        archivo = archVinculado;
                        return true;
                    }
                }
                // The miss is cached as null, so this key is not searched again until another
                // file is linked or Dispose clears the cache.
                this.imagenPorArchivo.Add(clave, null);
                archivo = null;
                return false;
            }
        }

        #region IGestorImagenes Members

        public bool ExisteImagen(string clave) {
            ArchivoTemaVinculado archivo;
            return this.ObtenerOrigenImagen(clave, out archivo);
        }
        public ISuperficieRaster ObtenerImagenDiseño(ImagenDiseño imagen, UsoImagenAlbum uso, float anguloMarco) {
            ArchivoTemaVinculado archivo;
            // Returns null when no linked file holds the key, rather than throwing.
            if (this.ObtenerOrigenImagen(imagen.Clave, out archivo)) {
                return archivo.GestorImagenes.ObtenerImagenDiseño(imagen, uso, anguloMarco);
            } else {
                return null;
            }
        }
        public ISuperficieRaster ObtenerImagen(string clave, UsoImagenAlbum uso) {
            ArchivoTemaVinculado archivo;
            if (this.ObtenerOrigenImagen(clave, out archivo)) {
                return archivo.GestorImagenes.ObtenerImagen(clave, uso);
            } else {
                return null;
            }
        }
        public bool ObtenerImagenEnmascarada(BitmapDiseño imagen, MascaraFigura mascara, UsoImagenAlbum uso, float dpi, System.Drawing.SizeF tamañoMarcoMm, float anguloMarco, out BitmapDiseño imagenEnmascarada) {
            imagenEnmascarada = null;
            return false;
        }
        #endregion

        #region IProveedorImagenesDiseño.Miembros
        Fenvavik.Util.Traza.IContextoTraza IProveedorImagenesDiseño.Traza {
            get { return this.Traza; }
        }
        #endregion
    }
}

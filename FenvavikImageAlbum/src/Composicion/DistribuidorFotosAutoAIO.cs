/*
 * Places catalog photos into the frames of an album composition and starts each photo's download
 * through the catalog. A first pass walks every frame of the composition in order, a state at a
 * time. It pairs the selected photos with frames on special sheets and, once the first non-special
 * sheet is reached, goes back to the start of the photo list. A second pass fills the normal
 * sheets, either sheet by sheet from each sheet's own photos (by date) or from one global pair of
 * landscape and portrait queues (by orientation). The choice depends on the album's framing type.
 * Each assigned photo gets a framing from DeterminarTipoEncuadre, and shortages are logged rather
 * than thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.Util.Traza;
using Fenvavik.Util.Colecciones;

namespace Fenvavik.ImageAlbum.Composicion
{
    /// <summary>
    /// Algoritmo de asignación de fotos para página visual. Las fotos se leen por orden y se enrutan
    /// seria o paralela a la página actual.
    /// Es conveniente realizar la maquetación primero para que la asignación de fotos se haga correctamente.
    /// Se asignan en primer lugar las fotos de las hojas especiales y a continuación las fotos que no son ubicadas en estas hojas.
    /// </summary>
    public sealed class DistribuidorFotosAutoAIO : EmisorTraza, IDistribuidorFotosMarcos
    {
        public DistribuidorFotosAutoAIO(IContextoTraza traza)
            : base(traza)
        {
        }

        #region IDistribuidorFotosMarcos Members

        public void DistribuirFotosEnMarcos(Maquetacion maquetacion, CatalogoImagenes catalogoImagenes, ComposicionAlbum composicion)
        {
            //entradas
            if (maquetacion == null) { throw new ArgumentNullException("maquetacion"); }
            // Checks run before any tracing or assignment, so a null argument leaves the frames
            // untouched.
            if (composicion == null) { throw new ArgumentNullException("composicion"); }
            if (catalogoImagenes == null) { throw new ArgumentNullException("catalogoImagenes"); }

            //asignar fotos en hojas especiales
            this.Traza.RegistrarSucesoF(AmbitoTraza.CargaGestion, "Start of photo dispatching");
            // Special sheets are handled first, and normal sheets are filled afterwards.
            AsignarFotosHojasEspeciales(maquetacion, composicion);

            //asignar fotos en hojas normales del album
            if (composicion.Album.TipoEncuadre == TipoEncuadreAlbum.RotarYRellenar ||
                composicion.Album.TipoEncuadre == TipoEncuadreAlbum.RotarYEncajar)
            {
                // The two rotating framing types use the per-sheet date rule. Every other framing
                // type uses the orientation rule.
                AsignarFotosHojasNormales(maquetacion, composicion, TipoReglaDistribuidorFotos.PorFecha);
            }
            else
            {
                AsignarFotosHojasNormales(maquetacion, composicion, TipoReglaDistribuidorFotos.PorOrientacion);
            }
        }


        private void AsignarFotosHojasNormales(Maquetacion maquetacion, ComposicionAlbum composicion, TipoReglaDistribuidorFotos regla)
        {
            this.Traza.RegistrarSucesoF(AmbitoTraza.CargaGestion, "Dispatching normal sheets");
            // A rule value with no case here assigns nothing and raises no error.
            switch (regla)
            {
                case TipoReglaDistribuidorFotos.PorFecha:
                    AsignarFotosPorFecha(maquetacion, composicion);
                    break;

                case TipoReglaDistribuidorFotos.PorOrientacion:
                    AsignarFotosPorOrientacion(maquetacion, composicion);
                    break;
            }
        }

        /// <summary>
        /// Takes all selected photos from the layout, split into landscape and portrait queues that
        /// keep their original order. It then walks every frame of every layout sheet in order.
        /// </summary>
        private void AsignarFotosPorOrientacion(Maquetacion maquetacion, ComposicionAlbum composicion)
        {
            CatalogoImagenes catalogo = composicion.CatalogoImagenes;
            TipoEncuadreAlbum encuadreComposicion = composicion.Album.TipoEncuadre;

            ArchivoCatalogoImagenes[] fotosPedido = maquetacion.FotosSeleccionadas;
            Queue colCarasH = new Queue(fotosPedido.Length);
            Queue colCarasV = new Queue(fotosPedido.Length);
            
            foreach (ArchivoCatalogoImagenes archivo in fotosPedido)
            {
                if (archivo.EsApaisada) { colCarasH.Enqueue(archivo); }
                else { colCarasV.Enqueue(archivo); }
            }

            //Trace
            this.Traza.RegistrarSucesoF(AmbitoTraza.CargaGestion, "Photos to dispatch {0} total {1}H {2}V", fotosPedido.Length, colCarasH.Count, colCarasV.Count);

            //iterar
            ArchivoCatalogoImagenes archivoCatalogoImagenes;
            // Set per frame from the album framing, the frame's shape and its sheet.
            TipoEncuadreAlbum tipoEncuadreMarco;
            foreach (HojaMaquetacion hoja in maquetacion.Hojas)
            {
                foreach (MarcoFoto marco in hoja.HojaComposicion.Marcos)
                {
                    archivoCatalogoImagenes = null;
                    // A frame takes a photo of its own orientation first and falls back to the
                    // other queue with a warning. For example, with photos H1, H2 and V1 and
                    // frames landscape, portrait, portrait, the frames get H1, V1 and then H2, the
                    // last one with a "Forcing Landscape" warning.
                    if (marco.EsMarcoApaisado)
                    {
                        if(colCarasH.Count > 0) 
                        { 
                            archivoCatalogoImagenes = (ArchivoCatalogoImagenes)colCarasH.Dequeue(); 
                        }
                        else if (colCarasV.Count > 0) 
                        { 
                            archivoCatalogoImagenes = (ArchivoCatalogoImagenes)colCarasV.Dequeue();
                            this.Traza.RegistrarAdvertenciaF(AmbitoTraza.CargaGestion, "Forcing Portrait for sheet {0} frame {1}", hoja.HojaComposicion.Numeracion.NumeroHoja, marco.NumeroMarco);
                        }
                        else
                        {
                            archivoCatalogoImagenes = null;
                        }
                    }
                    else
                    {
                        if (colCarasV.Count > 0)
                        {
                            archivoCatalogoImagenes = (ArchivoCatalogoImagenes)colCarasV.Dequeue();
                        }
                        else if (colCarasH.Count > 0)
                        {
                            archivoCatalogoImagenes = (ArchivoCatalogoImagenes)colCarasH.Dequeue();
                            this.Traza.RegistrarAdvertenciaF(AmbitoTraza.CargaGestion, "Forcing Landscape for sheet {0} frame {1}", hoja.HojaComposicion.Numeracion.NumeroHoja, marco.NumeroMarco);
                        }
                        else
                        {
                            archivoCatalogoImagenes = null;
                        }
                    }
                    
                    // When both queues are empty the frame stays without an image, and an error is
                    // logged for every remaining frame.
                    if (archivoCatalogoImagenes != null)
                    {
                        tipoEncuadreMarco = DeterminarTipoEncuadre(encuadreComposicion, marco, archivoCatalogoImagenes);
                        marco.EstablecerImagen(archivoCatalogoImagenes, tipoEncuadreMarco);
                        // Here the image is set before the download starts. The date rule does
                        // these two steps the other way round.
                        catalogo.IniciarDescargaArchivo(archivoCatalogoImagenes, PrioridadDescarga.Normal, false);
                    }
                    else
                    {
                        this.Traza.RegistrarErrorF(AmbitoTraza.CargaGestion, "Unexpected end of photos while assigning photos to frames");
                    }
                }//fin cada marco
            }//fin cada hoja
        }

        /// <summary>
        /// Matches each sheet's own photo list to that sheet's frames. The frame queues are rebuilt
        /// per sheet, so photos never move to another sheet.
        /// </summary>
        private void AsignarFotosPorFecha(Maquetacion maquetacion, ComposicionAlbum composicion)
        {
            CatalogoImagenes catalogo = composicion.CatalogoImagenes;
            TipoEncuadreAlbum encuadreComposicion = composicion.Album.TipoEncuadre;

            Queue colMarcosH = new Queue();
            Queue colMarcosV = new Queue();

            MarcoFoto marco;
            bool descargaDiferida;
            TipoEncuadreAlbum tipoEncuadreMarco;
            foreach (HojaMaquetacion hoja in maquetacion.Hojas)
            {
                // Clearing the queues drops any frames left unfilled on the previous sheet.
                colMarcosH.Clear();
                colMarcosV.Clear();

                foreach (MarcoFoto marcoHoja in hoja.HojaComposicion.Marcos)
                {
                    if (marcoHoja.EsMarcoApaisado) { colMarcosH.Enqueue(marcoHoja); }
                    else { colMarcosV.Enqueue(marcoHoja); }                    
                }

                foreach (ArchivoCatalogoImagenes archivo in hoja.Fotos)
                {
                    marco = null;
                    // A photo takes a frame of its own orientation first and otherwise any free
                    // frame. For example, on a sheet with one landscape frame and one portrait
                    // frame, photos H1 and H2 get the landscape frame and then the portrait frame.
                    if (archivo.EsApaisada)
                    {
                        if (colMarcosH.Count > 0) { marco = (MarcoFoto)colMarcosH.Dequeue(); }
                        else if (colMarcosV.Count > 0) { marco = (MarcoFoto)colMarcosV.Dequeue(); }
                        else { marco = null; }
                    }
                    else
                    {
                        if (colMarcosV.Count > 0) { marco = (MarcoFoto)colMarcosV.Dequeue(); }
                        else if (colMarcosH.Count > 0) { marco = (MarcoFoto)colMarcosH.Dequeue(); }
                        else { marco = null; }
                    }

                    if (marco != null)
                    {
                        //descargar la imagen
                        descargaDiferida = false; //El test INF necesario no hace usable el uso de hilos
                        // Downloads are always started in non-deferred mode, with descargaDiferida
                        // fixed to false.
                        catalogo.IniciarDescargaArchivo(archivo, PrioridadDescarga.Normal, descargaDiferida);

                        //calcular encuadre
                        tipoEncuadreMarco = DeterminarTipoEncuadre(encuadreComposicion, marco, archivo);
                        marco.EstablecerImagen(archivo, tipoEncuadreMarco);
                    }
                    else
                    {
                        // A sheet with more photos than frames logs one error for each photo left
                        // over.
                        this.Traza.RegistrarErrorF(AmbitoTraza.CargaGestion, "Unexpected end of frames");
                    }

                }//fin cada foto
            }//fin cada hoja
        }

        /// <summary>
        /// Chooses the framing for a single frame. For example, a non-rectangular frame always
        /// gives Rellenar. RotarYEncajar on a special sheet gives Encajar, and on a normal sheet it
        /// stays RotarYEncajar. Any other template value is returned unchanged.
        /// </summary>
        private static TipoEncuadreAlbum DeterminarTipoEncuadre(TipoEncuadreAlbum encuadrePlantilla, MarcoFoto marco, ArchivoCatalogoImagenes foto)
        {
            //si no es rectangular solo es posible el relleno
            if (!marco.EsFormaRectangular) { return TipoEncuadreAlbum.Rellenar; }

            //si es especial no considerar hacer nada
            switch (encuadrePlantilla)
            {
                case TipoEncuadreAlbum.RotarYRellenar:
                    // Frames on special sheets drop the rotating part of the template framing.
                    return (marco.Hoja.EsHojaEspecial) ? TipoEncuadreAlbum.Rellenar : encuadrePlantilla;
                case TipoEncuadreAlbum.RotarYEncajar:
                    return (marco.Hoja.EsHojaEspecial) ? TipoEncuadreAlbum.Encajar : encuadrePlantilla;
            }

            //en otros casos retornar el encuadre de la plantilla
            return encuadrePlantilla;
        }

        /// <summary>
        /// A state machine that walks the composition's frames and the layout's photo list
        /// together. States are 0 (initialise), 10 (sheet entered), 20 (handle current frame and
        /// photo), 30 (next frame), 40 (decide the next state), 50 (jump to the back cover) and
        /// 2000 (stop).
        /// </summary>
        private void AsignarFotosHojasEspeciales(Maquetacion maquetacion, ComposicionAlbum composicion)
        {
            CatalogoImagenes catalogo = composicion.CatalogoImagenes;
            ArchivoCatalogoImagenes[] fotosMaquetacion = maquetacion.FotosSeleccionadas;

            //saltar si no hay fotos distribuidas
            #region comprobaciones iniciales
            if (fotosMaquetacion.Length < 1) { return; }

            //preparar archivos en cola
            Lista col = new Lista(fotosMaquetacion);
            // Both the photo list and the frame enumerator must have a first element. Otherwise
            // the method returns without assigning anything.
            Lista.Nodo nodoArchivo = col.Inicio;
            if (nodoArchivo == null) { return; }

            //Preparar enumeración de marcos
            System.Collections.IList marcos = composicion.Marcos;
            System.Collections.IEnumerator marcosIterar = marcos.GetEnumerator();
            if (!marcosIterar.MoveNext()) { return; }
            #endregion

            //Iniciar composición
            this.Traza.RegistrarSucesoF(AmbitoTraza.CargaGestion, "Dispatching special sheets");
            PaginaComposicionBase paginaActual = null;
            MarcoFoto marcoActual = null;
            ArchivoCatalogoImagenes archivoActual = null;
            // Counts how many frames are entered on non-special sheets after the photo list has
            // been reset.
            int reasignacionesDeCola = 0;
            bool pedidoPoderAcabado = false;
            bool finDistribuirFotos = false;
            int ETIQUETA_PASO_A = 0;
            // Set the first time a non-special sheet is reached. From then on the photo list is
            // walked again from its head.
            bool reasignacionIniciada = false;
            TipoEncuadreAlbum encuadreComposicion = composicion.Album.TipoEncuadre;
            while (!finDistribuirFotos)
            {
                switch (ETIQUETA_PASO_A)
                {
                    case 0: // --------------------------------------
                        // Starts with the first frame, its sheet and the first photo.
                        marcoActual = (MarcoFoto)marcosIterar.Current;
                        paginaActual = marcoActual.Hoja;
                        archivoActual = (ArchivoCatalogoImagenes)nodoArchivo.Objeto;
                        ETIQUETA_PASO_A = 10; break;
                    case 10: // --------------------------------------
                        // On the first non-special sheet the photo cursor goes back to the list
                        // head, so the photos already placed on special sheets are walked again
                        // from the beginning.
                        if (!paginaActual.EsHojaEspecial)
                        {
                            //Reasignacion de fotos para no perder las fotos ya asignadas
                            if (!reasignacionIniciada)
                            {
                                reasignacionIniciada = true;
                                nodoArchivo = col.Inicio;
                                archivoActual = (ArchivoCatalogoImagenes)nodoArchivo.Objeto;
                            }
                            reasignacionesDeCola++;
                        }
                        ETIQUETA_PASO_A = 20; break;
                    case 20: // --------------------------------------
                        // Only photo frames on sheets that are not normal receive the image here.
                        // Every frame visited, including those on normal sheets, still starts the
                        // download of the current photo.
                        if(!paginaActual.EsHojaNormal && marcoActual.EsMarcoFoto)
                        {
                            //asignar a la foto su style del marco de la especial
                            TipoEncuadreAlbum tipoEncuadreMarco = DeterminarTipoEncuadre(encuadreComposicion, marcoActual, archivoActual);
                            marcoActual.EstablecerImagen(archivoActual, tipoEncuadreMarco);
                        }
                        //descargar foto
                        catalogo.IniciarDescargaArchivo(archivoActual, PrioridadDescarga.Normal, false);

                        //siguiente foto
                        if (nodoArchivo.EsUltimo)
                        {
                            // The photos ran out while still in the special-sheet phase. The
                            // remaining special-sheet frames are skipped, and the first
                            // non-special frame, if there is one, starts the reset in state 10.
                            if (!reasignacionIniciada)
                            {
                                //saltar los marcos de hojas especiales
                                while (marcoActual != null && marcoActual.Hoja.EsHojaEspecial)
                                {
                                    if (!marcosIterar.MoveNext()) { marcoActual = null; }
                                    else { marcoActual = (MarcoFoto)marcosIterar.Current; }
                                }
                                if (marcoActual == null)
                                {
                                    paginaActual = null;
                                    ETIQUETA_PASO_A = 2000; break;
                                }
                                else
                                {
                                    paginaActual = marcoActual.Hoja;
                                    ETIQUETA_PASO_A = 10; break;
                                }
                            }
                            else
                            {
                                //pedido acabado
                                pedidoPoderAcabado = true;
                                marcoActual = null;
                                paginaActual = null;
                                ETIQUETA_PASO_A = 2000; break;
                            }
                        }
                        else
                        {
                            // Moves to the next photo. While not on the last node this is the
                            // plain next element.
                            nodoArchivo = nodoArchivo.ProximoCiclico;
                            archivoActual = (ArchivoCatalogoImagenes)nodoArchivo.Objeto;
                            ETIQUETA_PASO_A = 30; break;
                        }
                    case 30: // --------------------------------------
                        // The frame advances once per photo handled, and running out of frames
                        // ends the pass in state 40.
                        if (!marcosIterar.MoveNext()) { marcoActual = null; }
                        else { marcoActual = (MarcoFoto)marcosIterar.Current; }
                        ETIQUETA_PASO_A = 40; break;
                    case 40: // --------------------------------------
                        // The pass stops when there is no frame or no current sheet left.
                        if (marcoActual == null || paginaActual == null)
                        {
                            paginaActual = null;
                            ETIQUETA_PASO_A = 2000; break;
                        }
                        else if (pedidoPoderAcabado && !paginaActual.EsContraportada)
                        {
                            paginaActual = null;
                            ETIQUETA_PASO_A = 50; break;
                        }
                        else if (paginaActual.Clave != marcoActual.Hoja.Clave)
                        {
                            paginaActual = marcoActual.Hoja;
                            ETIQUETA_PASO_A = 10; break;
                        }
                        else
                        {
                            ETIQUETA_PASO_A = 20; break;
                        }
                    case 50: // --------------------------------------
                        //sacar frontales a deshoras de fotos y situarnos en contraportada
                        paginaActual = composicion.Hojas.Contraportada;
                        if (paginaActual != null && !paginaActual.TieneImagenMarco)
                        {
                            // The frame enumerator only moves forward, so the back cover is found
                            // only if it comes after the current frame.
                            while ((marcoActual != null) && (marcoActual.Hoja != paginaActual))
                            {
                                if (!marcosIterar.MoveNext()) { marcoActual = null; }
                                else { marcoActual = (MarcoFoto)marcosIterar.Current; }
                            }
                            if (marcoActual == null)
                            {
                                    paginaActual = null;
                                    ETIQUETA_PASO_A = 2000; break;
                            }
                            else
                            {
                                paginaActual = marcoActual.Hoja;
                                ETIQUETA_PASO_A = 10; break;
                            }
                        }
                        else
                        {
                            paginaActual = null;
                            ETIQUETA_PASO_A = 2000; break;
                        }
                    case 2000: // --------------------------------------
                        finDistribuirFotos = true;
                        break;
                    default:
                        // Reached only if a state value is set that has no case.
                        throw new Exception("Unknown state while preparing composition");
                }//Fin switch
            }//Fin while

        }
        #endregion
    }
}

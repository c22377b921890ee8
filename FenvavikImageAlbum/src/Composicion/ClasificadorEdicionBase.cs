using System;
using System.Drawing;
using Fenvavik.ImageAlbum.Atributos;
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Composicion
{
    /// <summary>
    /// Clase base para elegir el estilo de las figuras según el estado de sus imágenes
    /// </summary>
    public abstract class ClasificadorEdicionBase
    {
        private Estilo estiloDescargando;
        private Estilo estiloNoDisponible;

        /// <summary>
        /// Off by default, so deriving classes must set it before downloads are started while
        /// styles are chosen.
        /// </summary>
        protected bool iniciarDescargaAutomaticamente = false;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public ClasificadorEdicionBase(GestorAtributosDiseño gestorAtributos)
        {
            // Comprobar que el gestor de atributos no sea nulo
            if (gestorAtributos == null)
            {
                throw new ArgumentNullException("gestorAtributos");
            }

            PrepararEstilos(gestorAtributos);
        }
        private void PrepararEstilos(GestorAtributosDiseño atributos)
        {
            // Estilo para mostrar un mensaje mientras se descarga la imagen
            estiloDescargando = new Estilo(atributos.AtributoNulo,
                new InteriorSolido(atributos, Color.Black),
                new FuenteTipo(atributos, "Arial", 11, Color.Red, EstiloFuente.Normal, DecoracionFuente.Sombreado));

            // Estilo para mostrar un mensaje cuando la imagen no está disponible
            estiloNoDisponible = new Estilo(atributos.AtributoNulo,
                new InteriorSolido(atributos, Color.Black),
                new FuenteTipo(atributos, "Arial", 11, Color.Red, EstiloFuente.Normal, DecoracionFuente.Sombreado));
        }

        /// <summary>
        /// Obtiene el estilo de la figura en función del estado de la imagen utilizada
        /// </summary>
        protected void ObtenerEstiloSituacionFoto(CatalogoImagenes catalogo, TemaAlbum tema, Figura figura,
            EstiloFigura estiloFigura)
        {

            // Por defecto no se muestran los mensajes
            estiloFigura.DibujarTextos = false;
            // Without a catalogue no state can be known, so the figure keeps messages hidden and
            // no download starts.
            if (catalogo == null)
            {
                return;
            }
            // Obtener los estilos de la imagen de la figura y del fondo de la imagen
            ImagenDiseño img = figura.Imagen;
            if (!img.EsNula)
            {
                ObtenerEstilo(catalogo, img, figura, estiloFigura);
            }         
            // The background is evaluated after the figure's image and overwrites its text
            // settings, so its state decides what is shown when both are set.
            img = figura.ObtenerTema(tema).ImagenFondo;
            if (!img.EsNula)
            {
                ObtenerEstilo(catalogo, img, figura, estiloFigura);
            }
        }

        /// <summary>
        /// Obtiene un estilo en función del estado de una imagen
        /// </summary>
        private void ObtenerEstilo(CatalogoImagenes catalogo, ImagenDiseño imagen, Figura figura,
            EstiloFigura estiloFigura)
        {
            bool imagenErronea = false;
            bool imagenDescargando = false;
            // Evaluar si no están descargadas la imagen original ni el screen
            ArchivoCatalogoImagenes archivoImagen = catalogo.ObtenerArchivoPorClave(imagen.Clave);
            // An image whose key is not in the catalogue is neither erroneous nor downloading and
            // ends in the branch that hides the message.
            if (archivoImagen != null)
            {
                imagenErronea = archivoImagen.ExisteErrorLectura;
                // Only when neither the screen copy nor the original is present is the figure
                // treated as downloading; either copy is enough to draw the picture.
                if (!archivoImagen.ScreenDisponible && !archivoImagen.OriginalDisponible)
                {
                    imagenDescargando = true;
                    if (iniciarDescargaAutomaticamente)
                    {
                        catalogo.IniciarDescargaArchivo(archivoImagen,
                            PrioridadDescarga.Alta, false);

                    }
                }
                else if (!archivoImagen.OriginalDisponible)
                {
                    if (iniciarDescargaAutomaticamente)
                    {
                        catalogo.IniciarDescargaArchivo(archivoImagen,
                            PrioridadDescarga.Normal, true);
                    }
                }
                else if (!archivoImagen.ScreenDisponible)
                {
                    if (iniciarDescargaAutomaticamente)
                    {
                        catalogo.IniciarDescargaArchivo(archivoImagen,
                            PrioridadDescarga.Alta, false);
                    }
                }
            }
            // Elegir el mensaje y su estilo
            if (imagenErronea)
            {

                estiloFigura.DibujarTextos = true;
                estiloFigura.EstiloTexto = estiloNoDisponible;
                estiloFigura.TextoFigura = LiteralesAlbum.ImagenNoDisponible;
                estiloFigura.DibujarImagen = false;
            }
            else if (imagenDescargando)
            {
                estiloFigura.DibujarTextos = true;
                estiloFigura.EstiloTexto = estiloDescargando;
                estiloFigura.TextoFigura = LiteralesAlbum.DescargandoImagen;
                estiloFigura.DibujarImagen = true;

            }
            else
            {
                // Clears a message left by the figure's own image when the background is fine, so
                // the text shown always reflects the last image evaluated, not the worst of the
                // two.
                estiloFigura.DibujarTextos = false;
            }
        }
    }
}

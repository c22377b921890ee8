#region

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Fenvavik.Geometria;
using Fenvavik.ImageAlbum.Atributos;
using Fenvavik.ImageAlbum.Renderizado;
using Fenvavik.Util.Imagenes;
using Fenvavik.Util.Traza;

#endregion

namespace Fenvavik.ImageAlbum.Rendering.Gdi {
    /// <summary>
    /// Base for output surfaces; subclasses open a target per sheet and return its size and
    /// checksum when it is finished.
    /// </summary>
    public abstract class SuperficieGdi : EmisorTraza, IDisposable {
        public SuperficieGdi(IContextoTraza traza) : base(traza) { }

        public abstract ISuperficieRenderizado SuperficieRenderizado { get; }

        public abstract void ComenzarHoja(ParametrosTrabajoRenderizado parametros, ConfiguracionHoja configuracion);

        public abstract HojaRenderizada FinalizarHoja(ParametrosTrabajoRenderizado parametros,
                                                      ConfiguracionHoja configuracion);

        #region IDisposable Members

        public void Dispose() {
            Dispose(true);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// No-op here; subclasses release their GDI+ objects.
        /// </summary>
        protected virtual void Dispose(bool disposing) { }

        #endregion

        public IContornoRenderizado CrearContorno(PointF centro, float angulo, SizeF offset) {
            return new ContornoGdi(centro, angulo, offset);
        }

        public IRegionRenderizado CrearRegion(IContornoRenderizado contorno) {
            // The outline must be a ContornoGdi; any other implementation throws an
            // InvalidCastException.
            return new RegionGdi((ContornoGdi) contorno);
        }

        protected void DibujarImagen(Graphics graphics, ConfiguracionImagen cfgImg) {
            if (cfgImg.Ajuste.EsVectorial) {
                DibujarImagenModoVectorial(graphics, cfgImg);
            }
            else {
                DibujarImagenModoRaster(graphics, cfgImg);
            }
        }

        /// <summary>
        /// Renderizado de modo vectorial. Tiene en cuenta la resolución de imagen para calcular la
        /// dimensión del objeto en pulgadas y su resolución, para los renderizados vectoriales (emf), 
        /// con este algoritmo la imagen queda con su resolución original independientemente de la
        /// resolución de impresión o pantalla.
        /// </summary>
        /// <param name="graphics">Graphics asociado al metafile de renderizado</param>
        /// <param name="cfgImg">Configuración de la imagen a dibujar</param>
        /// <summary>
        /// Dibuja las líneas del bloque con su alineación; la sombra, si se pide, va debajo
        /// desplazada un 5 % del tamaño de la fuente.
        /// </summary>
        protected void DibujarBloqueTexto(Graphics graphics, BloqueTexto texto, Font font, Brush brush, bool sombreado,
                                          RectangleF cajaTexto) {
            using (StringFormat formato = texto.CrearStringFormat()) {
                if (sombreado) {
                    float desplazamiento = font.SizeInPoints * 25.4f / 72f * 0.05f;
                    RectangleF cajaSombra = cajaTexto;
                    cajaSombra.Offset(desplazamiento, desplazamiento);
                    using (Brush brushSombra = new SolidBrush(Color.FromArgb(128, Color.Black))) {
                        graphics.DrawString(texto.Texto, font, brushSombra, cajaSombra, formato);
                    }
                }
                graphics.DrawString(texto.Texto, font, brush, cajaTexto, formato);
            }
        }

        protected void DibujarImagenModoVectorial(Graphics graphics, ConfiguracionImagen cfgImg) {
            //
            // Ajustes de imagen
            AjusteImagen ajustes = cfgImg.Ajuste;
            // Frame box and position are in millimetres, matching the millimetre page unit of the
            // target.
            RectangleF cajaMarcoMm = cfgImg.CajaMarcoMm;
            PointF posicionMm = cfgImg.PosicionMm;

            //
            // Imagen del marco
            Bitmap imagenMarco = (Bitmap) cfgImg.Imagen;

            //
            // Salvar resolución original de la imagen
            float resAntHorz = imagenMarco.HorizontalResolution;

            //
            // Preparar clipping en bordes del marco
            using (GraphicsPath gpRecorteBordes = new GraphicsPath()) // Centrado en el centro del marco
            {
                gpRecorteBordes.AddPolygon(cfgImg.VerticesBordesMm);
                // Replace discards any earlier clip, so only the frame border polygon limits this
                // draw.
                graphics.SetClip(gpRecorteBordes, CombineMode.Replace);

                //
                // Transformar para dibujar la imagen en la ubicación correcta
                using (Matrix oldMatrix = graphics.Transform)
                {
                    // Matriz de transformación arrancando en el centro del marco
                    SizeF sizeImgMm = UtilesImagenes.TamañoImagenMm(imagenMarco.Size, graphics.DpiX); // En mm

                    //
                    // Desplazamiento dentro del marco
                    SizeF desplaz = ajustes.Desplazamiento;
                    // Skips the translation when there is no offset.
                    if (0f != desplaz.Width || 0f != desplaz.Height) {
                        oldMatrix.Translate(desplaz.Width, desplaz.Height);
                    }

                    //
                    // Rotación
                    float angulo = AjusteImagen.NormalizarAngulo(cfgImg.AnguloMarco + ajustes.Angulo);
                    if (0f != angulo) {
                        // Rotates about the frame position, so the image turns in place instead of
                        // around the page origin.
                        oldMatrix.RotateAt(angulo, posicionMm);
                    }

                    //
                    // Escala, parar rellenar tomando la resolución de la imagen
                    // La escala de la imagen se aplica sobre la imagen, no sobre el target, por lo que
                    // es en la dirección contraria.
                    float escalaParaRelleno = ajustes.Escala / 100f * Encajado.EscalarParaRellenar(cajaMarcoMm.Size, sizeImgMm);
                    oldMatrix.Scale(escalaParaRelleno, escalaParaRelleno);

                    //
                    // Aplicar transformación cumulada
                    graphics.Transform = oldMatrix;

                    //
                    // Actualizar resolución de la imagen a la resolución cuasi-real de la impresora
                    float nuevaRes = graphics.DpiX / graphics.PageScale;

                    // Setting the bitmap to the device resolution, divided by page scale, makes
                    // DrawImage lay it out at the size in millimetres computed above.
                    imagenMarco.SetResolution(nuevaRes, nuevaRes);

                    //	
                    // Desescalar para dibujo de imagen en el contexto transformado aplicando la escala
                    // para rellenar
                    float desescala = 1.0f / escalaParaRelleno;

                    PointF ptDibujoImagen = new PointF(posicionMm.X*desescala - sizeImgMm.Width/2,
                                                       posicionMm.Y*desescala - sizeImgMm.Height/2);

                    // The size in millimetres is given too: libgdiplus lays a bitmap drawn at a point out
                    // one world unit per pixel, whatever its resolution.
                    graphics.DrawImage(imagenMarco, new RectangleF(ptDibujoImagen, sizeImgMm));
                }
            }

            // Restaurar resolución de la imagen
            imagenMarco.SetResolution(resAntHorz, resAntHorz);
        }


        /// <summary>
        /// Draws the image source area into the frame box, rotated about the frame centre when the
        /// frame has an angle. The transform is not restored afterwards.
        /// </summary>
        protected void DibujarImagenModoRaster(Graphics graphics, ConfiguracionImagen cfgImg) {
            // * Modo de renderizado RASTER (o BitMap) 
            //
            RectangleF cajaMarcoMm = cfgImg.CajaMarcoMm;

            //
            // Transformaciones para ajustar la imgaen al marco con el ángulo
            if (0f != cfgImg.AnguloMarco) {
                // The box is recentred on the origin, so the translation to the frame centre is
                // what places it on the page.
                PointF centroMarcoMm = cfgImg.PosicionMm;

                //
                // Preparar las matrices para el dibujo de la imagen
                if (centroMarcoMm != PointF.Empty) {
                    // Si la caja no arranca en 0,0 es que hay un margen, por lo que hay que posicionar el centro
                    graphics.TranslateTransform(centroMarcoMm.X, centroMarcoMm.Y);
                }

                // Rotation comes after the translation, so it pivots on the frame centre.
                graphics.RotateTransform(cfgImg.AnguloMarco);

                // Situar en el origen para dibujar
                cajaMarcoMm.Location = new PointF(-cajaMarcoMm.Width/2, -cajaMarcoMm.Height/2);
            }

            //
            // Dibujar imagen
            graphics.DrawImage(cfgImg.Imagen, cajaMarcoMm, cfgImg.AreaImagenPx, GraphicsUnit.Pixel);
        }
    }
}

/*
 * Renders each album sheet into an enhanced metafile file on disk, measured in millimetres.
 * ComenzarHoja creates the metafile and its Graphics object. The ISuperficieRenderizado drawing
 * calls then go to that Graphics object, with transforms, clipping, ellipses, shadows, images and
 * text. FinalizarHoja closes the metafile and reports the written file's folder, name, length and
 * CRC32. The Graphics, the metafile and the output path are the state shared by these calls, and
 * the Graphics object exists only between ComenzarHoja and FinalizarHoja.
 */
#region

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using Fenvavik.Geometria;
using Fenvavik.ImageAlbum.Atributos;
using Fenvavik.ImageAlbum.Renderizado;
using Fenvavik.Util.Algoritmos;
using Fenvavik.Util.Imagenes;
using Fenvavik.Util.Traza;
using Fenvavik.Win32;

#endregion

namespace Fenvavik.ImageAlbum.Rendering.Gdi {
    /// <summary>
    /// Serves as both the GDI surface and the drawing interface, so SuperficieRenderizado returns
    /// the instance itself.
    /// </summary>
    public sealed class SuperficieGdiEmf : SuperficieGdi, ISuperficieRenderizado {
        /// <summary>
        /// Records into metafileSalida. Created in CrearMetafileSalida and disposed before the
        /// metafile.
        /// </summary>
        private Graphics graphicsSalida;
        private Metafile metafileSalida;
        /// <summary>
        /// Kept after the metafile is closed, because FinalizarHoja reads the finished file from
        /// this path.
        /// </summary>
        private string ubicacionArchivoSalida;

        public SuperficieGdiEmf(IContextoTraza traza) : base(traza) { }

        /// <summary>
        /// Disposes the Graphics before the metafile it records into; each reference is cleared, so
        /// repeated calls are harmless.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (null != graphicsSalida) {
                graphicsSalida.Dispose();
                graphicsSalida = null;
            }
            if (null != metafileSalida) {
                metafileSalida.Dispose();
                metafileSalida = null;
            }
            base.Dispose(disposing);
        }

        public override Fenvavik.ImageAlbum.Renderizado.ISuperficieRenderizado SuperficieRenderizado {
            get { return this; }
        }

        #region ISuperficieRenderizado Members

        /// <summary>
        /// Null outside a sheet. The other properties below dereference graphicsSalida and so need
        /// an open sheet.
        /// </summary>
        public Graphics GraphicsDeReferencia {
            get { return graphicsSalida; }
        }

        public GraphicsUnit PageUnit {
            get { return graphicsSalida.PageUnit; }
        }

        public float DpiX {
            get { return graphicsSalida.DpiX; }
        }

        public float PageScale {
            get { return graphicsSalida.PageScale; }
        }

        /// <summary>
        /// Unit and scale are set first. The offset is then added to the current world transform,
        /// so repeated calls accumulate translations.
        /// </summary>
        public void PrepararSuperficie(GraphicsUnit unit, float offsetX, float offsetY, float scale) {
            graphicsSalida.PageUnit = unit;
            graphicsSalida.PageScale = scale;
            graphicsSalida.TranslateTransform(offsetX, offsetY);
        }

        public void SetClip(RectangleF region, CombineMode combineMode) {
            graphicsSalida.SetClip(region, combineMode);
        }

        /// <summary>
        /// Accepts only RegionGdi; any other implementation fails the cast.
        /// </summary>
        public void SetClip(IRegionRenderizado region, CombineMode combineMode) {
            graphicsSalida.SetClip(((RegionGdi) region).Region, combineMode);
        }

        public void TranslateTransform(float dx, float dy) {
            graphicsSalida.TranslateTransform(dx, dy);
        }

        public void RotateTransform(float angulo) {
            graphicsSalida.RotateTransform(angulo);
        }

        /// <summary>
        /// Tags the GDI+ state with this surface so Restore can reject states from another surface.
        /// </summary>
        public IEstadoSuperficie Save() {
            return new EstadoSuperficieGdi(this, graphicsSalida.Save());
        }

        /// <summary>
        /// Rejects a state taken from a different surface with ArgumentException before casting it.
        /// </summary>
        public void Restore(IEstadoSuperficie estado) {
            if (estado.Superficie != this) {
                throw new ArgumentException("estado");
            }
            graphicsSalida.Restore(((EstadoSuperficieGdi) estado).State);
        }

        public void FillEllipse(Brush brush, RectangleF caja) {
            graphicsSalida.FillEllipse(brush, caja);
        }

        /// <summary>
        /// Pinta una elipse dados su centro, su tamaño y su ángulo
        /// </summary>
        /// <param name="brush">Brush para renderizar</param>
        /// <param name="centro">Centro de la elipse</param>
        /// <param name="tamaño">TamaNo de la elipse</param>
        /// <param name="angulo">Ángulo de rotación</param>
        public void FillEllipse(Brush brush, PointF centro, SizeF tamaño, float angulo) {
            // The ellipse is built centred on the origin and rotated there, then the Graphics is
            // moved to the centre, so the rotation turns about the ellipse's own centre. For
            // example, centre (50,30), size 20x10 and angle 90 give a shape 10 wide and 20 tall
            // spanning x 45–55 and y 20–40. Saving and restoring the state keeps the translation
            // from outliving the call.
            GraphicsState state = graphicsSalida.Save();

            try {
                //
                // Creamos el path de la elipse rotado
                using (GraphicsPath path = new GraphicsPath()) {
                    // Creamos la elipse partiendo del centro
                    path.AddEllipse(-tamaño.Width/2, -tamaño.Height/2, tamaño.Width, tamaño.Height);

                    // Le aplicamos la rotación
                    using (Matrix mat = new Matrix()) {
                        mat.Rotate(angulo);
                        path.Transform(mat);

                        graphicsSalida.TranslateTransform(centro.X, centro.Y);
                        graphicsSalida.FillPath(brush, path);
                    }
                }
            }
            finally {
                graphicsSalida.Restore(state);
            }
        }

        /// <summary>
        /// Elliptical figures and polygonal figures need different clip and shadow paths.
        /// </summary>
        public void DibujarSombra(ConfiguracionSombra cfgSombra) {
            if (cfgSombra.EsElipse) {
                DibujarSombraFiguraE(cfgSombra);
            }
            else {
                DibujarSombraFiguraR(cfgSombra);
            }
        }

        /// <summary>
        /// Paints only the part of the shadow that sticks out beyond the figure. The clip is first
        /// intersected with the figure polygon. Complement then keeps the shadow polygon minus that
        /// area. For example, a square from 0 to 10 with an offset of (2,2) leaves an L-shaped band
        /// between 10 and 12 on the right and bottom edges. The clip stays set on the Graphics
        /// after the method returns.
        /// </summary>
        private void DibujarSombraFiguraR(ConfiguracionSombra cfgSombra) {
            // Ajustar la figura cuando hay recorte exterior, debe crear una sombra en la unión de los dos no en cada figura
            // Por su transparencia se vería la primera figura

            //
            // * Figura rectangular, solo rectangular, sin transformaciones

            //
            // Calcular los paths para clipping y renderizado
            PointF[] verticesSombra = Vertices.CopiarYDesplazar(cfgSombra.VerticesFigura, cfgSombra.Desplazamiento);

            using (GraphicsPath gpClip = new GraphicsPath()) {
                using (GraphicsPath gpSombra = new GraphicsPath()) {
                    gpClip.AddPolygon(cfgSombra.VerticesFigura);
                    gpSombra.AddPolygon(verticesSombra);

                    //
                    // Calcular el área donde volcar la imagen de la sombra
                    using (Region rgClip = new Region(gpClip)) {
                        using (Region rgSombra = new Region(gpSombra)) {
                            graphicsSalida.SetClip(rgClip, CombineMode.Intersect);
                            graphicsSalida.SetClip(rgSombra, CombineMode.Complement);

                            // Area de pintar donde además puede haber recortes exteriores, por lo que hay que utilizar el clon del rectángulo sin transformación
                            using (Brush brush = GestorAtributosDiseño.CrearBrushSombra(cfgSombra.ColorSombra,
                                                                                        verticesSombra)) {
                                graphicsSalida.FillPolygon(brush, verticesSombra);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same clipping idea as the polygonal case, with ellipses instead of polygons.
        /// The non-orthogonal branch also leaves a translation to the figure centre on the
        /// Graphics.
        /// </summary>
        private void DibujarSombraFiguraE(ConfiguracionSombra cfgSombra) {
            //
            // * Figura elíptica, incluye aquellas que tienen el eje mayor horizontal o vertical

            //
            // Traslación para sombreado
            SizeF despl = cfgSombra.Desplazamiento;

            //
            // Calcular los paths para clipping y renderizado
            using (GraphicsPath gpClip = new GraphicsPath()) {
                using (GraphicsPath gpSombra = new GraphicsPath()) {
                    // With no image and an orthogonal ellipse, the box is used directly, in page
                    // coordinates, with no rotation or translation.
                    if (!cfgSombra.TieneImagen && cfgSombra.EsOrtogonal) {
                        //
                        // Cuando no hay figura y la elipse es rotacional unicamente el parámetro de ángulo
                        RectangleF caja = cfgSombra.CajaOrtogonal;
                        gpClip.AddEllipse(caja);

                        // Sombra, desplazada
                        caja.X += despl.Width;
                        caja.Y += despl.Height;
                        gpSombra.AddEllipse(caja);
                    }
                    else {
                        //
                        // Utiliza los vértices de la figura

                        float x, y, cx, cy;

                        // The ellipse bounds come from the image border area when there is an
                        // image, and otherwise from the figure size centred on the origin.
                        if (cfgSombra.TieneImagen) {
                            //
                            // Si la elipse E tiene rotación utiliza los vértices de la imagen para
                            // construir la sombra
                            // El Clipping utiliza el rectángulo envolvente de la figura
                            RectangleF cb = cfgSombra.Imagen.AreaBordesMm;
                            x = cb.X;
                            y = cb.Y;
                            cx = cb.Width;
                            cy = cb.Height;
                        }
                        else {
                            // Usar el rectángulo envolvente de la figura
                            SizeF tmfg = cfgSombra.TamañoFigura; // Tamaño de la figura
                            x = -tmfg.Width/2;
                            y = -tmfg.Height/2;
                            cx = tmfg.Width;
                            cy = tmfg.Height;
                        }

                        gpClip.AddEllipse(x, y, cx, cy);
                        gpSombra.AddEllipse(x, y, cx, cy);

                        //
                        // Aplicar ángulo
                        using (Matrix mat = new Matrix()) {
                            // Rotation about the path origin turns the ellipse about its centre
                            // only when the bounds are centred on the origin, as in the
                            // figure-size branch.
                            mat.Rotate(cfgSombra.Angulo);

                            gpClip.Transform(mat);
                            gpSombra.Transform(mat);

                            // Desplazar sombra
                            mat.Reset();
                            // The offset is applied after the rotation, so the shadow moves along
                            // the page axes and not along the rotated axes of the figure.
                            mat.Translate(despl.Width, despl.Height);
                            gpSombra.Transform(mat);
                        }

                        // Centrar a la figura
                        PointF pc = cfgSombra.CentroFigura;
                        // Moves the origin to the figure centre so the paths built around the
                        // origin land on the figure. This translation is not undone here.
                        graphicsSalida.TranslateTransform(pc.X, pc.Y);
                    }

                    //
                    // Calcular el área donde volcar la imagen de la sombra
                    using (Region rgClip = new Region(gpClip)) {
                        using (Region rgSombra = new Region(gpSombra)) {
                            // Same Intersect-then-Complement sequence as the polygonal case: only
                            // the shadow outside the figure ellipse is painted.
                            graphicsSalida.SetClip(rgClip, CombineMode.Intersect);
                            graphicsSalida.SetClip(rgSombra, CombineMode.Complement);

                            // Area de pintar donde además puede haber recortes exteriores, por lo que hay que utilizar el clon del rectángulo sin transformación
                            using (Brush brush = GestorAtributosDiseño.CrearBrushSombra(cfgSombra.ColorSombra, gpSombra)
                                ) {
                                graphicsSalida.FillPath(brush, gpSombra);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Accepts only ContornoGdi contours.
        /// </summary>
        public void FillPath(Brush brush, IContornoRenderizado path) {
            graphicsSalida.FillPath(brush, ((ContornoGdi) path).Path);
        }

        public void FillPolygon(Brush brush, PointF[] vertices) {
            graphicsSalida.FillPolygon(brush, vertices);
        }

        public void DrawEllipse(Pen pen, RectangleF caja) {
            graphicsSalida.DrawEllipse(pen, caja);
        }

        /// <summary>
        /// Pinta una elipse dados su centro, su tamaño y su ángulo
        /// </summary>
        /// <param name="pen">Pincel para pintarla</param>
        /// <param name="centro">Centro de la elipse</param>
        /// <param name="tamaño">TamaNo de la elipse</param>
        /// <param name="angulo">Ángulo de rotación</param>
        public void DrawEllipse(Pen pen, PointF centro, SizeF tamaño, float angulo) {
            // Same construction as the rotated FillEllipse, but it strokes the path instead of
            // filling it.
            GraphicsState state = graphicsSalida.Save();

            try {
                //
                // Creamos el path de la elipse rotado
                using (GraphicsPath path = new GraphicsPath()) {
                    // Creamos la elipse partiendo del centro
                    path.AddEllipse(-tamaño.Width/2, -tamaño.Height/2, tamaño.Width, tamaño.Height);

                    // Le aplicamos la rotación
                    using (Matrix mat = new Matrix()) {
                        mat.Rotate(angulo);
                        path.Transform(mat);

                        graphicsSalida.TranslateTransform(centro.X, centro.Y);
                        graphicsSalida.DrawPath(pen, path);
                    }
                }
            }
            finally {
                graphicsSalida.Restore(state);
            }
        }

        public void DrawPolygon(Pen pen, PointF[] vertices) {
            graphicsSalida.DrawPolygon(pen, vertices);
        }

        /// <summary>
        /// Draws through the shared base routine, which chooses vector or raster placement from the
        /// image's fit settings.
        /// </summary>
        public void DibujarImagen(ConfiguracionImagen configuracion) {
            DibujarImagen(graphicsSalida, configuracion);
        }

        public void DrawString(string texto, Font font, Brush brush, RectangleF cajaTexto, StringFormat sformat) {
            graphicsSalida.DrawString(texto, font, brush, cajaTexto, sformat);
        }

        public SizeF MeasureString(string texto, Font font, SizeF tamañoTexto, StringFormat sformat) {
            return graphicsSalida.MeasureString(texto, font, tamañoTexto, sformat);
        }

        /// <summary>
        /// Delegates to the base routine, which draws an optional shadow under the text.
        /// </summary>
        public void DibujarBloqueTexto(BloqueTexto texto, Font font, Brush brush, bool sombreado, RectangleF cajaTexto) {
            DibujarBloqueTexto(graphicsSalida, texto, font, brush, sombreado, cajaTexto);
        }

        #endregion

        /// <summary>
        /// The Graphics exists only after the metafile is created, so the quality settings must be
        /// applied second.
        /// </summary>
        public override void ComenzarHoja(ParametrosTrabajoRenderizado parametros, ConfiguracionHoja configuracion) {
            CrearMetafileSalida(configuracion);

            PrepararGraphics(graphicsSalida);
        }

        /// <summary>
        /// The metafile must be closed before the CRC and the size are read, so the file on disk
        /// holds the whole sheet. The encryption flag is passed through from the job parameters.
        /// </summary>
        public override HojaRenderizada FinalizarHoja(ParametrosTrabajoRenderizado parametros,
                                                      ConfiguracionHoja configuracion) {
            CerrarMetafileSalida();

            uint crc = CRC32.Crc32FromFile(ubicacionArchivoSalida);
            FileInfo fi = new FileInfo(ubicacionArchivoSalida);

            return new HojaRenderizada(fi.DirectoryName, fi.Name, fi.Length, crc, parametros.Encriptar);
        }

        /// <summary>
        /// Closes any previous metafile, then builds the output path from the sheet's folder and
        /// file name. A display information context is used as the reference device for the new
        /// metafile.
        /// </summary>
        private void CrearMetafileSalida(ConfiguracionHoja configuracion) {
            CerrarMetafileSalida();

            SizeF tamañoImpresion = configuracion.TamañoImpresionMm;
            ubicacionArchivoSalida = Path.Combine(configuracion.CarpetaSalida, configuracion.NombreArchivoSalida);

            Traza.RegistrarSucesoF(AmbitoTraza.Renderizados, "Create output metafile [{0}] [{1} x {2}]mm [{3}]",
                                   configuracion.NumeroDeArchivo, tamañoImpresion.Width, tamañoImpresion.Height,
                                   configuracion.NombreArchivoSalida);

            IntPtr hic = IntPtr.Zero;
            try {
                // The context is released in the finally block on both success and failure.
                hic = Win32Api.CreateIC("DISPLAY", null, null, IntPtr.Zero);

                if (IntPtr.Zero == hic) {
                    throw new Exception("CreateIC failed");
                }
                else {
                    // The frame starts at the origin and has the print size. It is interpreted in
                    // millimetres by the MetafileFrameUnit argument.
                    RectangleF metaRect = new RectangleF(new Point(0, 0), tamañoImpresion);

                    // EmfPlusDual writes both EMF+ records and plain EMF records into the same
                    // file.
                    metafileSalida = new Metafile(ubicacionArchivoSalida, hic, metaRect, MetafileFrameUnit.Millimeter,
                                                  EmfType.EmfPlusDual);

                    graphicsSalida = Graphics.FromImage(metafileSalida);
                    // Puts drawing coordinates in millimetres, matching the frame and the
                    // millimetre values used by the drawing calls.
                    graphicsSalida.PageUnit = GraphicsUnit.Millimeter;
                }
            }
            catch (Exception ex) {
                // Only the inner message is logged. The exception that is thrown carries a fixed
                // message and no inner exception.
                Traza.RegistrarErrorF(AmbitoTraza.Renderizados, "Error creating output metafile. {0}", ex.Message);
                throw new Exception("Error creating output metafile");
            }
            finally {
                if (IntPtr.Zero != hic) {
                    Win32Api.DeleteDC(hic);
                }
            }
        }

        /// <summary>
        /// Disposing the Graphics ends recording before the metafile itself is disposed.
        /// </summary>
        private void CerrarMetafileSalida() {
            if (null != graphicsSalida) {
                graphicsSalida.Dispose();
                graphicsSalida = null;
            }

            if (null != metafileSalida) {
                metafileSalida.Dispose();
                metafileSalida = null;
            }
        }

        /// <summary>
        /// Sets high-quality text, pixel offset, interpolation, smoothing and compositing for
        /// everything recorded on the sheet.
        /// </summary>
        private void PrepararGraphics(Graphics graphics) {
            graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            graphics.CompositingQuality = CompositingQuality.HighQuality;
        }
    }
}

/*
 * Turns drawing calls for album pages into an SVG document, with sizes in millimetres multiplied
 * by viewBoxScale to give viewBox units. Transforms and clips are not written when they are
 * requested: they are queued in transformInstructions and ClipRegion, and ComenzarFigura writes
 * them as open groups just before the next shape. Those groups stay open, tracked in
 * transformStack and clipStack, until ResetTransform and ResetClip close them; SaveState and
 * RestoreState swap the stacks around nested drawing. Photos and text rendered as bitmaps are
 * saved as numbered JPEG or PNG files in the output folder and referenced from the SVG. A small
 * reference bitmap supplies the Graphics used to measure text and to read the DPI.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.Text;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;

using Fenvavik.Util;
using Fenvavik.Util.Traza;
using Fenvavik.Util.Imagenes;
using Fenvavik.Util.Imagenes.Metadata;
using Fenvavik.Util.Sistema;

using Fenvavik.ImageAlbum.Renderizado;

namespace Fenvavik.ImageAlbum.Rendering.Svg {
    public abstract partial class SuperficieSvgBase : EmisorTraza, IDisposable {
        /// <summary>
        /// Called lazily by ObtenerSvgWriter the first time a writer is needed; the instance is
        /// then kept for the life of the surface.
        /// </summary>
        protected abstract SvgWriter CrearSvgWriter();
        /// <summary>
        /// Multiplier from millimetres to viewBox units, so 12.5 mm becomes 125 units. Every
        /// Proyectar* method and the viewBox size in CrearSvgSalida use it.
        /// </summary>
        protected const float viewBoxScale = 10.0f;
        protected const int JpegQuality = 99;

        /// <summary>
        /// Highest DPI tried for text rasterised as an image; DeterminarDpiTexto and
        /// CrearBitmapTexto step down from here by 100.
        /// </summary>
        private const float TextOutputDpiMax = 600.0f;
        /// <summary>
        /// Lowest DPI allowed for text bitmaps. CrearBitmapTexto throws instead of going below it.
        /// </summary>
        private const float TextOutputDpiMin = 200.0f;
        /// <summary>
        /// Memory limit in bytes (640 MiB) for one text bitmap at 4 bytes per pixel, checked by
        /// DeterminarDpiTexto.
        /// </summary>
        private const ulong TextOutputMaxMem = 671088640;

        /// <summary>
        /// Holds one entry for each transform group opened in the SVG, so ResetTransform knows how
        /// many to close.
        /// </summary>
        private Stack transformStack = new Stack();     // Aplicada la transformacion
        /// <summary>
        /// Holds one entry for each clip group opened in the SVG, so ResetClip knows how many to
        /// close.
        /// </summary>
        private Stack clipStack = new Stack();          // Clip aplicado
        /// <summary>
        /// Transform strings requested but not yet written. AgregarTransform joins them all into a
        /// single group when the next figure starts.
        /// </summary>
        private Queue transformInstructions = new Queue();  // Transformaciones para aplicar

        /// <summary>
        /// Small bitmap, only used to back graphicsReferencia. It is never written to the output.
        /// </summary>
        private Bitmap bitmapReferencia;
        private Graphics graphicsReferencia;

        private XmlTextWriter xmlWriter;
        private Stream xmlStream;
        private SvgWriter svgWriter;

        /// <summary>
        /// Maps the CapasConocidas keys to SVG layer ids and labels. It is filled once by the
        /// constructor.
        /// </summary>
        private ListDictionary capasConocidas = new ListDictionary();

        /// <summary>
        /// Pending clip set by SetClip. AgregarClip writes it and clears it, so it is applied to a
        /// single new group.
        /// </summary>
        private RegionSvg clipRegion;

        /// <summary>
        /// Image files written for the current sheet. Their count sets the next file name in
        /// ComponerNombreRecurso.
        /// </summary>
        private ArrayList recursos = new ArrayList();

        private string ubicacionArchivoSalida;
        private string carpetaSalida;

        private int numeroDeArchivo;

        /// <summary>
        /// When true, photos are saved as PNG even when they need no alpha channel.
        /// </summary>
        protected bool forzarSalidaPng = false;

        private static readonly float INCH_A_MM_F = 1.0f / Ensamblador.UnidadesDeMedidaComo.FACTORMILIMETROS;

        private static readonly Size pixelsBitmapReferencia = new Size(72, 72);

        #region Constructores y destructores

        /// <summary>
        /// Layers are registered here and only here, because ListDictionary.Add throws on a
        /// duplicate key.
        /// </summary>
        public SuperficieSvgBase(IContextoTraza traza)
                : base(traza) {
            PrepararCapas();
        }

        public void Dispose() {
            Dispose(true);
        }

        /// <summary>
        /// Closes the SVG output first, then releases the Graphics before the bitmap it draws on.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            CerrarSvgSalida();

            if (graphicsReferencia != null) {
                graphicsReferencia.Dispose();
                graphicsReferencia = null;
            }
            if (bitmapReferencia != null) {
                bitmapReferencia.Dispose();
                bitmapReferencia = null;
            }
        }

        #endregion

        #region Render

        public abstract float Resolucion { get; }

        public abstract ISuperficieRenderizado SuperficieRenderizado { get; }

        public abstract void ComenzarCapa(Capa capa);

        public abstract void FinalizarCapa();

        #endregion

        #region Rendering Surface actions.

        /// <summary>
        /// The contour keeps a reference to this surface, presumably so it can use the projection
        /// methods.
        /// </summary>
        public IContornoRenderizado CrearContorno(PointF centro, float angulo, SizeF offset) {
            return new ContornoSvg(this, centro, angulo, offset);
        }

        public IRegionRenderizado CrearRegion(IContornoRenderizado contorno) {
            return new RegionSvg((ContornoSvg)contorno);
        }

        public void SetClip(RectangleF region, CombineMode combineMode) {
            // No se aplica en svg
        }

        /// <summary>
        /// Sets the reference Graphics to the requested unit and scale, so later MeasureString
        /// calls match, and opens an SVG transform group when there is an offset or scale. Offsets
        /// below 0.05 and scales within 0.0001 of 1 are treated as none. For example, offsetX 3.2,
        /// offsetY 0 and scale 1 give "translate(32,0)". This group is written straight away and is
        /// not pushed on transformStack, so ResetTransform does not close it. Needs
        /// CrearBitmapReferencia and CrearSvgSalida to have run.
        /// </summary>
        public void PrepararSuperficie(GraphicsUnit unit, float offsetX, float offsetY, float scale) {
            var graphics = ObtenerGraphicsDeReferencia();

            graphics.PageUnit = unit;
            graphics.PageScale = scale;

            StringBuilder Sb = new StringBuilder();
            if (Math.Abs(offsetX) > 0.05f || Math.Abs(offsetY) > 0.05f) {
                Sb.AppendFormat(CultureInfo.InvariantCulture, "translate({0:F0},{1:F0})", ProyectarEscalar(offsetX), ProyectarEscalar(offsetY));
            }
            if (Math.Abs(scale - 1) > 0.0001f) {
                if (Sb.Length > 0) {
                    Sb.Append(' ');
                }
                Sb.AppendFormat(CultureInfo.InvariantCulture, "scale({0:F6})", scale);
            }
            if (Sb.Length > 0) {
                this.svgWriter.ComenzarTransform(Sb.ToString());
            }
        }

        public abstract void ComenzarHoja(ConfiguracionHoja configuracion);

        public abstract HojaRenderizada FinalizarHoja(ConfiguracionHoja configuracion);

        public void SetClip(IRegionRenderizado region, CombineMode combineMode) {
            // The actual clip group is opened lazily by the next ComenzarFigura, which pushes it
            // so that ResetClip can close one clip group per opened group.
            this.ClipRegion = (RegionSvg)region;
        }

        public void TranslateTransform(float dx, float dy) {
            Translate(dx, dy);
        }

        public void RotateTransform(float angulo) {
            Rotate(angulo);
        }

        /// <summary>
        /// The ellipse is given by its centre and full size. A box at (10,20) of size 30x40 becomes
        /// centre (250,400) and size (300,400) in viewBox units.
        /// </summary>
        public void FillEllipse(Brush brush, RectangleF caja) {
            ComenzarFigura();

            var punto = ProyectarPoint(new PointF(caja.X + caja.Width / 2, caja.Y + caja.Height / 2));
            var tamaño = ProyectarSize(caja.Size);

            this.SvgWriter.AgregarEllipse(brush, punto, tamaño, 0);
        }

        /// <summary>
        /// The centre and size are projected, but the angle is passed on unchanged in degrees.
        /// </summary>
        public void FillEllipse(Brush brush, PointF centro, SizeF tamaño, float angulo) {
            ComenzarFigura();

            centro = ProyectarPoint(centro);
            tamaño = ProyectarSize(tamaño);

            this.SvgWriter.AgregarEllipse(brush, centro, tamaño, angulo);
        }

        /// <summary>
        /// ComenzarFigura comes first in every drawing method, so pending clips and transforms wrap
        /// the shape about to be written.
        /// </summary>
        public void FillPolygon(Brush brush, PointF[] vertices) {
            ComenzarFigura();
            this.SvgWriter.AgregarPolygon(brush, null, ProyectarVertices(vertices), null, null);
        }

        /// <summary>
        /// The path has to be a ContornoSvg built by CrearContorno; any other IContornoRenderizado
        /// makes the cast throw.
        /// </summary>
        public void FillPath(Brush brush, IContornoRenderizado path) {
            ComenzarFigura();

            ContornoSvg contorno = (ContornoSvg)path;
            this.SvgWriter.AgregarContorno(brush, contorno);
        }

        public void DibujarSombra(ConfiguracionSombra cfgSombra) {
            // Recibimos el tamaño del texto sin sombra
            ComenzarFigura();

            this.SvgWriter.AgregarSombra(cfgSombra);
        }

        public void DrawEllipse(Pen pen, RectangleF caja) {
            ComenzarFigura();

            PointF centro;
            centro = new PointF(caja.X + caja.Width / 2, caja.Y + caja.Height / 2);
            centro = ProyectarPoint(centro);
            var tamaño = ProyectarSize(caja.Size);

            this.SvgWriter.AgregarEllipse(pen, centro, tamaño, 0);
        }

        public void DrawEllipse(Pen pen, PointF centro, SizeF tamaño, float angulo) {
            ComenzarFigura();

            centro = ProyectarPoint(centro);
            tamaño = ProyectarSize(tamaño);

            this.SvgWriter.AgregarEllipse(pen, centro, tamaño, angulo);
        }

        public void DrawPolygon(Pen pen, PointF[] vertices) {
            ComenzarFigura();

            this.SvgWriter.AgregarPolygon(pen, ProyectarVertices(vertices));
        }

        /// <summary>
        /// Photos go through the raster or vector path according to their adjustment; see
        /// ProducirImagenMarco.
        /// </summary>
        public void DibujarImagen(ConfiguracionImagen configuracion) {
            ProducirImagenMarco(configuracion);
        }

        /// <summary>
        /// Measures with the reference Graphics, so the result uses the PageUnit and PageScale last
        /// set by PrepararSuperficie or CrearBitmapReferencia. Returns null-based failure if the
        /// reference bitmap has not been created yet.
        /// </summary>
        public SizeF MeasureString(string texto, Font font, SizeF tamañoTexto, StringFormat sformat) {
            return ObtenerGraphicsDeReferencia().MeasureString(texto, font, tamañoTexto, sformat);
        }

        #endregion

        #region Propiedades

        protected SvgWriter SvgWriter {
            get { return ObtenerSvgWriter(); }
        }

        /// <summary>
        /// Creates the writer on first use and keeps it. CerrarSvgSalida closes it but keeps the
        /// instance.
        /// </summary>
        protected SvgWriter ObtenerSvgWriter() {
            if (svgWriter == null) {
                svgWriter = CrearSvgWriter();
            }

            return svgWriter;
        }

        /// <summary>
        /// Only SaveState and RestoreState replace the stack; null is rejected so the loops in
        /// ResetTransform never see it.
        /// </summary>
        protected Stack TransformStack {
            get { return transformStack; }
            set {
                if (value == null) {
                    throw new ArgumentNullException("TransformStack");
                }
                transformStack = value;
            }
        }

        protected Stack ClipStack {
            get { return clipStack; }
            set {
                if (value == null) {
                    throw new ArgumentNullException("ClipStack");
                }
                clipStack = value;
            }
        }

        protected RegionSvg ClipRegion {
            get { return clipRegion; }
            set { clipRegion = value; }
        }

        protected string UbicacionArchivoSalida {
            get { return ubicacionArchivoSalida; }
            set { ubicacionArchivoSalida = value; }
        }

        protected string CarpetaSalida {
            get { return carpetaSalida; }
            set { carpetaSalida = value; }
        }

        /// <summary>
        /// Returns a read-only wrapper, so callers can list the resources but only AgregarRecurso
        /// adds them.
        /// </summary>
        protected IList Recursos {
            get { return ArrayList.ReadOnly(recursos); }
        }

        protected int CuentaDeRecursos {
            get { return recursos.Count; }
        }

        public int NumeroDeArchivo {
            get { return numeroDeArchivo; }
            set { numeroDeArchivo = value; }
        }

        #endregion Propiedades

        #region Rendering state managment.

        /// <summary>
        /// Captures the Graphics state together with the current transform and clip stacks, then
        /// starts empty stacks. Groups opened after this point are counted separately and
        /// RestoreState can close just those.
        /// </summary>
        protected IEstadoSuperficie SaveState(ISuperficieRenderizado superfice) {
            EstadoSuperficieSvg estado = new EstadoSuperficieSvg(superfice,
                                                                ObtenerGraphicsDeReferencia().Save(),
                                                                TransformStack, ClipStack);
            TransformStack = new Stack();
            ClipStack = new Stack();

            return estado;
        }

        /// <summary>
        /// Closes every group opened since SaveState and then brings back the saved stacks and
        /// Graphics state. Transforms are closed before clips because ComenzarFigura opens the clip
        /// group first and the transform group inside it.
        /// </summary>
        protected void RestoreState(IEstadoSuperficie estado) {

            ResetTransform();

            ResetClip();

            EstadoSuperficieSvg estadoSvg = (EstadoSuperficieSvg)estado;
            ObtenerGraphicsDeReferencia().Restore(estadoSvg.State);
            TransformStack = estadoSvg.TransformStack;
            ClipStack = estadoSvg.ClipStack;
        }

        /// <summary>
        /// Writes one closing element for each transform group pushed by AgregarTransform and drops
        /// any queued instructions that were never written. The group opened by PrepararSuperficie
        /// is not on the stack and stays open.
        /// </summary>
        protected void ResetTransform() {
            while (TransformStack.Count > 0) {
                this.SvgWriter.FinalizarTransform();
                TransformStack.Pop();
            }

            transformInstructions.Clear();

            svgWriter.ResetClipBox();
        }

        /// <summary>
        /// Only queues the string; nothing reaches the SVG until ComenzarFigura.
        /// </summary>
        protected void Transform(string transform) {
            transformInstructions.Enqueue(transform);
        }

        /// <summary>
        /// Offsets are in millimetres and are projected before formatting with no decimals. A dx of
        /// 1.26 becomes "translate(13,0)".
        /// </summary>
        protected void Translate(float dx, float dy) {
            if (dx == 0 && dy == 0) {
                return;
            }

            dx = ProyectarEscalar(dx);
            dy = ProyectarEscalar(dy);

            Transform(String.Format(CultureInfo.InvariantCulture, "translate({0:F0},{1:F0})", dx, dy));
        }

        /// <summary>
        /// Scale factors have no unit, so they are not projected; 0.5 gives
        /// "scale(0.50000000,0.50000000)".
        /// </summary>
        protected void Scale(float sx, float sy) {
            if (sx == 1 && sy == 1) {
                return;
            }

            Transform(String.Format(CultureInfo.InvariantCulture, "scale({0:F8},{1:F8})", sx, sy));
        }

        /// <summary>
        /// The angle is in degrees with two decimals and rotates around the current origin.
        /// </summary>
        protected void Rotate(float angulo) {
            if (angulo == 0) {
                return;
            }

            Transform(String.Format(CultureInfo.InvariantCulture, "rotate({0:F2})", angulo));
        }

        /// <summary>
        /// Rotates around a point given in millimetres. An angle of 30 at (50,20) gives
        /// "rotate(30.000,500,200)".
        /// </summary>
        protected void RotateAt(float angulo, PointF center) {
            if (angulo == 0) {
                return;
            }

            float dx = ProyectarEscalar(center.X);
            float dy = ProyectarEscalar(center.Y);

            string transform = String.Format(CultureInfo.InvariantCulture, "rotate({0:F3},{1:F0},{2:F0})", angulo, dx, dy);
            Transform(transform);
        }

        /// <summary>
        /// Closes each clip group that was opened and also drops a pending clip that has not been
        /// written yet.
        /// </summary>
        protected void ResetClip() {
            while (ClipStack.Count > 0) {
                this.SvgWriter.FinalizarClip();
                ClipStack.Pop();
            }
            ClipRegion = null;
        }

        /// <summary>
        /// Opens the pending clip and transform groups in that order. They stay open after the
        /// figure, so later figures are drawn inside them until the matching Reset call.
        /// </summary>
        protected void ComenzarFigura() {
            AgregarClip();
            AgregarTransform();
        }

        /// <summary>
        /// All queued instructions become one group. For example "translate(10,0)" and
        /// "rotate(45.00)" give "translate(10,0) rotate(45.00)", and one push means ResetTransform
        /// closes it with one call. In SVG the rightmost item applies first.
        /// </summary>
        private void AgregarTransform() {
            if (transformInstructions.Count < 1) {
                return;
            }

            string transform = string.Empty;
            while (transformInstructions.Count > 0) {
                if (transform.Length < 1) {
                    transform = (string)transformInstructions.Dequeue();
                } else {
                    transform += ' ' + (string)transformInstructions.Dequeue();
                }
            }
            this.SvgWriter.ComenzarTransform(transform);

            transformStack.Push(transform);
        }

        /// <summary>
        /// Pushes the region and clears the pending value, so each SetClip opens at most one clip
        /// group.
        /// </summary>
        private void AgregarClip() {
            if (ClipRegion == null) {
                return;
            }

            // Clip
            this.SvgWriter.ComenzarClip(ClipRegion);
            ClipStack.Push(ClipRegion);
            ClipRegion = null;
        }

        #endregion

        /// <summary>
        /// Returns null until CrearBitmapReferencia has run.
        /// </summary>
        protected Graphics ObtenerGraphicsDeReferencia() {
            return graphicsReferencia;
        }

        #region scale factors.

        /// <summary>
        /// An unknown key gives a layer with an empty id and name instead of null, so callers never
        /// need a null check.
        /// </summary>
        protected CapaSvg ObtenerCapa(string clave) {
            CapaSvg capa;

            capa = (CapaSvg)capasConocidas[clave];
            if (capa == null) {
                return new CapaSvg(string.Empty, string.Empty);
            }

            return capa;
        }

        private void PrepararCapas() {
            capasConocidas.Add(CapasConocidas.Papel, new CapaSvg("paper_layer", "Paper"));
            capasConocidas.Add(CapasConocidas.Transparencias, new CapaSvg("background_photo_layer", "Background photos"));
            capasConocidas.Add(CapasConocidas.TextosUsuarioInf, new CapaSvg("user_bkg_text_layer", "Background user text"));
            capasConocidas.Add(CapasConocidas.ClipartsUsuarioInf, new CapaSvg("user_bkg_clipart_layer", "Background user clipart"));
            capasConocidas.Add(CapasConocidas.Fondo, new CapaSvg("background_layer", "Background"));
            capasConocidas.Add(CapasConocidas.Textos, new CapaSvg("text_layer", "Text"));
            capasConocidas.Add(CapasConocidas.Fotos, new CapaSvg("foreground_photo_layer", "Foreground photos"));
            capasConocidas.Add(CapasConocidas.Decoración, new CapaSvg("clipart_layer", "Clipart"));
            capasConocidas.Add(CapasConocidas.TextosUsuarioSup, new CapaSvg("user_for_text_layer", "Foreground user text"));
            capasConocidas.Add(CapasConocidas.ClipartsUsuarioSup, new CapaSvg("user_for_clipart_layer", "Foreground user clipart"));
            capasConocidas.Add(CapasConocidas.Regiones, new CapaSvg("region_layer", "Regions"));
        }

        #endregion

        #region Units conversion.

        /// <summary>
        /// All the Proyectar* methods multiply by viewBoxScale and nothing else: no offset and no
        /// rotation.
        /// </summary>
        public float ProyectarEscalar(float valor) {
            return valor * (viewBoxScale);
        }

        public SizeF ProyectarSize(SizeF valor) {
            return new SizeF(valor.Width * (viewBoxScale),
                              valor.Height * (viewBoxScale));
        }

        public PointF ProyectarPoint(PointF valor) {
            return new PointF(valor.X * (viewBoxScale),
                              valor.Y * (viewBoxScale));
        }

        public RectangleF ProyectarRectangle(RectangleF valor) {
            return new RectangleF(valor.Left * (viewBoxScale),
                              valor.Top * (viewBoxScale),
                              valor.Width * (viewBoxScale),
                              valor.Height * (viewBoxScale));
        }

        /// <summary>
        /// Returns a new array and leaves the caller's vertices untouched. An empty array gives an
        /// empty array.
        /// </summary>
        public PointF[] ProyectarVertices(PointF[] vertices) {
            PointF[] verticesSalida = new PointF[vertices.Length];

            for (int i = 0; i < vertices.Length; i++) {
                PointF vert = vertices[i];
                vert.X *= viewBoxScale;
                vert.Y *= viewBoxScale;
                verticesSalida[i] = vert;
            }

            return verticesSalida;
        }

        /// <summary>
        /// Converts a font size to viewBox units according to its unit. Millimetre and World sizes
        /// are only multiplied by viewBoxScale, so 4 mm gives 40. The other units are first turned
        /// into inches (1/75 for Display, 1/300 for Document, 1/72 for Point, or divided by
        /// Resolucion for Pixel) and then multiplied by INCH_A_MM_F. Any other unit throws.
        /// </summary>
        public float ProyectarFontSize(Font font) {
            switch (font.Unit) {
                case GraphicsUnit.Display:
                    return font.Size * (1f / 75f) * INCH_A_MM_F * viewBoxScale;
                case GraphicsUnit.Document:
                    return font.Size * (1f / 300f) * INCH_A_MM_F * viewBoxScale;
                case GraphicsUnit.Inch:
                    return font.Size * INCH_A_MM_F * viewBoxScale;
                case GraphicsUnit.Millimeter:
                    return font.Size * viewBoxScale;
                case GraphicsUnit.Pixel:
                    return font.Size / this.Resolucion * INCH_A_MM_F * viewBoxScale;
                case GraphicsUnit.Point:
                    return font.Size * (1f / 72f) * INCH_A_MM_F * viewBoxScale;
                case GraphicsUnit.World:
                    return font.Size * (viewBoxScale);
                default:
                    throw new Exception("Unknown font size unit");
            }
        }

        #endregion

        /// <summary>
        /// Call this at the start of each sheet so resource numbering starts at 1 and uses the
        /// sheet's file number.
        /// </summary>
        protected void PrepararRecursos(ConfiguracionHoja configuracion) {
            recursos.Clear();

            this.numeroDeArchivo = configuracion.NumeroDeArchivo;
        }

        /// <summary>
        /// Numbers each resource by the file number and its position in the list. File 7 with two
        /// resources already added gives "7_3.png".
        /// </summary>
        protected virtual string ComponerNombreRecurso(string extension) {
            return String.Format("{0}_{1}{2}", numeroDeArchivo, 1 + recursos.Count, extension);
        }

        /// <summary>
        /// The name is built before the resource is added, so each call gets the next number. The
        /// caller writes the file to recurso.UbicacionArchivo.
        /// </summary>
        public virtual RecursoRenderizado AgregarRecurso(string extension, Size tamaño, float dpi) {
            string nombreArchivo = ComponerNombreRecurso(extension);
            RecursoRenderizado recurso = new RecursoRenderizado(carpetaSalida, nombreArchivo, tamaño, dpi);
            recursos.Add(recurso);

            return recurso;
        }

        #region Archivo de salida.

        /// <summary>
        /// Closes any earlier output and then opens the new file, truncating an existing one. It
        /// also starts the document with a viewBox of the print size times viewBoxScale, so a
        /// 210x297 mm sheet gets a 2100x2970 viewBox. If anything fails, the error is logged and a
        /// generic exception is thrown.
        /// </summary>
        protected void CrearSvgSalida(ConfiguracionHoja configuracion) {
            CerrarSvgSalida();

            SizeF tamañoImpresionMm = configuracion.TamañoImpresionMm;
            SizeF tamañoImpresionViewBox = new SizeF(tamañoImpresionMm.Width * viewBoxScale,
                                            tamañoImpresionMm.Height * viewBoxScale);

            ComprobarCarpetaSalida(configuracion.CarpetaSalida);

            this.CarpetaSalida = configuracion.CarpetaSalida;
            this.UbicacionArchivoSalida = Path.Combine(configuracion.CarpetaSalida, configuracion.NombreArchivoSalida);

            SvgWriter writer = ObtenerSvgWriter();
            base.Traza.RegistrarSucesoF(AmbitoTraza.Depurado, "Create output svg file [{0}] [{1:F2} x {2:F2}]mm [{3}]dpi [{4}]",
                configuracion.NumeroDeArchivo, tamañoImpresionMm.Width, tamañoImpresionMm.Height, configuracion.DpiSalida, configuracion.NombreArchivoSalida);

            try {
                xmlStream = File.Open(UbicacionArchivoSalida, FileMode.Create, FileAccess.Write, FileShare.None);
                xmlWriter = new XmlTextWriter(xmlStream, System.Text.Encoding.UTF8);
                xmlWriter.Formatting = Formatting.Indented;
                writer.Abrir(xmlWriter);

                writer.ComenzarDocumento(tamañoImpresionMm, new RectangleF(new PointF(0, 0), tamañoImpresionViewBox));
            } catch (Exception e) {
                base.Traza.RegistrarErrorF(AmbitoTraza.Depurado, "Error creating rendering svg file. {0}", e.Message);
                throw new Exception("Error creating rendering svg file");
            }
        }

        /// <summary>
        /// Creates the folder when it does not exist; any IO failure is logged and thrown again as
        /// a generic exception.
        /// </summary>
        private void ComprobarCarpetaSalida(string carpeta) {
            try {
                if (!Directory.Exists(carpeta)) {
                    Directory.CreateDirectory(carpeta);
                }
            } catch (Exception e) {
                base.Traza.RegistrarErrorF(AmbitoTraza.Depurado, "Error creating svg output folder. {0}", e.Message);
                throw new Exception("Error creating svg output folder");
            }
        }

        /// <summary>
        /// The SVG writer is closed first so it can write its closing elements before the
        /// XmlTextWriter and then the stream are closed. Calling this twice is harmless because the
        /// fields are set to null.
        /// </summary>
        protected void CerrarSvgSalida() {
            if (svgWriter != null) {
                svgWriter.Cerrar();
            }
            if (xmlWriter != null) {
                xmlWriter.Close();
                xmlWriter = null;
            }
            if (xmlStream != null) {
                xmlStream.Close();
                xmlStream = null;
            }
        }

        #endregion

        #region Bitmap de referencia.

        /// <summary>
        /// Reuses the current bitmap when its horizontal resolution already equals dpi; otherwise
        /// it replaces it. The bitmap is only 72x72 pixels because it is only used to get a
        /// Graphics for measuring and for DpiX. Its PageUnit is set to millimetres to match the
        /// page coordinates.
        /// </summary>
        protected void CrearBitmapReferencia(int dpi) {
            if (bitmapReferencia != null) {
                if (bitmapReferencia.HorizontalResolution == dpi) {
                    return;
                }
                DescartarBitmapReferencia();
            }

            try {
                bitmapReferencia = UtilesImagenes.CrearBitmap(pixelsBitmapReferencia, dpi);
                graphicsReferencia = Graphics.FromImage(bitmapReferencia);
                graphicsReferencia.PageUnit = GraphicsUnit.Millimeter;
            } catch (Exception e) {
                base.Traza.RegistrarErrorF(AmbitoTraza.Depurado, "Error creating rendering bitmap. {0}", e.Message);
                throw new Exception("Error creating rendering bitmap");
            }
        }

        protected void DescartarBitmapReferencia() {
            if (graphicsReferencia != null) {
                graphicsReferencia.Dispose();
                graphicsReferencia = null;
            }
            if (bitmapReferencia != null) {
                bitmapReferencia.Dispose();
                bitmapReferencia = null;
            }
        }

        #endregion

        #region Image layer

        /// <summary>
        /// Vector mode writes the whole image and places it with SVG transforms; raster mode lets
        /// the PNG or JPG helpers crop it and returns the projected placement.
        /// </summary>
        protected void ProducirImagenMarco(ConfiguracionImagen configImg) {
            if (configImg.Ajuste.EsVectorial) {
                ProducirImagenMarcoModoVectorial(configImg);
            } else {
                ProducirImagenMarcoModoRaster(configImg);
            }
        }

        /// <summary>
        /// Queues translate, rotate around the frame position, and scale, then flushes them with
        /// ComenzarFigura. Because the scale applies first in SVG, the image is placed at the
        /// position divided by escala, minus half its size. For example, with escala 2, position
        /// (100,50) and a 40x30 mm image, the corner is (30,10), so its centre (50,25) scales to
        /// (100,50). The image is saved whole, as PNG when alpha is needed or PNG is forced, and
        /// JPEG otherwise.
        /// </summary>
        private void ProducirImagenMarcoModoVectorial(ConfiguracionImagen configImg) {
            RectangleF cajaMarco = configImg.CajaMarcoMm;
            RectangleF areaMarcoPix;
            DeterminarAreaImagen(configImg.Imagen.Size, cajaMarco, configImg.Ajuste, out areaMarcoPix);

            AjusteImagen ajuste = configImg.Ajuste;
            PointF posicion = configImg.PosicionMm;
            Bitmap imagen = (Bitmap)configImg.Imagen;
            SizeF medidasImagenSinAjuste = UtilesImagenes.TamañoImagenMm(imagen.Size, this.graphicsReferencia.DpiX);

            SizeF offset = ajuste.Desplazamiento;
            if (offset.Width != 0 || offset.Height != 0) {
                this.Translate(offset.Width, offset.Height);    
            }
            
            if (ajuste.Angulo != 0) {
                this.RotateAt(ajuste.Angulo, posicion);
            }

            // The fill factor for the frame, multiplied by the adjustment percentage: 150 gives
            // 1.5 times the fill scale.
            float escala = ajuste.Escala / 100.0f * Encajado.EscalarParaRellenar(cajaMarco.Size, medidasImagenSinAjuste);
            this.Scale(escala, escala);

            ComenzarFigura();

            RecursoRenderizado rec;
            if (this.forzarSalidaPng || configImg.RequiereCanalAlfa) {
                rec = AgregarRecurso(".png", imagen.Size, imagen.HorizontalResolution);
                this.AlmacenarImagenPng(imagen, rec.UbicacionArchivo);
            }
            else {
                rec = AgregarRecurso(".jpg", imagen.Size, imagen.HorizontalResolution);
                this.AlmacenarImagenJpeg(imagen, rec.UbicacionArchivo);
            }
            
            if (rec != null) {
                // The source area covers the whole image in pixels, so vector mode never crops the
                // file.
                RectangleF areaImagen = new Rectangle(Point.Empty, imagen.Size);

                SizeF tamImagenMarco = ProyectarSize(medidasImagenSinAjuste);
                float escalaInversa = 1f / escala;
                PointF posImagen = ProyectarPoint(new PointF(posicion.X * escalaInversa - medidasImagenSinAjuste.Width / 2,
                                        posicion.Y * escalaInversa - medidasImagenSinAjuste.Height / 2));

                this.SvgWriter.AgregarImage(posImagen, tamImagenMarco, areaImagen, rec.NombreArchivo, 
                        configImg.RequiereCanalAlfa, configImg.DesactivarMejoraAutomatica);
            }
        }

        /// <summary>
        /// The frame and the adjusted image area are computed in pixels. The format helper then
        /// writes the resource and returns the crop, position and size already projected for
        /// AgregarImage.
        /// </summary>
        private void ProducirImagenMarcoModoRaster(ConfiguracionImagen configImg) {
            RectangleF cajaMarco = configImg.CajaMarcoMm;
            RectangleF areaMarcoPix;
            RectangleF areaImagen = DeterminarAreaImagen(configImg.Imagen.Size, cajaMarco, configImg.Ajuste, out areaMarcoPix);

            ComenzarFigura();

            RecursoRenderizado rec;
            RectangleF cropProyectado;
            PointF posicionProyectada;
            SizeF tamañoProyectado;

            if (this.forzarSalidaPng || configImg.RequiereCanalAlfa) {
                rec = ProducirImagenMarcoPng(configImg.Imagen, cajaMarco,
                    areaMarcoPix, areaImagen, out cropProyectado, out posicionProyectada, out tamañoProyectado);
            }
            else {
                rec = ProducirImagenMarcoJpg(configImg.Imagen, cajaMarco,
                    areaMarcoPix, areaImagen, out cropProyectado, out posicionProyectada, out tamañoProyectado);
            }
            
            if (rec != null) {
                this.SvgWriter.AgregarImage(posicionProyectada, tamañoProyectado, cropProyectado,
                                rec.NombreArchivo, configImg.RequiereCanalAlfa, configImg.DesactivarMejoraAutomatica);
            }
        }

        /// <summary>
        /// Neutral and vector adjustments use the rectangle that fills the frame as it is. Any
        /// other adjustment asks AjusteImagen to derive its area from that rectangle.
        /// </summary>
        private RectangleF DeterminarAreaImagen(Size tamañoImagenGdi, RectangleF cajaMarcoMm, AjusteImagen ajuste, out RectangleF areaMarcoPx) {
            MarcoImagen marcoImg = new MarcoImagen(tamañoImagenGdi, graphicsReferencia, UtilesImagenes.SizeFARectangleF(cajaMarcoMm.Size));
            
            areaMarcoPx = marcoImg.AreaMarcoPixF;
            RectangleF rellenoMar = marcoImg.RellenarMarcoPixF();

            return ajuste.EsNeutro || ajuste.EsVectorial? rellenoMar : ajuste.ObtenerArea(rellenoMar) ;
        }

        private RectangleF DeterminarCropArea(SizeF tamañoImagenPx, RectangleF areaImagenPx, RectangleF areaMarcoPx) {
            float escalaX = areaMarcoPx.Width / areaImagenPx.Width;
            float escalaY = areaMarcoPx.Height / areaImagenPx.Height;

            float offsetX = areaImagenPx.X;
            float offsetY = areaImagenPx.Y;

            return new RectangleF(-offsetX * escalaX, -offsetY * escalaY, tamañoImagenPx.Width * escalaX, tamañoImagenPx.Height * escalaY);
        }

        #region Métodos auxiliares para almacenar imagenes jpg y png.

        private void AlmacenarImagenJpeg(Image imagenOrigen, Image imagenDestino, string ubicacionArchivo) {
            bool forzarFormatoJpeg24Rgb = false;

            // Procura copiar la información Exif
            if (!SumarioImagenExif.CopiarInfoExifRelevante(base.Traza, ubicacionArchivo, imagenOrigen, imagenDestino, forzarFormatoJpeg24Rgb)) {
                // En el caso de no tener éxito en la copia de la información Exif internamente
                // se creará una imagen en formato Jpeg24Rgb.
                using (Bitmap tmpImgDest = UtilesImagenes.DuplicarImagen24Rgb(imagenDestino)) {
                    UtilesImagenes.AlmacenarJpeg(tmpImgDest, ubicacionArchivo, JpegQuality);
                }
            }else{
                UtilesImagenes.AlmacenarJpeg(imagenDestino, ubicacionArchivo, JpegQuality);
            }
        }

        private void AlmacenarImagenJpeg(Image imagen, string ubicacionArchivo) {
            UtilesImagenes.AlmacenarJpeg(imagen, ubicacionArchivo, JpegQuality);
        }

        private void AlmacenarImagenPng(Image imagen, string ubicacionArchivo) {
            UtilesImagenes.AlmacenarPng(imagen, ubicacionArchivo);
        }

        private bool RequiereCrop(RectangleF areaMarcoPix, RectangleF areaProyectadaPx) {
            return areaProyectadaPx.Left > 0 || areaProyectadaPx.Top > 0
                    || areaProyectadaPx.Bottom < areaMarcoPix.Bottom || areaProyectadaPx.Right < areaMarcoPix.Right;
        }

        #endregion

        #endregion

        #region Texto en imagen.


        /// <summary>
        /// Tries 600, 500, 400, 300 and 200 DPI and returns the first whose bitmap, at 4 bytes per
        /// pixel, fits the limit. A 10000x10000 pixel bitmap needs 400,000,000 bytes and would
        /// pass. When none fit it still returns 200.
        /// </summary>
        private int DeterminarDpiTexto(RectangleF cajaTexto, float dpiSalida, ulong limiteMemoria) {
            for (float dpi = TextOutputDpiMax; dpi >= TextOutputDpiMin; dpi -= 100) {
                Size tamPix = UtilesImagenes.TamañoImagenPix(cajaTexto.Size, dpi);
                ulong mem = (ulong)tamPix.Width * (ulong)tamPix.Height * 4;

                if (mem <= limiteMemoria) {
                    return (int)dpi;
                }
            }

            return (int)TextOutputDpiMin;
        }

        /// <summary>
        /// A failed allocation is reported through creado and the log, not by an exception, so the
        /// caller can retry at a lower DPI.
        /// </summary>
        private Bitmap IntentarCrearBitmapTexto(Size tamañoPx, int textOutputDpi, out bool creado) {
            ulong mem = (ulong)tamañoPx.Width * (ulong)tamañoPx.Height * 4;
            base.Traza.RegistrarSucesoF(AmbitoTraza.Depurado, "Create text bitmap [{0}x{1}]px [{2}]dpi [{3}]Mb", tamañoPx.Width, tamañoPx.Height, textOutputDpi, mem / (1024 * 1024));

            try {
                Bitmap result = UtilesImagenes.CrearBitmap(tamañoPx, textOutputDpi);
                creado = true;

                return result;
            } catch {
                creado = false;
                base.Traza.RegistrarErrorF(AmbitoTraza.Depurado, "Create bitmap failed [{0}x{1}]px [{2}]dpi [{3}]Mb", tamañoPx.Width, tamañoPx.Height, textOutputDpi, mem / (1024 * 1024));
            }

            return null;
        }

        /// <summary>
        /// Keeps lowering the DPI by 100 after each failed allocation, compacting memory between
        /// tries. Starting at 400, it tries 400, 300 and 200, and then throws when it would reach
        /// 100.
        /// </summary>
        private Bitmap CrearBitmapTexto(SizeF tamañoMm, int textOutputDpi) {
            for (; ; ) {
                Size tamañoPx = UtilesImagenes.TamañoImagenPix(tamañoMm, textOutputDpi);
                bool creado;
                Bitmap result = IntentarCrearBitmapTexto(tamañoPx, textOutputDpi, out creado);
                if (creado) {
                    return result;
                }

                textOutputDpi -= 100;
                if (textOutputDpi < TextOutputDpiMin) {
                    throw new Exception("Create bitmap failed");
                }

                base.Traza.RegistrarAdvertenciaF(AmbitoTraza.Depurado, "Retry create bitmap");
                UtilesMemoria.CompactarMemoria();
            }
        }

        /// <summary>
        /// Rasterises text into a transparent PNG sized to its box and places it over the same box
        /// in the SVG. The bitmap Graphics copies the reference PageUnit and PageScale so the text
        /// lays out as MeasureString measured it. The string is drawn at the origin because the
        /// bitmap covers only the box.
        /// </summary>
        protected void AgregarTextoComoImagen(string texto, Font font, Brush brush, RectangleF cajaTexto, StringFormat sformat) {
            ComenzarFigura();

            int textOutputDpi = DeterminarDpiTexto(cajaTexto, this.graphicsReferencia.DpiX, TextOutputMaxMem);
            using (Bitmap bitmapTexto = CrearBitmapTexto(cajaTexto.Size, textOutputDpi)) {
                using (Graphics gfxTxt = Graphics.FromImage(bitmapTexto)) {
                    gfxTxt.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                    gfxTxt.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    gfxTxt.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    gfxTxt.SmoothingMode = SmoothingMode.HighQuality;
                    gfxTxt.CompositingQuality = CompositingQuality.HighQuality;
                    gfxTxt.PageUnit = this.graphicsReferencia.PageUnit;
                    gfxTxt.PageScale = this.graphicsReferencia.PageScale;

                    RectangleF cajaDibujo = new RectangleF(PointF.Empty, cajaTexto.Size);
                    gfxTxt.DrawString(texto, font, brush, cajaDibujo, sformat);
                }

                // PNG keeps the transparency around the glyphs; AgregarImage is told the resource
                // has alpha and that automatic enhancement is off.
                RecursoRenderizado rec = AgregarRecurso(".png", bitmapTexto.Size, bitmapTexto.HorizontalResolution);
                UtilesImagenes.AlmacenarPng(bitmapTexto, rec.UbicacionArchivo);

                PointF posiconProyectada = ProyectarPoint(cajaTexto.Location);
                SizeF tamañoProyectado = ProyectarSize(cajaTexto.Size);
                RectangleF areaRecurso = new RectangleF(PointF.Empty, UtilesImagenes.SizeASizeF(bitmapTexto.Size));

                this.SvgWriter.AgregarImage(posiconProyectada, tamañoProyectado, areaRecurso, rec.NombreArchivo, true, true);
            }
        }

        #endregion
    }
}

/*
 * Drives rendering of album sheets through GDI+ for one job at a time. A job starts by letting the
 * concrete subclass fix the output format; that format then chooses an EMF or a raster surface.
 * Each sheet gets an output file name and a display name before the surface starts it. The
 * counters in the sheet configuration are advanced as those names are built, so the configuration
 * is shared state carried from sheet to sheet. The expected order of calls is ComenzarTrabajo,
 * then ComenzarHoja/FinalizarHoja pairs, then FinalizarTrabajo.
 */
#region

using System;
using System.Globalization;
using System.Reflection;
using Fenvavik.ImageAlbum.Composicion;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.Renderizado;
using Fenvavik.Util.Imagenes;
using Fenvavik.Util.Traza;

#endregion

namespace Fenvavik.ImageAlbum.Rendering.Gdi {
    /// <summary>
    /// Subclasses supply only the output format string. Layer and figure hooks do nothing here;
    /// drawing reaches the surface through the Superficie property.
    /// </summary>
    public abstract class RenderizadorAlbumGdi : IRenderizadorAlbum, IRenderizadorDiseño {
        /// <summary>
        /// Sheet configuration received by ComenzarHoja; it is mutated by the naming methods and
        /// then passed to the surface.
        /// </summary>
        private ConfiguracionHoja configuracionHoja;
        private PaginaComposicion hojaActual;
        private SuperficieGdi superficie;
        /// <summary>
        /// Current job; its Parametros are read by every sheet call, so sheets can only be
        /// processed between ComenzarTrabajo and FinalizarTrabajo.
        /// </summary>
        private TrabajoRenderizadoAlbum trabajoActual;

        public RenderizadorAlbumGdi() { }

        #region IRenderizadorAlbum Members

        /// <summary>
        /// Reports the version of the assembly that holds this renderer.
        /// </summary>
        public Version VersionRenderizador {
            get { return Assembly.GetExecutingAssembly().GetName(true).Version; }
        }

        /// <summary>
        /// ConfigurarTrabajo must run first, because PrepararSuperficie picks the surface from the
        /// FormatoSalida value that it writes.
        /// </summary>
        public void ComenzarTrabajo(TareaRenderizadoAlbum tarea, TrabajoRenderizadoAlbum trabajo,
                                    ParametrosRenderizado parametros) {
            trabajoActual = trabajo;

            ConfigurarTrabajo(trabajo);

            PrepararSuperficie(trabajo, parametros);
        }

        /// <summary>
        /// Disposes the surface and clears all per-job state, so the instance can start another
        /// job.
        /// </summary>
        public void FinalizarTrabajo() {
            DescartarSuperficie();

            trabajoActual = null;
            hojaActual = null;
            configuracionHoja = null;
        }


        /// <summary>
        /// The file name is composed before the sheet name. This order matters because
        /// ComponerNombreArchivoSalida increments NumeroDeHoja, and ComponerNombreHoja then reads
        /// the updated number.
        /// </summary>
        public void ComenzarHoja(PaginaComposicion hoja, ConfiguracionHoja configuracionHoja) {
            hojaActual = hoja;

            ParametrosTrabajoRenderizado parametros = trabajoActual.Parametros;

            this.configuracionHoja = configuracionHoja;
            this.configuracionHoja.CarpetaSalida = parametros.CarpetaSalida;
            this.configuracionHoja.NombreArchivoSalida = ComponerNombreArchivoSalida(hoja, parametros,
                                                                                     configuracionHoja);
            this.configuracionHoja.NombreHoja = ComponerNombreHoja(hoja, parametros, configuracionHoja);

            superficie.ComenzarHoja(parametros, configuracionHoja);
        }

        /// <summary>
        /// Returns whatever the surface reports for the finished sheet. The sheet configuration is
        /// kept, so its counters continue into the next sheet.
        /// </summary>
        public HojaRenderizada FinalizarHoja() {
            ParametrosTrabajoRenderizado parametros = trabajoActual.Parametros;

            HojaRenderizada resultado = superficie.FinalizarHoja(parametros, configuracionHoja);

            hojaActual = null;

            return resultado;
        }

        public void ComenzarCapa(Capa capa) { }

        public void FinalizarCapa() { }

        public void ComenzarFigura(Capa capa, Figura figura) { }

        public void FinalizarFigura() { }

        /// <summary>
        /// Valid only while a job is active; before ComenzarTrabajo the surface field is null.
        /// </summary>
        public ISuperficieRenderizado Superficie {
            get { return superficie.SuperficieRenderizado; }
        }

        #endregion

        protected abstract string ObtenerFormatoDeSalida();

        private void ConfigurarTrabajo(TrabajoRenderizadoAlbum trabajo) {
            trabajo.Parametros.FormatoSalida = ObtenerFormatoDeSalida();
        }

        /// <summary>
        /// Any previous surface is disposed first. The format is compared in lower case, so "Emf"
        /// selects the metafile surface. Every other value, listed or unknown, gets a raster
        /// surface.
        /// </summary>
        private void PrepararSuperficie(TrabajoRenderizadoAlbum trabajo, ParametrosRenderizado parametros) {
            DescartarSuperficie();

            switch (trabajo.Parametros.FormatoSalida.ToLower()) {
                case "emf":
                    superficie = new SuperficieGdiEmf(parametros.Traza);
                    break;
                case "jpg":
                case "jpeg":
                case "png":
                case "bmp":
                case "tif":
                case "tiff":
                default:
                    superficie = new SuperficieGdiRaster(parametros.Traza);
                    break;
            }
        }

        private void DescartarSuperficie() {
            if (null != superficie) {
                superficie.Dispose();
                superficie = null;
            }
        }

        private IContextoTraza Traza {
            get { return trabajoActual.Traza; }
        }

        #region Denominación Archivos

        private string ComponerExtensionArchivo(ParametrosTrabajoRenderizado parametros) {
            return UtilesImagenes.ExtensionArchivo(parametros.FormatoSalida);
        }

        /// <summary>
        /// NumeroDeArchivo grows on every call, but NumeroDeHoja grows only for ordinary sheets.
        /// For example, with prefix ALB, job 7, file counter 2 and sheet counter 1 before the call,
        /// an ordinary sheet gives ALB_007_003_002 followed by the extension. A cover sheet instead
        /// gives ALB_007_003_cover plus the extension and leaves the sheet counter at 1.
        /// </summary>
        private string ComponerNombreArchivoSalida(PaginaComposicionBase hoja, ParametrosTrabajoRenderizado parametros,
                                                   ConfiguracionHoja configuracionHoja) {
            NumberFormatInfo nfi = CultureInfo.InvariantCulture.NumberFormat;

            configuracionHoja.NumeroDeArchivo++;

            string ext = ComponerExtensionArchivo(parametros);

            if (hoja.EsHojaEspecial) {
                return parametros.PrefijoArchivo + "_"
                       + parametros.NumeroTrabajo.ToString("000", nfi) + "_"
                       + configuracionHoja.NumeroDeArchivo.ToString("000", nfi) + "_"
                       + ComponerNombreHojaEspecial(hoja) + ext;
            }
            else {
                configuracionHoja.NumeroDeHoja++;

                return parametros.PrefijoArchivo + "_"
                       + parametros.NumeroTrabajo.ToString("000", nfi) + "_"
                       + configuracionHoja.NumeroDeArchivo.ToString("000", nfi) + "_"
                       + configuracionHoja.NumeroDeHoja.ToString("000", nfi) + ext;
            }
        }

        private string ComponerNombreHoja(PaginaComposicionBase hoja, ParametrosTrabajoRenderizado parametros,
                                          ConfiguracionHoja configuracionHoja) {
            NumberFormatInfo nfi = CultureInfo.InvariantCulture.NumberFormat;

            if (hoja.EsHojaEspecial) {
                return ComponerNombreHojaEspecial(hoja);
            }
            else {
                // Uses the sheet number already incremented by ComponerNombreArchivoSalida for
                // this sheet.
                return "Sheet " + configuracionHoja.NumeroDeHoja.ToString(nfi);
            }
        }

        /// <summary>
        /// The flags are checked in a fixed order and the first match wins. If none is set, the
        /// template key is used as the name.
        /// </summary>
        private string ComponerNombreHojaEspecial(PaginaComposicionBase hoja) {
            if (hoja.EsForro) {
                return "lining";
            }
            else if (hoja.EsTapa) {
                return "cover";
            }
            else if (hoja.EsContratapa) {
                return "backcover";
            }
            else if (hoja.EsPortada) {
                return "frontpage";
            }
            else if (hoja.EsContraportada) {
                return "backpage";
            }
            else {
                return hoja.Plantilla.Clave;
            }
        }

        #endregion
    }

    /// <summary>
    /// Returns "Emf", which PrepararSuperficie maps to the metafile surface.
    /// </summary>
    public class RenderizadorAlbumEmf : RenderizadorAlbumGdi {
        public RenderizadorAlbumEmf() { }

        protected override string ObtenerFormatoDeSalida() {
            return "Emf";
        }
    }

    /// <summary>
    /// Returns "Png", which selects the raster surface.
    /// </summary>
    public class RenderizadorAlbumPng : RenderizadorAlbumGdi {
        public RenderizadorAlbumPng() { }

        protected override string ObtenerFormatoDeSalida() {
            return "Png";
        }
    }

    /// <summary>
    /// Returns "Jpg", which also selects the raster surface.
    /// </summary>
    public class RenderizadorAlbumJpg : RenderizadorAlbumGdi {
        public RenderizadorAlbumJpg() { }

        protected override string ObtenerFormatoDeSalida() {
            return "Jpg";
        }
    }
}

/*
 * Holds the application's user-interface text as public static string fields, shared process-wide,
 * along with the translator that last supplied them. Traducir stores the given ITraductor in
 * Traductor and hands it this class's Type, so the whole set of fields is updated in one call
 * rather than one by one. The string fields have no initializers, so each reads null until
 * Traducir runs or other code assigns it, and callers reading them depend on that having happened
 * first. Exceptions during translation are swallowed, leaving the fields with whatever values they
 * hold at that moment.
 */
using System;
using System.Resources;
using Fenvavik.Util.Configuracion.Idiomas;


namespace iDeskAlbum.Idiomas
{
    /// <summary>
    /// Static-only holder: being sealed with a private constructor, it cannot be instantiated or
    /// derived from, and all state is reached through the type itself.
    /// </summary>
    public sealed class LiteralesAplicacion
    {
        /// <summary>
        /// Set by the static initializer before any other static member of the class is used, then
        /// replaced by every call to Traducir, even a call whose translation throws; being public
        /// and writable, it can also be replaced directly by other code.
        /// </summary>
        public static ITraductor Traductor = TraductorNeutro.Traductor;
        /// <summary>
        /// From here on, each field is a static string with no initializer, so it reads null until
        /// something assigns it; nothing in this class assigns these fields except through the
        /// TraducirClase call that receives the class's Type.
        /// </summary>
        public static String AdvertenciaSinCompletar;
        public static String ApDebeFinalizar;
        public static String AplicarAutoAjuste;
        public static String Archivo;
        public static String ArchivosDeImagen;
        public static String AyudaIntercambiar;
        public static String AyudaRevisarPedido;
        public static String BajaCalidad;
        public static String BotonAceptar;
        public static String BotonAnterior;
        public static String BotonAutomatico;
        public static String BotonManual;
        public static String BotonCancelar;
        public static String BotonConfirmar;
        public static String BotonContinuar;
        public static String BotonExcluir;
        public static String BotonFinalizar;
        public static String BotonIncluir;
        public static String BotonNinguna;
        public static String BotonNo;
        public static String BotonOrdenarImagenesPor;
        public static String BotonPrevisualizar;
        public static String BotonSalir;
        public static String BotonSi;
        public static String BotonTodas;
        public static String CapaClipart;
        public static String CapaFondo;
        public static String CapaMarcos;
        public static String CategoriaCliparts1;
        public static String CategoriaCliparts2;
        public static String CategoriaCliparts3;
        public static String CategoriaCliparts4;
        public static String CategoriaCliparts5;
        public static String CategoriaCliparts1000;
        public static String CategoriaFondos1;
        public static String CategoriaFondos2;
        public static String CategoriaFondos3;
        public static String CategoriaFondos4;
        public static String CategoriaFondos5;
        public static String CategoriaFondos1000;
        public static String CategoriaMascaras1;
        public static String CategoriaMascaras2;
        public static String CategoriaMascaras3;
        public static String CategoriaMascaras4;
        public static String CategoriaMascaras5;
        public static String Clipart;
        public static String ColocarFoto;
        public static String Colores;
        public static String ComandoDeshacer;
        public static String ComandoRehacer;
        public static String DescargandoImagen;
        public static String ErrorCargarPlantilla;
        public static String ErrorCargarTrabajo;
        public static String ErrorGuardarTrabajo;
        public static String ErrorEjecutarPreFlight;
        public static String ErrorLeerCatalogo;
        public static String ErrorLeerImagenes;
        public static String ErrorLeerPlantilla;
        public static String ErrorPrepararCompo;
        public static String ErrorProductosNoInstalados;
        public static String EscribirTitulo;
        public static String Examinando;
        public static String FaltaFotosMinimo;
        public static String FaltaHojasMinimo;
        public static String FueraDeHoja;
        public static String Guardando;
        public static String GuardandoNombre;
        public static String HaOcurridoError;
        public static String HaOcurridoErrorSevero;
        public static String Hoja;
        public static String Hojas;
        public static String Paginas;
        public static String ImagenEnUso;
        public static String ImagenNoDisponible;
        public static String LaFotoSel;
        public static String LaHojaAct;
        public static String Mascara;
        public static String MensajeCancelarEditado;
        public static String MensajeGuardarFinalizado;
        public static String MensajeGuardarNoFinalizado;
        public static String MensajeSalir;
        public static String NoExistenImagenesValidas;
        public static String NumeroDeMarcos;
        public static String Portada;
        public static String QuitarAutoAjuste;
        public static String SobraFotosMaximo;
        public static String TamañoPapel;
        public static String Textura;
        public static String TituloContraportada;
        public static String TituloContratapa;
        public static String TituloForro;
        public static String TituloPortada;
        public static String TituloTapa;
        public static String Todo;
        public static String ToolTipEncajar;
        public static String ToolTipQuitarFoto;
        public static String ToolTipRotarDer;
        public static String ToolTipRotarIzq;
        public static String ToolTipZoomMas;
        public static String ToolTipZoomMenos;
        public static String ToolTipZoomTodo;
        public static String Total;
        public static String Transparente;
        public static String AlbumMinimoFotos;
        public static String MensajeEliminarFotos;
        public static String AdvertenciaEliminarFotosEnUso;
        public static String Atencion;
        public static String Error;
        public static String Confirmacion;

        /// <summary>
        /// Fields sharing a prefix such as DlgAddSheet_, VistaAjustes_, Material_ or Calendar_ form
        /// groups by that prefix only; adding, removing or renaming any field changes the member
        /// set that TraducirClase sees on this type.
        /// </summary>
        public static String DlgAddSheet_Caption;
        public static String DlgAddSheet_CurrentSheets;
        public static String DlgAddSheet_CannotAdd;
        public static String DlgAddSheet_PromptSheets;
        public static String DlgAddSheet_SheetsToAdd;
        public static String DlgAddSheet_SheetsToRemove;
        public static String DlgAddSheet_ConfirmRemove;
        public static String DlgAddSheet_MsgRemoved;
        public static String DlgAddSheet_MsgAdded;
        public static String DlgAddSheet_PriceFrom;

        public static String DlgAddSheet_ChangeSheets;

        public static String VistaAjustes_Apply;
        public static String VistaAjustes_BlackWhite;
        public static String VistaAjustes_Cancelar;
        public static String VistaAjustes_Continuar;
        public static String VistaAjustes_Contrast;
        public static String VistaAjustes_Density;
        public static String VistaAjustes_Edicion;
        public static String VistaAjustes_Flash;
        public static String VistaAjustes_Herramientas;
        public static String VistaAjustes_OjosRojosAutomaticos;
        public static String VistaAjustes_PerfectColor;
        public static String VistaAjustes_Remove;
        public static String VistaAjustes_Reset;
        public static String VistaAjustes_RGB;
        public static String VistaAjustes_Saturation;
        public static String VistaAjustes_Sepia;
        public static String VistaAjustes_Titulo;
        public static String VistaAjustes_Intensidad;
        public static String VistaAjustes_Brilo;

        public static String VistaWizard_FotosPagina;

        public static String OrdenarFechaAsc;
        public static String OrdenarFechaDes;
        public static String OrdenarNombreAsc;
        public static String OrdenarNombreDes;
        public static String OrdenarTamanyoAsc;
        public static String OrdenarTamanyoDes;

        public static String Material_Imagenes;
        public static String Material_Mascaras;
        public static String Material_Cliparts;
        public static String Material_Fondos;
        public static String Material_Texturas;
        public static String Material_Layouts;

        public static String ToolTipEditarFoto;

        public static String Calendar_Jan;
        public static String Calendar_Feb;
        public static String Calendar_Mar;
        public static String Calendar_Apr;
        public static String Calendar_May;
        public static String Calendar_Jun;
        public static String Calendar_Jul;
        public static String Calendar_Ago;
        public static String Calendar_Sep;
        public static String Calendar_Oct;
        public static String Calendar_Nov;
        public static String Calendar_Dec;

        public static String DlgVariantes_Titulo;
        public static String DlgVariantes_Opciones;
        public static String DlgVariantes_ListaOpciones;

        public static String ToolTipPaginaAnterior;
        public static String ToolTipPaginaSiguiente;

        /// <summary>
        /// Private and empty, so no instance can be created from outside the class and every member
        /// is reached statically.
        /// </summary>
        private LiteralesAplicacion()
        {
        }

        /// <summary>
        /// Replaces the current translator and asks it to process this class's static members in a
        /// single pass; it returns nothing and reports no failure, so a caller cannot tell whether
        /// any string changed.
        /// </summary>
        public static void Traducir(ITraductor traductor)
        {
            // Assigned before translation is attempted, so Traductor refers to the new translator
            // even if the next call throws. With a null argument this stores null, the following
            // call throws NullReferenceException, the catch absorbs it, and Traductor is left
            // null.
            Traductor = traductor;

            // Any exception from translation, including the null-argument case, is discarded here;
            // there is no rollback, so whatever TraducirClase assigned before throwing stays
            // assigned and the remaining fields keep their previous values, possibly null.
            try
            {
                // Passes the Type rather than an instance, since every member to update is static
                // and no instance of this class exists.
                traductor.TraducirClase(typeof(LiteralesAplicacion));
            }
            catch
            {
            }
        }
    }
}

/*
 * Sets up the album program's hosted application: the constructor passes a fixed trace source, the
 * name, and the trace and language folders from the configuration to the base. Language setup
 * builds a file-based translator and the language configuration that uses it. It registers them
 * with the base and adds configurators. It then configures the language from the application name,
 * Localization.xml in the language folder and the initial language, and registers the Infragistics
 * form translators last. Translation then fills the album and application literal sets from the
 * base translator.
 */
using System.IO;
using iDeskAlbum.Configuracion;
using Fenvavik.Aplicacion;
using Fenvavik.Util.Configuracion.Idiomas;
using Fenvavik.Util;
using Fenvavik.Aplicacion.Idiomas;
using Fenvavik.Infra.Aplicacion.Idiomas;
using Fenvavik.ImageAlbum;
using iDeskAlbum.Idiomas;

namespace iDeskAlbum.Operacion
{
    /// <summary>
    /// Clase que representa la aplicación de iDeskAlbum
    /// </summary>
    public abstract class Aplicacion : AplicacionAlojada
    {
        /// <summary>
        /// The configuration must be non-null, because its two folders are read in the base call
        /// before the field is stored.
        /// </summary>
        public Aplicacion(string nombre, ConfiguracionAplicacion configuracion) :
            base(iDeskAlbumModule.Traza, nombre, configuracion.CarpetaTraza, configuracion.CarpetaIdiomas)
        {
            this.configuracion = configuracion;
        }

        //--------------------------------------------------------
        public ConfiguracionAplicacion Configuracion
        {
            get { return configuracion; }
        }

        //--------------------------------------------------------
        public void Main()
        {
			base.main();
        }

        //----------------------------------------------------
        protected override void AgregarTraductoresForm(ITraductorFormulario traductorForm)
        {
            TraductorFormInfragistics.AgregarTraductoresForm(traductorForm);
        }

        //----------------------------------------------------
        protected override bool InterpretarParametros(string[] commandLineArgs)
        {
            // Every command line is accepted: the arguments are never read and the result is
            // always true.
            return true;
        }

        //----------------------------------------------------
        protected string ObtenerUbicacionArchivoIdiomas()
        {
            // For example, a language folder of Idiomas gives Idiomas\Localization.xml on Windows.
            return Path.Combine(CarpetaIdiomas, "Localization.xml");
        }

        //----------------------------------------------------
        protected override void Traducir()
        {
            TraducirLiterales();
        }

        //----------------------------------------------------
        /// <remarks>Establece la configuración del idioma de la aplicación.</remarks>
        protected override void ConfigurarIdioma()
        {
            // The language file is built from the trace and the application name, and the
            // translator reads through it.
            ArchivoIdiomasMultiple archivoIdiomas = new ArchivoIdiomasMultiple(Traza, Nombre);
            ITraductor traductor = new TraductorPorArchivo(Traza, archivoIdiomas);
            ConfiguracionIdioma configuracion = new ConfiguracionIdioma(Traza, traductor);
            // The configuration is handed to the base and given its configurators before
            // Configurar runs, so Configurar works on a fully prepared object.
            EstablecerConfiguracionIdioma(configuracion);
            AgregarConfiguradoresIdioma(configuracion);
            configuracion.Configurar(Nombre, ObtenerUbicacionArchivoIdiomas(), ObtenerIdiomaInicial());
            // Form translators are registered only after the language has been configured.
            AgregarTraductoresForm(TraductorForm);
        }

        //--------------------------------------------------------
        public void TraducirLiterales()
        {
            // Album literals are translated before application literals, and both use the same
            // base translator.
            LiteralesAlbum.Traducir(Traductor);
            LiteralesAplicacion.Traducir(Traductor);
        }

        //--------------------------------------------------------
        ConfiguracionAplicacion configuracion;
    }
}

/*
 * Runs a pre-flight check as a single static application object on top of
 * AplicacionMultiInstancia: Main hands control to the inherited main, and the overrides here
 * supply the steps it uses. Those steps cover trace setup, language choice and translators, a
 * session pairing a Controlador with a Modelo, and a configuration check. The pre-flight settings
 * come either from a configuration file named by a parameter or from the input and level
 * parameters. Both routes leave their result in PreFlightConfig for other code to read. The exit
 * code starts as cancelled and stays so unless other code changes it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

using Fenvavik.Util.Traza;
using Fenvavik.Aplicacion;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.Aplicacion.Idiomas;
using Fenvavik.Infra.Aplicacion.Idiomas;

using Fenvavik.ImageAlbum;
using Fenvavik.ImageAlbum.PreFlight;
using AplicacionFenvavik.Operacion;
using AplicacionFenvavik.Configuracion;

namespace AplicacionFenvavik
{
	/// <summary>
	/// Summary description for Aplicacion.
	/// </summary>
	public sealed class Aplicacion : AplicacionMultiInstancia
	{
		/// <summary>
		/// Instancia
		/// </summary>
		public static readonly Aplicacion Instancia = new Aplicacion();

		/// <summary>
		/// Filled only on the configuration-file route, with the path trimmed; it stays empty when
		/// settings come from parameters.
		/// </summary>
		public string UbicacionPreflightConfig = string.Empty;

		/// <summary>
		/// Set by ConfigurarPorParametros or CargarArchivoConfig; a failed file load can leave it
		/// null.
		/// </summary>
		public PreFlightConfig PreFlightConfig;


		// Configuración de la aplicación
		private ConfiguracionAplicacion configuracion;


		private Aplicacion():base("ImageAlbumPreFlight")
		{ 
			// Crear configuración aplicación
			configuracion = new ConfiguracionAplicacion();

			// Any run that ends without another code being set reports Cancelado.
			base.ExitCode = SituacionPreFlight.Cancelado;
		}


		/// <summary>
		/// Punto de entrada principal de la aplicación
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Instancia.main();
		}


		protected override bool Preparar()
		{
			// Each step runs only if the previous one succeeded. A configuration failure therefore
			// returns false after ContextoImageAlbum has already been started.
			if ( true != base.Preparar() )
				return false;

			// Inicio de Aplicación
			ContextoImageAlbum.IniciarAplicacion(base.Traza);

			if ( true != ComprobarConfiguracion() )
				return false;

			return true;
		}


		protected override void PrepararTraza()
		{
			base.PrepararTraza ();

			// Configurar Traza
			string cfgLogfile = base.Parametros[ProcesoPreFlight.ParamNameLogfile];
			// A missing or empty log file parameter adds no file receiver. Otherwise the path is
			// split, so "C:\logs\pf.txt" gives directory "C:\logs" and fixed file name "pf.txt".
			if ( ( null != cfgLogfile ) && ( cfgLogfile.Length > 0 ) )
				base.Traza.AgregarReceptor( new ReceptorArchivoTexto( Path.GetDirectoryName(cfgLogfile), new NomencladorLoteFijo(Path.GetFileName(cfgLogfile)) ) );
		}


		protected override ISesionAplicacion IniciarSesion()
		{	
			Controlador operador = new Controlador(base.Traza);
			Modelo modelo = new Modelo(base.Traza);


			// The session receives this application plus the controller and model, which share the
			// same trace.
			SesionAplicacion sesion = new SesionAplicacion(this,operador,modelo);

			base.Contexto.IniciarSesion( sesion );

			return sesion;
		}


		#region General

		public Configuracion.ConfiguracionAplicacion Configuracion
		{
			get
			{
				return configuracion;
			}
		}


		protected override void Finalizar()
		{
			// The album context is closed before the base class finishes, the reverse of the order
			// used in Preparar.
			ContextoImageAlbum.FinalizarAplicacion ();
			base.Finalizar ();
		}
		#endregion


		#region Internacionalización

		protected override void AgregarConfiguradoresIdioma(Fenvavik.Util.Configuracion.Idiomas.ConfiguracionIdioma configuracionIdioma)
		{
			configuracionIdioma.AgregarConfigurador( new TraductorInfragistics(base.Traza) );
		}


		protected override void AgregarTraductoresForm(ITraductorFormulario traductorForm)
		{
			TraductorFormInfragistics.AgregarTraductoresForm(traductorForm);
		}

		protected override string ObtenerUbicacionCarpetaIdiomas()
		{
			return base.ObtenerUbicacionCarpetaIdiomas();
		}


		protected override void Traducir()
		{
			Fenvavik.ImageAlbum.LiteralesAlbum.Traducir(base.Traductor);
			AplicacionFenvavik.Idiomas.LiteralesAplicacion.Traducir(base.Traductor);
		}


		protected override string ObtenerIdiomaInicial()
		{		
			string idiomaParam = base.Parametros[ProcesoPreFlight.ParamNameLanguage];
			// A missing or empty language parameter falls back to "en".
			if ( idiomaParam != null && idiomaParam.Length >= 1 )
				return idiomaParam;

			return "en";
		}
		#endregion


		#region Configuración

		public string ObtenerCarpetaCodecs()
		{
			string cfgCodecs = base.Parametros[ProcesoPreFlight.ParamNameCodecs];
			if ( ( null != cfgCodecs ) && ( cfgCodecs.Length >= 1 ) )
				return cfgCodecs;

			// An empty string means no codecs folder was given.
			return string.Empty;
		}


		private bool ComprobarConfiguracion()
		{
			// Parameters are written to the trace before they are checked, so the log shows them
			// even when the check fails.
			this.RegistrarParametros ();

			// Comprobar parámetros de configuración.
			if ( ! this.ComprobarParamConfig () )
				return false;

			return true;
		}


		private void RegistrarParametros ()
		{
			base.Traza.RegistrarSucesoF (AmbitoTraza.Aplicacion, "ImageAlbumPreflight ({0}) {1}", Assembly.GetExecutingAssembly().GetName().Version, AppDomain.CurrentDomain.BaseDirectory );

			this.RegistrarParametro ( ProcesoPreFlight.ParamNameLanguage );
			this.RegistrarParametro ( ProcesoPreFlight.ParamNameLevel );
			this.RegistrarParametro ( ProcesoPreFlight.ParamNameCodecs );
			this.RegistrarParametro ( ProcesoPreFlight.ParamNameConfig );
			this.RegistrarParametro ( ProcesoPreFlight.ParamNameInput );
			this.RegistrarParametro ( ProcesoPreFlight.ParamNameLogfile );
		}


		private void RegistrarParametro (string nombreParam)
		{
			base.Traza.RegistrarSucesoF (AmbitoTraza.Configuracion, "Parameter {0}=[{1}]", nombreParam, base.Parametros[nombreParam] );
		}


		private bool ComprobarParamConfig ()
		{
			string valorCfg = base.Parametros [ProcesoPreFlight.ParamNameConfig];
			// The input parameter is required only when no configuration file parameter is given.
			if ( null == valorCfg || valorCfg.Length < 1 )
				return this.ConfigurarPorParametros ();

			return this.ConfigurarPorArchivo ( valorCfg );
		}


		private bool ConfigurarPorArchivo (string ubicacion)
		{
			// Because of the trim, a path made only of spaces counts as missing.
			this.UbicacionPreflightConfig = ubicacion.Trim ();
			if ( this.UbicacionPreflightConfig.Length < 1 ) 
			{
				MessageBox.Show ( "Missing parameter: pre-flight configuration file path.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				return false;
			}

			// Each failure shows a message box and returns false. The existence and load helpers
			// also write the cause to the trace.
			if ( ! this.ComprobarExisteArchivoConfig (UbicacionPreflightConfig) )
			{
				MessageBox.Show ( string.Format ("The specified pref-light configuration file does not exists or cannot be accesed:\n{0}", UbicacionPreflightConfig ), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				return false;
			}

			if ( ! this.CargarArchivoConfig (UbicacionPreflightConfig) )
			{
				MessageBox.Show ( string.Format ("The specified pre-flight configuration is not valid:\n{0}", UbicacionPreflightConfig ), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				return false;
			}

			return true;
		}


		private bool ConfigurarPorParametros()
		{
			string cfgInput = base.Parametros[ProcesoPreFlight.ParamNameInput];
			if ( null == cfgInput || cfgInput.Length < 1 )
			{
				MessageBox.Show ( "Missing parameter: pre-flight input file path.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				return false;
			}

			// Crear la configuración preflight con los datos mínimos necesarios 
			this.PreFlightConfig = new PreFlightConfig ();
			this.PreFlightConfig.Input = new PreFlightFileSpec();
			this.PreFlightConfig.Input.path = cfgInput;

			string level = base.Parametros[ProcesoPreFlight.ParamNameLevel];
			// Level is copied whenever the parameter is present, even when it is empty; when it is
			// missing, PreFlightConfig keeps its own default.
			if ( null != level ) 
				this.PreFlightConfig.Level = level;

			return true;
		}


		private bool ComprobarExisteArchivoConfig (string filePath)
		{
			try
			{
				if ( ! File.Exists ( filePath ) )
				{
					base.Traza.RegistrarErrorF ( AmbitoTraza.Configuracion, "The preflight configuration file does not exists [{0}]", filePath );
					return false;
				}
				return true;
			}
			catch (System.Exception e)
			{
				base.Traza.RegistrarErrorF ( AmbitoTraza.Configuracion, "Cannot access the preflight configuration file [{0}]. {1}", filePath, e.Message );
				return false;
			}

		}


		private bool CargarArchivoConfig (string filePath)
		{
			try 
			{
				this.PreFlightConfig = PreFlightConfig.LeerArchivo ( filePath );
				// A null result from LeerArchivo counts as a failure, just like an exception.
				return null != this.PreFlightConfig;
			}
			catch (Exception e)
			{
				base.Traza.RegistrarErrorF ( AmbitoTraza.Configuracion, "Cannot load the preflight configuration file [{0}]. {1}", filePath, e.Message );
				return false;
			}
		}

		#endregion
	}
}

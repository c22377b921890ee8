using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using Fenvavik.Util.Traza;
using Fenvavik.Util.Configuracion.Idiomas;
using Fenvavik.Aplicacion.Idiomas;
using Fenvavik.Aplicacion.Operacion;

namespace Fenvavik.Aplicacion
{
	/// <summary>
	/// Base de las aplicaciones del marco. main() lee los parámetros, prepara la traza, el idioma
	/// y los literales (Preparar), pide la sesión a la clase derivada (IniciarSesion), la inicia en
	/// el contexto y la ejecuta (Ejecutar), que depende de si la aplicación tiene programa propio
	/// o está alojada en otro.
	/// </summary>
	public abstract class AplicacionBase
	{
		private readonly string nombre;
		private readonly IContextoTraza traza;
		private readonly ContextoAplicacion contexto;
		private readonly NameValueCollection parametros = new NameValueCollection(StringComparer.OrdinalIgnoreCase);
		private readonly EntornoAplicacion entorno = new EntornoAplicacion();
		private readonly RecursosAplicacion recursos = new RecursosAplicacion();
		private ConfiguracionIdioma configuracionIdioma;
		private ITraductor traductor = TraductorNeutro.Traductor;
		private ITraductorFormulario traductorForm = new TraductorFormulario(TraductorNeutro.Traductor);
		private string carpetaIdiomas;
		private bool finalizada;

		/// <summary>Código de salida del programa.</summary>
		public int ExitCode;

		protected AplicacionBase(IContextoTraza traza, string nombre, string carpetaIdiomas)
		{
			if (traza == null) throw new ArgumentNullException("traza");
			if (nombre == null) throw new ArgumentNullException("nombre");
			this.traza = traza;
			this.nombre = nombre;
			this.carpetaIdiomas = carpetaIdiomas;
			contexto = new ContextoAplicacion(traza);
		}

		public string Nombre { get { return nombre; } }
		public IContextoTraza Traza { get { return traza; } }
		public ContextoAplicacion Contexto { get { return contexto; } }
		public NameValueCollection Parametros { get { return parametros; } }
		public EntornoAplicacion Entorno { get { return entorno; } }
		public RecursosAplicacion Recursos { get { return recursos; } }
		public ConfiguracionIdioma ConfiguracionIdioma { get { return configuracionIdioma; } }
		public ITraductor Traductor { get { return traductor; } }
		public ITraductorFormulario TraductorForm { get { return traductorForm; } }

		/// <summary>Carpeta de idiomas, con las variables del entorno ya expandidas.</summary>
		public string CarpetaIdiomas
		{
			get { return carpetaIdiomas == null ? null : entorno.ExpandirVariables(carpetaIdiomas); }
		}

		/// <summary>Controlador de la primera sesión.</summary>
		public ControladorBase ControladorPrimario
		{
			get
			{
				ISesionAplicacion sesion = contexto.SesionPrincipal;
				return sesion == null ? null : sesion.Controlador as ControladorBase;
			}
		}

		public void main()
		{
			string[] argumentos = Environment.GetCommandLineArgs();
			string[] parametrosLinea = new string[Math.Max(0, argumentos.Length - 1)];
			Array.Copy(argumentos, 1, parametrosLinea, 0, parametrosLinea.Length);
			if (!InterpretarParametros(parametrosLinea)) return;

			PrepararTraza();
			traza.RegistrarSucesoF(AmbitoTraza.Aplicacion, "Start application [{0}]", nombre);
			try
			{
				if (!Preparar())
				{
					terminate();
					return;
				}
				ISesionAplicacion sesion = IniciarSesion();
				if (sesion != null) contexto.IniciarSesion(sesion);
			}
			catch (Exception ex)
			{
				// Un fallo al iniciar termina la aplicación; el programa que aloja la aplicación
				// recibe la excepción, un programa propio sale con su ExitCode.
				traza.RegistrarExcepcion(AmbitoTraza.Aplicacion, ex);
				terminate();
				if (this is AplicacionAlojada) throw;
				return;
			}
			Ejecutar();
		}

		/// <summary>Finaliza las sesiones y la aplicación (una sola vez).</summary>
		public void terminate()
		{
			if (finalizada) return;
			finalizada = true;
			try
			{
				contexto.FinalizarSesiones();
			}
			finally
			{
				Finalizar();
			}
		}

		/// <summary>
		/// Lee los parámetros "nombre=valor" de la línea de órdenes en Parametros; un parámetro
		/// sin '=' queda con valor vacío.
		/// </summary>
		protected virtual bool InterpretarParametros(string[] commandLineArgs)
		{
			foreach (string argumento in commandLineArgs)
			{
				int igual = argumento.IndexOf('=');
				if (igual < 0) parametros[argumento] = string.Empty;
				else parametros[argumento.Substring(0, igual)] = argumento.Substring(igual + 1).Trim('"');
			}
			return true;
		}

		protected virtual void PrepararTraza()
		{
		}

		/// <summary>Configura el idioma y traduce los literales; false detiene el inicio.</summary>
		protected virtual bool Preparar()
		{
			ConfigurarIdioma();
			Traducir();
			if (configuracionIdioma != null)
				configuracionIdioma.AlCambiarIdioma += delegate { Traducir(); };
			return true;
		}

		protected abstract ISesionAplicacion IniciarSesion();

		/// <summary>Ejecuta la sesión ya iniciada.</summary>
		protected abstract void Ejecutar();

		protected virtual void Finalizar()
		{
			traza.RegistrarSucesoF(AmbitoTraza.Aplicacion, "End application [{0}] exit code [{1}]", nombre, ExitCode);
		}

		#region Idioma

		/// <summary>
		/// Crea el traductor sobre el archivo de idiomas "Localization.xml" de la carpeta de idiomas
		/// y lo configura con el idioma inicial.
		/// </summary>
		protected virtual void ConfigurarIdioma()
		{
			ArchivoIdiomasMultiple archivo = new ArchivoIdiomasMultiple(traza, nombre);
			ConfiguracionIdioma configuracion = new ConfiguracionIdioma(traza, new TraductorPorArchivo(traza, archivo));
			EstablecerConfiguracionIdioma(configuracion);
			AgregarConfiguradoresIdioma(configuracion);
			configuracion.Configurar(nombre, Path.Combine(ObtenerUbicacionCarpetaIdiomas(), "Localization.xml"), ObtenerIdiomaInicial());
			AgregarTraductoresForm(traductorForm);
		}

		protected void EstablecerConfiguracionIdioma(ConfiguracionIdioma configuracion)
		{
			if (configuracion == null) throw new ArgumentNullException("configuracion");
			configuracionIdioma = configuracion;
			traductor = configuracion.Traductor;
			traductorForm = new TraductorFormulario(traductor);
		}

		protected virtual void AgregarConfiguradoresIdioma(ConfiguracionIdioma configuracionIdioma)
		{
		}

		protected virtual void AgregarTraductoresForm(ITraductorFormulario traductorForm)
		{
		}

		/// <summary>Traduce las clases de literales de la aplicación.</summary>
		protected virtual void Traducir()
		{
		}

		protected virtual string ObtenerIdiomaInicial()
		{
			return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
		}

		/// <summary>La carpeta de idiomas dada, o "Idiomas" junto al programa.</summary>
		protected virtual string ObtenerUbicacionCarpetaIdiomas()
		{
			string carpeta = CarpetaIdiomas;
			if (carpeta != null && carpeta.Length > 0) return carpeta;
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Idiomas");
		}

		#endregion
	}
}

using System;
using System.Collections;
using Fenvavik.Util.Traza;

namespace Fenvavik.Util.Configuracion.Idiomas
{
	/// <summary>
	/// Configuración del idioma de una aplicación: carga el archivo de idiomas en su traductor,
	/// establece el idioma y avisa a los configuradores y a quien escuche AlCambiarIdioma.
	/// </summary>
	public sealed class ConfiguracionIdioma : EmisorTraza
	{
		private readonly ITraductor traductor;
		private readonly ArrayList configuradores = new ArrayList();

		/// <summary>Se lanza cada vez que cambia el idioma, después de avisar a los configuradores.</summary>
		public event EventHandler AlCambiarIdioma;

		public ConfiguracionIdioma(IContextoTraza traza, ITraductor traductor) : base(traza)
		{
			if (traductor == null) throw new ArgumentNullException("traductor");
			this.traductor = traductor;
		}

		public ITraductor Traductor
		{
			get { return traductor; }
		}

		public void AgregarConfigurador(IConfiguradorIdioma configurador)
		{
			if (configurador == null) throw new ArgumentNullException("configurador");
			configuradores.Add(configurador);
		}

		/// <summary>
		/// Carga el archivo de idiomas de la aplicación y establece el idioma inicial.
		/// </summary>
		public void Configurar(string nombreAplicacion, string ubicacionArchivo, string idioma)
		{
			Traza.RegistrarSucesoF(AmbitoTraza.Configuracion, "Language of [{0}] is [{1}], file [{2}]", nombreAplicacion, idioma, ubicacionArchivo);
			TraductorPorArchivo traductorArchivo = traductor as TraductorPorArchivo;
			if (traductorArchivo != null)
				traductorArchivo.Archivo.Cargar(ubicacionArchivo);
			EstablecerIdioma(idioma);
		}

		public void EstablecerIdioma(string codigoIdioma)
		{
			if (codigoIdioma == null) throw new ArgumentNullException("codigoIdioma");
			TraductorPorArchivo traductorArchivo = traductor as TraductorPorArchivo;
			if (traductorArchivo != null)
				traductorArchivo.EstablecerIdioma(codigoIdioma);
			foreach (IConfiguradorIdioma configurador in configuradores)
				configurador.ConfigurarIdioma(traductor);
			if (AlCambiarIdioma != null)
				AlCambiarIdioma(this, EventArgs.Empty);
		}
	}
}

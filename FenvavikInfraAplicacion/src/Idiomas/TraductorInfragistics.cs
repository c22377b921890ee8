using Fenvavik.Util.Traza;
using Fenvavik.Util.Configuracion.Idiomas;

namespace Fenvavik.Infra.Aplicacion.Idiomas {
	/// <summary>
	/// Configurador del idioma de los textos propios de la biblioteca de controles de Infragistics
	/// (menús de personalización, diálogos). La biblioteca que se usa aquí (la sustituta de stubs/)
	/// no tiene textos propios, así que solo deja constancia del idioma en la traza.
	/// </summary>
	public sealed class TraductorInfragistics : EmisorTraza, IConfiguradorIdioma {
		public TraductorInfragistics(IContextoTraza traza) : base(traza) {}

		public void ConfigurarIdioma(ITraductor traductor) {
			Traza.RegistrarSucesoF(AmbitoTraza.Configuracion, "Control library language [{0}]", traductor.CodigoIdioma);
		}
	}
}

using Fenvavik.Aplicacion;
using Fenvavik.Aplicacion.Operacion;
using iDeskAlbum.Configuracion;
using fenvavik.iDesk;
using PhotoProducts.Albums;

namespace iDeskAlbum.Operacion
{
	/// <summary>
	/// Application registered as "iDeskComposer". It keeps the controler, appearance and
	/// localization objects it is given and exposes them read-only.
	/// </summary>
	public sealed class AplicacionIDeskComposer : Aplicacion
	{
		iDeskComposerControler		deskControler;
		iDeskComposerAppearance		deskAppearance;
		iDeskComposerLocalization	deskLocalization;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="configuracion"></param>
		/// <param name="deskControler"></param>
		/// <param name="deskAppearance"></param>
		/// <param name="deskLocalization"></param>
		public AplicacionIDeskComposer(ConfiguracionAplicacion configuracion, iDeskComposerControler deskControler, iDeskComposerAppearance deskAppearance, iDeskComposerLocalization deskLocalization)
			: base("iDeskComposer", configuracion)
		{
			this.deskControler		= deskControler;
			this.deskAppearance		= deskAppearance;
			this.deskLocalization	= deskLocalization;
		}

		/// <summary>
		/// DeskControler
		/// </summary>
		public iDeskComposerControler DeskControler
		{
			get { return this.deskControler; }
		}

		/// <summary>
		/// DeskAppearance
		/// </summary>
		public iDeskComposerAppearance DeskAppearance
		{
			get { return this.deskAppearance; }
		}

		/// <summary>
		/// DeskLocalization
		/// </summary>
		public iDeskComposerLocalization DeskLocalization
		{
			get { return this.deskLocalization; }
		}

		/// <summary>
		/// Obtiene el codigo del idioma con el que se inicia la aplicacion.
		/// </summary>
		/// <returns>Codigo del idioma con el que se inciia la aplicacion</returns>
		protected override string ObtenerIdiomaInicial()
		{
			// A null or empty language code falls back to Spanish ("es").
			if ((this.deskLocalization.LanguageCode == null) || (this.deskLocalization.LanguageCode.Length < 1))
				return "es";
			return this.deskLocalization.LanguageCode;
		}

		protected override ISesionAplicacion IniciarSesion()
		{
			// The controller and the model share the same trace and the same deskControler
			// instance.
			IControlador controlador = new ControladorIDeskComposer(this.Traza, this.deskControler);
			IModelo modelo = new ModeloIDeskComposer(this.Traza, this.deskControler);
			return new SesionAplicacion(this, controlador, modelo);
		}
	}
}

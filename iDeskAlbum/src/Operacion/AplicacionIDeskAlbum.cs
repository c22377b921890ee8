/*
 * Hosts the album variant of the application. The constructor stores the controller, appearance
 * and localization objects it is given, and passes the name "iDeskAlbum" and the configuration to
 * the base Aplicacion. When the base asks for the starting language, the localization's code is
 * used. Starting a session builds a ControladorIDeskAlbum and a ModeloIDeskAlbum that share the
 * application's Traza and the same desk controller, then wraps both in a SesionAplicacion tied to
 * this application.
 */
using System.Windows.Forms;

using Fenvavik.Aplicacion;
using Fenvavik.Aplicacion.Operacion;

using iDeskAlbum.Configuracion;
using iDeskAlbum.Presentacion;
using iDeskAlbum.Operacion;

using fenvavik.iDesk;
using PhotoProducts.Albums;
using fenvavik.ViewInterfaces;

using iDeskAlbum.Presentacion.Vistas;
using Fenvavik.ImageAlbum;

namespace iDeskAlbum.Operacion
{
	public sealed class AplicacionIDeskAlbum : Aplicacion 
	{
		private iDeskAlbumControler deskControler;
		private iDeskAlbumAppearance deskAppearance;
		private iDeskAlbumLocalization deskLocalization;

		public AplicacionIDeskAlbum(ConfiguracionAplicacion configuracion, iDeskAlbumControler deskControler, iDeskAlbumAppearance deskAppearance, iDeskAlbumLocalization deskLocalization) : base("iDeskAlbum", configuracion)
		{
			this.deskControler = deskControler;
			this.deskAppearance = deskAppearance;
			this.deskLocalization = deskLocalization;
		}

		public iDeskAlbumControler DeskControler
		{
			get
			{
				return this.deskControler;
			}
		}

		public iDeskAlbumAppearance DeskAppearance
		{
			get
			{
				return this.deskAppearance;
			}
		}

		public iDeskAlbumLocalization DeskLocalization
		{
			get
			{
				return this.deskLocalization;
			}
		}

		protected override string ObtenerIdiomaInicial()
		{
			string idioma = deskLocalization.LanguageCode;
			// Null and zero-length codes both fall back to "es", but a code made only of spaces is
			// returned unchanged.
			if (idioma == null || idioma.Length < 1)
			{
				return "es";
			}
			return idioma;
		}

		protected override ISesionAplicacion IniciarSesion()
		{
			Controlador controlador = new ControladorIDeskAlbum(Traza, deskControler);
			Modelo modelo = new ModeloIDeskAlbum(Traza, deskControler);
			return new SesionAplicacion(this, controlador, modelo);
		}
	}
}

/*
 * Hosts the gift variant of the application and mirrors the album host with the gift controller,
 * appearance and localization types. It registers with the base Aplicacion under the name
 * "iDeskGift". The starting language comes from the localization's code, or is "es" when that code
 * is null or empty. Each session pairs a ControladorIDeskGift and a ModeloIDeskGift inside a
 * SesionAplicacion.
 */
using fenvavik.iDesk;
using PhotoProducts.Albums;
using Fenvavik.Aplicacion.Operacion;
using Fenvavik.Aplicacion;
using iDeskAlbum.Configuracion;

namespace iDeskAlbum.Operacion 
{
    public sealed class AplicacionIDeskGift : Aplicacion
    {
        private iDeskGiftControler deskControler;
        private iDeskGiftAppearance deskAppearance;
        private iDeskGiftLocalization deskLocalization;

        public AplicacionIDeskGift(ConfiguracionAplicacion configuracion, iDeskGiftControler deskControler, iDeskGiftAppearance deskAppearance, iDeskGiftLocalization deskLocalization)
            : base("iDeskGift", configuracion)
        {
            this.deskControler = deskControler;
            this.deskAppearance = deskAppearance;
            this.deskLocalization = deskLocalization;
        }

        public iDeskGiftControler DeskControler
        {
            get
            {
                return this.deskControler;
            }
        }

        /// <summary>
        /// ModeloIDeskGift reaches this property through its owning application to read the
        /// pre-flight path, level and enabled flag.
        /// </summary>
        public iDeskGiftAppearance DeskAppearance
        {
            get
            {
                return this.deskAppearance;
            }
        }

        public iDeskGiftLocalization DeskLocalization
        {
            get
            {
                return this.deskLocalization;
            }
        }

        protected override string ObtenerIdiomaInicial()
        {
            string idioma = deskLocalization.LanguageCode;
            if (idioma == null || idioma.Length < 1)
            {
                return "es";
            }
            return idioma;
        }

        protected override ISesionAplicacion IniciarSesion()
        {
            // Controller and model get the same iDeskGiftControler instance, so the order, catalog
            // and paths they use come from one object.
            Controlador controlador = new ControladorIDeskGift(Traza, deskControler);
            Modelo modelo = new ModeloIDeskGift(Traza, deskControler);
            return new SesionAplicacion(this, controlador, modelo);

        }

    }
}

/*
 * Specializes the automatic album layout by supplying wizard distributors for sheets and for
 * photos, both built from the base trace context and the photo ordering fixed at construction.
 */
using Fenvavik.ImageAlbum.Catalogacion.Imagenes;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum.Composicion {
    /// <summary>
    /// El motor de la maquetación automática, y osea, el Wizard
    /// </summary>
    public sealed class MaquetadorWizard : MaquetadorALBUMAuto {

        /// <summary>
        /// Set only by the constructor and passed unchanged to both distributors, so sheets and
        /// photos follow the same ordering.
        /// </summary>
        private TipoOrdenacionFotos ordenacionFotos;

        public MaquetadorWizard(IContextoTraza traza, TipoOrdenacionFotos ordenacionFotos) : base(traza) {
            this.ordenacionFotos = ordenacionFotos;
        }

        /// <summary>
        /// The compositor argument is not used by either factory method.
        /// </summary>
        protected override IDistribuidorMaquetacion CrearDistribuidorHojas(CompositorComposicion compositor) {
            return new DistribuidorHojasWizard(Traza, ordenacionFotos);
        }

        protected override IDistribuidorFotosMarcos CrearDistribuidorFotos(CompositorComposicion compositor) {
            return new DistribuidorFotosWizard(Traza, ordenacionFotos);
        }
    }
}

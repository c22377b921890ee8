/*
 * Pairs a saved GDI+ graphics state with the surface that produced it, so a later restore can
 * check that the state belongs to that same surface.
 */
#region

using System.Drawing.Drawing2D;
using Fenvavik.ImageAlbum.Renderizado;

#endregion

namespace Fenvavik.ImageAlbum.Rendering.Gdi {
    public class EstadoSuperficieGdi : IEstadoSuperficie {
        private GraphicsState state;
        private ISuperficieRenderizado superfice;

        /// <summary>
        /// Both values are stored as given; neither is checked for null.
        /// </summary>
        public EstadoSuperficieGdi(ISuperficieRenderizado superfice, GraphicsState state) {
            this.superfice = superfice;
            this.state = state;
        }

        public ISuperficieRenderizado Superficie {
            get { return superfice; }
        }

        public GraphicsState State {
            get { return state; }
        }
    }
}

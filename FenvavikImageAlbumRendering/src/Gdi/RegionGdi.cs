/*
 * Wraps a GDI+ region built from a contour's path, and keeps the contour alongside it. The pair
 * can be cloned or disposed together.
 */
#region

using System;
using System.Drawing;
using Fenvavik.ImageAlbum.Renderizado;

#endregion

namespace Fenvavik.ImageAlbum.Rendering.Gdi {
    public sealed class RegionGdi : IRegionRenderizado, IDisposable {
        private ContornoGdi contorno;
        private Region region;

        /// <summary>
        /// The region is created from the contour's path at construction time.
        /// </summary>
        public RegionGdi(ContornoGdi contorno) {
            region = new Region(contorno.Path);
            this.contorno = contorno;
        }

        public ContornoGdi Contorno {
            get { return contorno; }
        }

        public Region Region {
            get { return region; }
        }

        #region IDisposable Members

        /// <summary>
        /// Only the first call does anything, because the region is set to null. Both references
        /// are cleared.
        /// </summary>
        public void Dispose() {
            if (null != region) {
                region.Dispose();
                region = null;
                contorno = null;
            }
        }

        /// <summary>
        /// Builds a new region from a clone of the contour, so disposing one instance leaves the
        /// other usable.
        /// </summary>
        public RegionGdi Clone() {
            return new RegionGdi(contorno.Clone());
        }

        #endregion
    }
}

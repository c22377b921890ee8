/*
 * Holds a template layout's horizontal and vertical frame counts, its bit mask, and a usage
 * counter that callers can set.
 */
using System.Collections;

namespace Fenvavik.ImageAlbum
{
    public sealed class InfoLayoutPlantilla
    {
        private int marcosV;
        private int marcosH;
        private int cuentaUso;
        private BitArray layoutMask;

        /// <summary>
        /// Takes the horizontal count before the vertical one, and keeps the passed mask reference
        /// without copying it.
        /// </summary>
        public InfoLayoutPlantilla(int marcosH, int marcosV, BitArray layoutMask)
        {
            this.layoutMask = layoutMask;
            this.marcosH = marcosH;
            this.marcosV = marcosV;
        }

        public int CuentaUso
        {
            get { return cuentaUso; }
            set{ cuentaUso = value; }
        }

        public int MarcosV
        {
            get { return marcosV; }
        }

        public int MarcosH
        {
            get { return marcosH; }
        }

        public BitArray LayoutMask
        {
            // Each read builds a new BitArray from the stored mask, so changes to the returned
            // array do not reach the stored mask.
            get { return new BitArray(this.layoutMask); }
        }
    }
}

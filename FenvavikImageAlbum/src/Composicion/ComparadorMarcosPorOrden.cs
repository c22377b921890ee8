using System;
using System.Collections;

namespace Fenvavik.ImageAlbum.Composicion
{
    /// <summary>
    /// Proporciona la implementación del interfaz <see cref="System.Collections.IComparer"/>
    /// que compara y ordena marcos de fotos y textos.
    /// </summary>
    public sealed class ComparadorMarcosPorOrden : Fenvavik.ImageAlbum.ComparadorFigurasPorOrden, IComparadorMarcos, IComparer
    {
        #region Propiedades heredadas

        /// <summary>
        /// Compara dos marcos de fotos o textos sobre la misma hoja.
        /// </summary>
        /// <param name="x">Figura <see cref="MarcoComposicion"/> representando una foto o un bloque de texto.</param>
        /// <param name="y">Otra figura.</param>
        /// <returns>
        /// Devuelve los valores -1 si la primera es anterior en el orden establecido, si no,
        /// 1 si es posterior y 0 si están situadas en la misma posición.
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Cualquiera de los dos argumentos no es de tipo <see cref="MarcoComposicion"/>.
        /// </exception>
        public int Compare(Object x, Object y)
        {
            // Null entries sort before any frame, and two nulls are equal, so a list holding nulls
            // can still be sorted.
            if (x == null && y == null)
            {
                return 0;
            }

            if (x == null)
            {
                return -1;
            }
            else if (y == null)
            {
                return 1;
            }

            MarcoComposicion marcoX = x as MarcoComposicion;
            MarcoComposicion marcoY = y as MarcoComposicion;

            // Anything that is not a MarcoComposicion is rejected rather than ordered arbitrarily.
            if (marcoX == null || marcoY == null)
            {
                throw new ArgumentException();
            }

            // The design is taken from x's sheet only. Frames compared in one sort are expected to
            // share a sheet, otherwise y is measured against x's centre.
            this.EstablecerDiseño(marcoX.Hoja.ObtenerDiseño());
            return this.CompararFiguras(marcoX.Figura, marcoY.Figura);
        }
        #endregion
    }
}

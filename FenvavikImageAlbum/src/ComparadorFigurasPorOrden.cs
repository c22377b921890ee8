/*
 * Orders the photo and text frames of a design for sorting. CompararFiguras picks one rule for
 * each pair. If either figure has a positive Orden, that explicit order decides. Otherwise, with
 * more than one page per sheet, figures are grouped by which side of the sheet centre their left
 * edge lies on, then by position. With one page per sheet, position alone decides.
 * EstablecerDiseño must be called first, because the two-page rule reads the sheet centre it
 * stores.
 */
using System;

using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum
{
    /// <summary>
    /// Compara y ordena las figuras (marcos de fotos y textos) de un diseño.
    /// </summary>
    public class ComparadorFigurasPorOrden
    {
        #region Variables locales

        /// <summary>
        /// Sheet centre taken from the design; only Compare_2 reads it.
        /// </summary>
        private CentroDiseño centroDiseño;
        /// <summary>
        /// Stays 0 until EstablecerDiseño runs, which sends every position comparison to Compare_1.
        /// </summary>
        private int paginasPorHoja;

        #endregion

        #region Funciones públicas

        /// <summary>
        /// Inicializa el comparador para el diseño o página especificado.
        /// </summary>
        /// <param name="diseño">Diseño o página.</param>
        /// <exception cref="System.ArgumentNullException">
        /// Parámetro <paramref name="diseño"/> <see cref="Null"/> [Nothing].
        /// </exception>
        public void EstablecerDiseño(Diseño diseño)
        {
            if (diseño == null)
            {
                throw new ArgumentNullException("diseño");
            }

            this.centroDiseño = diseño.ObtenerCentroDiseño();
            this.paginasPorHoja = diseño.PaginasPorHoja;
        }

        /// <summary>
        /// Compara las figuras especificadas.
        /// </summary>
        /// <param name="figuraX">Figura.</param>
        /// <param name="figuraY">Otra figura.</param>
        /// <returns>Devuelve lo establecido según las posiciones relativas de las dos figuras.</returns>
        /// <exception cref="System.ArgumentException">
        /// Cualquiera de los dos argumentos es <see cref="Null"/> [Nothing].
        /// </exception>
        public int CompararFiguras(Figura figuraX, Figura figuraY)
        {
            if (figuraX == null || figuraY == null)
            {
                throw new ArgumentException();
            }

            // An explicit order on either figure outranks position, even when the other figure has
            // none.
            if (figuraX.Orden > 0 || figuraY.Orden > 0)
            {
                return Compare_Orden(figuraX, figuraY);
            }
            else if (this.paginasPorHoja > 1)
            {
                return Compare_2(figuraX, figuraY);
            }
            else
            {
                return Compare_1(figuraX, figuraY);
            }
        }

        #endregion

        #region Comparar elementos

        private int Compare_Orden(Figura figuraX, Figura figuraY)
        {
            int ordenX = figuraX.Orden;
            int ordenY = figuraY.Orden;

            // Figures without a positive Orden sort after those that have one. For example, Orden
            // 0 against Orden 3 returns 1, which places the unordered figure last; two equal
            // positive values return 0.
            if (ordenX < 1)
            {
                return 1;
            }
            else if (ordenY < 1)
            {
                return -1;
            }

            if (ordenX > ordenY)
            {
                return 1;
            }
            else if (ordenX < ordenY)
            {
                return -1;
            }

            return 0;
            }

        private int Compare_2(Figura figuraX, Figura figuraY)
        {
            System.Drawing.RectangleF cajaX = figuraX.CajaF;
            System.Drawing.RectangleF cajaY = figuraY.CajaF;

            // Left page before right page: a box whose X lies beyond the sheet centre comes after
            // one at or before it. For example, with a centre X of 100, boxes at X 150 and 20
            // return 1, while boxes on the same side fall through to the Y and X tests.
            if (cajaX.X > this.centroDiseño.hoja.X)
            {
                if (cajaY.X <= this.centroDiseño.hoja.X)
                {
                    return 1;
                }
            }
            else if (cajaY.X > this.centroDiseño.hoja.X)
            {
                return -1;
            }

            // Smaller Y comes first, then smaller X; boxes at the same point return 0.
            if (cajaX.Y > cajaY.Y)
            {
                return 1;
            }
            else if (cajaX.Y < cajaY.Y)
            {
                return -1;
            }

            if (cajaX.X > cajaY.X)
            {
                return 1;
            }
            else if (cajaX.X < cajaY.X)
            {
                return -1;
            }

            return 0;
        }

        private int Compare_1(Figura figuraX, Figura figuraY)
        {
            System.Drawing.RectangleF cajaX = figuraX.CajaF;
            System.Drawing.RectangleF cajaY = figuraY.CajaF;

            // Same row-then-column order as Compare_2, without the split by page.
            if (cajaX.Y > cajaY.Y)
            {
                return 1;
            }
            else if (cajaX.Y < cajaY.Y)
            {
                return -1;
            }

            if (cajaX.X > cajaY.X)
            {
                return 1;
            }
            else if (cajaX.X < cajaY.X)
            {
                return -1;
            }

            return 0;
        }

        #endregion
    }
}

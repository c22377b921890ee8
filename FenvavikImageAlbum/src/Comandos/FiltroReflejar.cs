using Fenvavik.ImageAlbum.Filtros;
using Fenvavik.ImageAlbum.Figuras;

namespace Fenvavik.ImageAlbum.Comandos
{
    /// <summary>
    /// Filtro que permite reflejar una lista de figuras.
    /// </summary>
    internal sealed class FiltroReflejar : IFiltroDiseño, IFiltroCapa, IFiltroFigura
    {
        /// <summary>
        /// Punto central de la hoja .
        /// </summary>
        private readonly System.Drawing.PointF centroHoja;

        /// <summary>
        /// Inicializa una nueva instancia de la clase FiltroReflejar.
        /// </summary>
        public FiltroReflejar(Diseño diseño)
        {
            // The sheet centre is captured once here, and ReiniciarFiltro does not refresh it.
            CentroDiseño centroDiseño = diseño.ObtenerCentroDiseño();
            centroHoja = centroDiseño.hoja;
        }

        /// <summary>
        /// Reinicia el filtro para todo el diseño.
        /// </summary>
        /// <param name="diseño">Diseño del cliente.</param>
        public void ReiniciarFiltro(Diseño diseño)
        {
        }

        /// <summary>
        /// Indica si el filtro debe incluir la capa del diseño.
        /// </summary>
        /// <param name="capa">Capa a revisar.</param>
        /// <returns>Devuelve true si la capa es de imagenes o textos; en cualquier otro caso devuelve false.</returns>
        public bool IncluirCapa(Capa capa)
        {
            return CapasConocidas.EsCapaDeImagenesOTexto(capa.Clave);
        }

        /// <summary>
        /// Indica si el filtro debe incluir la figura.
        /// </summary>
        /// <param name="figura">Figura a revisar.</param>
        /// <returns>
        /// <para>Refleja la figura respecto al centro de la hoja si queda entera a un lado; devuelve siempre true.</para>
        /// <para>No refleja figuras que no sean de imagenes o textos.</para>
        /// </returns>
        public bool IncluirFigura(Figuras.Figura figura)
        {
            System.Drawing.RectangleF bounds = figura.CajaF;
            // A figure whose edge lies exactly on the centre counts as being wholly on that side.
            if (bounds.Right <= centroHoja.X)
            {
                System.Drawing.PointF centroFigura = figura.ObtenerCentro();
                // Mirrors the centre across the sheet centre: it ends at 2·centro − x. With the
                // sheet centre at 500 and the figure centre at 200, the move is 600, so the figure
                // centre lands at 800.
                figura.Mover(new System.Drawing.SizeF(2 * (centroHoja.X - centroFigura.X), 0));
                if (!figura.EsFiguraOrtogonal())
                {
                    float angulo = figura.ObtenerAngulo();
                    // Rotating by minus twice the current angle leaves the figure at the negated
                    // angle, so the result is mirrored.
                    figura.Rotar(Presentacion.TipoAsa.Centro, -2 * angulo, true);
                }
                return true;
            }
            else if (bounds.Left >= centroHoja.X)
            {
                System.Drawing.PointF centroFigura = figura.ObtenerCentro();
                // This is the same 2·(centro − x) shift written from the right side. A figure
                // centre at 700 with the sheet centre at 500 moves −400 and lands at 300.
                figura.Mover(new System.Drawing.SizeF(-2 * (centroFigura.X - this.centroHoja.X), 0));
                if (!figura.EsFiguraOrtogonal())
                {
                    float angulo = figura.ObtenerAngulo();
                    figura.Rotar(Presentacion.TipoAsa.Centro, -2 * angulo, true);
                }
                return true;
            }
            // Figures crossing the centre stay unchanged but are still included.
            return true;
        }
    }
}

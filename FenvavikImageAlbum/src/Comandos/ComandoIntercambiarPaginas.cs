/*
 * Mirrors each image or text figure that lies wholly on one side of the sheet's horizontal centre
 * onto the other side, which swaps the content of the left and right pages. Nuevo collects
 * candidates with FiltroIntercambiar in non-applying mode and opens a TransaccionEstado over them.
 * AlConfirmar later runs the same filter in applying mode over those affected figures, inside
 * paired edit and selection sessions. Figures that straddle the centre line are neither collected
 * nor moved.
 */
using System.Collections;
using System.Drawing;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.ImageAlbum.Filtros;
using Fenvavik.ImageAlbum.Presentacion;
using Fenvavik.ImageAlbum.Transacciones;

namespace Fenvavik.ImageAlbum.Comandos
{
    /// <summary>
    /// Comando que intercambia las páginas de un diseño.
    /// </summary>
    public sealed class ComandoIntercambiarPaginas : ComandoReversible
    {
        public ComandoIntercambiarPaginas(VistaEditable vista, ITransaccion transaccion)
            : base(typeof(ComandoIntercambiarPaginas).Name, vista, transaccion)
        {
        }

        public static ComandoIntercambiarPaginas Nuevo(VistaEditable vista)
        {
            // The figures are gathered before the transaction starts because ComenzarTransaccion
            // receives them as the set the command affects.
            Figura[] figuras = SeleccionarFiguras(vista.Diseño);
            ITransaccion transaccion = vista.DiseñoEditable.ComenzarTransaccion(typeof(TransaccionEstado), vista, figuras);
            return new ComandoIntercambiarPaginas(vista, transaccion);
        }

        protected override void AlConfirmar()
        {
            bool cambioEdicion;
            this.Vista.ComenzarEdicion(out cambioEdicion);

            bool cambioSeleccion;
            this.Vista.ComenzarSeleccion(out cambioSeleccion);

            // The selection is emptied before figures move, and the change flag is passed by ref
            // so FinalizarSeleccion learns whether anything was deselected.
            this.Vista.VaciarSeleccion(ref cambioSeleccion);

            IntercambiarFiguras(this.Vista.Diseño, this.FigurasAfectadas);

            // The flag is forced to true so FinalizarEdicion always reports an edit, whatever
            // ComenzarEdicion returned.
            cambioEdicion = true;
            this.Vista.FinalizarEdicion(cambioEdicion);
            this.Vista.FinalizarSeleccion(cambioSeleccion);
        }

        /// <summary>
        /// Selecciona todas las figuras de imagen y de texto que puedan intercambiarse.
        /// </summary>
        /// <param name="diseño">Diseño a tener en cuenta</param>
        private static Figura[] SeleccionarFiguras(Diseño diseño)
        {
            ArrayList figuras = new ArrayList();

            // With aplicar false, IncluirFigura only classifies figures, so the search leaves the
            // design untouched.
            FiltroIntercambiar filtro = new FiltroIntercambiar(diseño, false);
            BusquedaDiseño busqueda = new BusquedaDiseño(diseño, filtro);
            Figura figura;
            while (busqueda.BuscarFigura(out figura))
            {
                figuras.Add(figura);
            }

            return (Figura[])figuras.ToArray(typeof(Figura));
        }

        private static void IntercambiarFiguras(Diseño diseño, ColeccionFigurasAfectadas figuras)
        {
            // A new filter recomputes the sheet centre from the design as it stands at
            // confirmation time.
            FiltroIntercambiar filtro = new FiltroIntercambiar(diseño, true);
            figuras.ForEach(filtro);
        }

        /// <summary>
        /// Filtro de selección de figuras que puedan intercambiarse.
        /// </summary>
        private sealed class FiltroIntercambiar : IFiltroDiseño, IFiltroCapa, IFiltroFigura
        {
            /// <summary>
            /// This is captured once in the constructor, which is why ReiniciarFiltro has nothing
            /// to reset.
            /// </summary>
            private readonly PointF centroHoja;

            /// <remarks>
            /// Si aplicar vale true, intercambia las figuras encontradas.
            /// Si aplicar vale false, simplemente selecciona las figuras.
            /// </remarks>
            private readonly bool aplicar;

            public FiltroIntercambiar(Diseño diseño, bool aplicar)
            {
                CentroDiseño puntos = diseño.ObtenerCentroDiseño();
                this.centroHoja = puntos.hoja;

                this.aplicar = aplicar;
            }

            public void ReiniciarFiltro(Diseño diseño)
            {
            }

            public bool IncluirCapa(Capa capa)
            {
                // Only layers that pass this check are searched, so figures on any other layer are
                // never swapped.
                return (CapasConocidas.EsCapaDeImagenesOTexto(capa.Clave));
            }

            public bool IncluirFigura(Figura figura)
            {
                // The decision uses the bounding box, but the move uses the figure's centre.
                RectangleF bounds = figura.CajaF;

                // página par
                if (bounds.Right <= centroHoja.X)
                {
                    if (this.aplicar)
                    {
                        PointF p = figura.ObtenerCentro();
                        // The move reflects the figure's centre across the sheet centre. For
                        // example, with the centre at X=100 and a figure centred at 40, the offset
                        // is 2·(100−40)=120, so the figure ends up centred at 160.
                        figura.Mover(new SizeF(2 * (centroHoja.X - p.X), 0));

                        if (!figura.EsFiguraOrtogonal())
                        {
                            float ang = figura.ObtenerAngulo();
                            // Rotating by minus twice its own angle leaves the figure at the
                            // negated angle, so its tilt is mirrored too.
                            figura.Rotar(TipoAsa.Cuerpo, -2 * ang, true);
                        }
                    }
                    return true;
                }

                // página impar
                if (bounds.Left >= centroHoja.X)
                {
                    if (this.aplicar)
                    {
                        PointF p = figura.ObtenerCentro();
                        // This is the same reflection written from the right side. With the centre
                        // at 100 and a figure centred at 170, the offset is −2·(170−100)=−140,
                        // which gives 30.
                        figura.Mover(new SizeF(-2 * (p.X - centroHoja.X), 0));

                        if (!figura.EsFiguraOrtogonal())
                        {
                            float ang = figura.ObtenerAngulo();
                            // As on the left page, the tilt is negated so the figure is mirrored
                            // rather than only translated.
                            figura.Rotar(TipoAsa.Cuerpo, -2 * ang, true);
                        }
                    }
                    return true;
                }

                // a caballo
                return false;
            }
        }
    }
}

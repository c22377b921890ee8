/*
 * Moves photo and text frames that overlap no paper-layer area onto the nearest such area.
 * OrganizarMarcos reads the design of the given sheet and stops when it has no paper figures.
 * OrganizarMarcosEnAreas then tests each frame from the photo and text layers with
 * RequiereReubicar. Only when at least one frame lies outside every area does it open an edit
 * session and let ReubicarMarcos move those frames, with nearness measured between centre points.
 */
using System;
using System.Collections;
using Fenvavik.ImageAlbum.Figuras;
using Fenvavik.Geometria;
using Fenvavik.Geometria.Algoritmos;

namespace Fenvavik.ImageAlbum.Composicion
{
    /// <summary>
    /// Se encarga de recolocar marcos de fotos o textos, que hayan podido quedar fuera de los
    /// límites de su área correspondiente.
    /// </summary>
    public sealed class OrganizadorMarcosAlbum : IOrganizadorMarcosHoja
    {
        #region Función principal

        /// <summary>
        /// Recolocar marcos de fotos o textos fuera de los límites de su área correspondiente.
        /// </summary>
        /// <param name="hoja">Hoja [sobre el lienzo] sobre la que se ha compuesto un álbum.</param>
        /// <exception cref="System.ArgumentNullException">
        /// Parámetro <paramref name="hoja"/> <see cref="Null"/> [Nothing].
        /// </exception>
        public void OrganizarMarcos(PaginaComposicionBase hoja)
        {
            if (hoja == null)
            {
                throw new ArgumentNullException();
            }

            Diseño diseño = hoja.ObtenerDiseño();
            Figura[] areas = diseño.ObtenerFigurasCapas(CapasConocidas.Papel);

            // With no paper areas there is nothing to test against or move to, so the frames are
            // left as they are.
            if (areas.Length > 0)
            {
                OrganizarMarcosEnAreas(diseño, areas);
            }
        }

        private static void OrganizarMarcosEnAreas(Diseño diseño, Figura[] areas)
        {
            Figura[] marcos = diseño.ObtenerFigurasCapas(CapasConocidas.Fotos, CapasConocidas.Textos);

            if (marcos.Length < 1)
            {
                return;
            }

            // Frames are gathered first so the edit session is opened only when something will
            // actually move.
            ArrayList reubicables = new ArrayList();

            for (int i = 0; i < marcos.Length; i++)
            {
                Figura marco = marcos[i];

                if (RequiereReubicar(marco, areas))
                {
                    reubicables.Add(marco);
                }
            }

            if (reubicables.Count < 1)
            {
                return;
            }

            // The out flag from ComenzarEdicion is passed unchanged to FinalizarEdicion, so both
            // calls work with the same session state.
            bool esSesionEdicionExistente;
            diseño.ComenzarEdicion(out esSesionEdicionExistente);
            OrganizadorMarcosAlbum.ReubicarMarcos(reubicables, areas);
            diseño.FinalizarEdicion(esSesionEdicionExistente);
        }

        private static bool ReubicarMarcos(IList marcos, Figura[] areas)
        {
            bool esCambios = false;

            for (int m = 0; m < marcos.Count; m++)
            {
                Figura figuraMarco = (Figura)marcos[m];
                System.Drawing.PointF centroMarco = figuraMarco.ObtenerCentro();
                
                Figura areaMasCercana = null;
                // Starting at float.MaxValue lets the first measured area become the candidate;
                // the strict comparison keeps the earlier area on ties.
                float distanciaMin = float.MaxValue;

                for (int a = 0; a < areas.Length; a++)
                {
                    Figura area = areas[a];
                    float distanciaArea = Distancia.CalcularDistancia(centroMarco, area.ObtenerCentro());

                    if (distanciaArea < distanciaMin)
                    {
                        distanciaMin = distanciaArea;
                        areaMasCercana = area;
                    }
                }

                if (areaMasCercana != null)
                {
                    // The frame is placed using the centre of its nearest area, however far away
                    // that area is.
                    figuraMarco.Ubicar(areaMasCercana.ObtenerCentro());
                    esCambios = true;
                }
            }

            return esCambios;
        }

        /// <summary>
        /// Returns false as soon as any area's outline collides with the frame's, so a frame
        /// touching even one area stays put; it returns true only when no area collides.
        /// </summary>
        private static bool RequiereReubicar(Figura marco, Figura[] areas)
        {
            Coordenada[] coordMarco = marco.ObtenerCoordenadas();
            Caja caja = marco.ObtenerCaja();

            for (int i = 0; i < areas.Length; i++)
            {
                Figura area = areas[i];

                if (ColisionSuperficie.Existe(area.ObtenerCoordenadas(), area.ObtenerCaja(),
                    coordMarco, caja))
                {
                    return false;
                }
            }

            return true;
        }
        #endregion
    }
}

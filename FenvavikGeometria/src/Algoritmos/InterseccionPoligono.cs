/*
 * Clips a subject polygon against the area bounded by consecutive clip vertices, cutting it by one
 * half-plane per clip edge. Clip vertices come from the constructors, AddEdge and AddEdges, and
 * each change resets the cached orientation. ClipCoords first turns the clip vertices clockwise.
 * It then passes the subject through each edge in turn, swapping two lists between passes.
 * ClipRing also closes the result by repeating its first vertex.
 */
using System;
using System.Drawing;
using System.Collections;

using Fenvavik.Util;

namespace Fenvavik.Geometria.Algoritmos
{
    public class InterseccionPoligono
    {
        /// <summary>
        /// Stores the line through two vertices as a*x + b*y + c = 0. For (0,0) to (1,0), a = 0, b
        /// = -1 and c = 0, so inside means y &lt; 0, the right-hand side of the direction of
        /// travel.
        /// </summary>
        private sealed class HalfPlaneEdge
        {
            private readonly double a;
            private readonly double b;
            private readonly double c;

            public HalfPlaneEdge(Coordenada point1, Coordenada point2)
            {
                a = point2.Y - point1.Y;
                b = point1.X - point2.X;
                c = -a*point1.X - b*point1.Y;
            }

            public bool IsInsideHalfPlane(Coordenada point)
            {
                double result = a*point.X + b*point.Y + c;
                // The comparison is strict, so points exactly on the line count as outside.
                return result > 0.0;
            }

            /// <summary>
            /// Intersects this line with the line through the given points by Cramer's rule, where
            /// num2 is the reciprocal determinant. It is called only when the endpoints fall on
            /// different sides, so the lines are never parallel and the determinant is nonzero.
            /// </summary>
            public Coordenada ComputeIntersectionPoint(Coordenada point1, Coordenada point2)
            {
                double deltax1 = point1.X - point2.X;
                double deltay1 = point2.Y - point1.Y;
                double num = -deltay1 * point1.X - deltax1 * point1.Y;
                double num2 = 1.0 / (deltax1 * a - b * deltay1);
                double X = (b*num - deltax1*c)*num2;
                double Y = (deltay1*c - a*num)*num2;
                return new Coordenada(X, Y);
            }
        }

        private readonly ArrayList edges;
        /// <summary>
        /// Set back to Desconocida on every change, so NormalizeEdges checks the vertices again.
        /// </summary>
        private TipoOrientacion edgesOrientation;

        public InterseccionPoligono()
        {
            edgesOrientation = TipoOrientacion.Desconocida;
            edges = new ArrayList();
        }

        public InterseccionPoligono(PointF[] edges)
        {
            if (edges == null) throw new ArgumentNullException("edges");

            Coordenada[] coordinadas = Coordenada.ObtenerCoordenadas(edges);
            this.edges = new ArrayList(coordinadas);
            edgesOrientation = TipoOrientacion.Desconocida;
        }

        public InterseccionPoligono(Coordenada[] edges)
        {
            if (edges == null) throw new ArgumentNullException("edges");

            this.edges = new ArrayList(edges);
            edgesOrientation = TipoOrientacion.Desconocida;
        }

        public void AddEdge(Segmento edge)
        {
            if (edge == null) throw new ArgumentNullException("edge");

            edges.Add(edge.A.Clone());
            edges.Add(edge.B.Clone());
            edgesOrientation = TipoOrientacion.Desconocida;
        }

        public void AddEdges(Coordenada[] edges)
        {
            if (edges == null) throw new ArgumentNullException("edges");

            this.edges.AddRange(edges);
            edgesOrientation = TipoOrientacion.Desconocida;
        }

        /// <summary>
        /// Judges orientation from the first three vertices only. It returns false for fewer than
        /// three vertices, or when the vertices are still counter-clockwise after reversing, and
        /// ClipCoords then returns an empty array. Any result other than AntiHoraria is accepted.
        /// </summary>
        private bool NormalizeEdges()
        {
            if (TipoOrientacion.Horaria == edgesOrientation) return true;

            int n = edges.Count;
            if (n < 3) return false;

            Coordenada a = (Coordenada)edges[0];
            Coordenada b = (Coordenada)edges[1];
            Coordenada c = (Coordenada)edges[2];
            edgesOrientation = Orientacion.DeterminarOrientacion(a, b, c);

            if (TipoOrientacion.AntiHoraria == edgesOrientation)
            {
                edges.Reverse();
                a = (Coordenada)edges[0];
                b = (Coordenada)edges[1];
                c = (Coordenada)edges[2];
                edgesOrientation = Orientacion.DeterminarOrientacion(a, b, c);
                if (TipoOrientacion.AntiHoraria == edgesOrientation) return false;
            }

            return true;
        }

        public PointF[] ClipCoords(PointF[] pts)
        {
            Coordenada[] coordenadas = Coordenada.ObtenerCoordenadas(pts);
            Coordenada[] clippedCoords = ClipCoords(coordenadas);
            return Coordenada.ToPointF(clippedCoords);
        }

        public PointF[] ClipRing(PointF[] pts)
        {
            Coordenada[] coordenadas = Coordenada.ObtenerCoordenadas(pts);
            Coordenada[] clippedCoords = ClipCoords(coordenadas);
            Coordenada[] ring = MakeRing(clippedCoords);
            return Coordenada.ToPointF(ring);
        }

        public Coordenada[] ClipRing(Coordenada[] coords)
        {
            Coordenada[] clippedCoords = ClipCoords(coords);
            return MakeRing(clippedCoords);
        }

        /// <summary>
        /// Closes a ring, turning [A,B,C] into [A,B,C,A]. Input with fewer than three coordinates,
        /// or whose last coordinate Equals its first, comes back unchanged.
        /// </summary>
        private static Coordenada[] MakeRing(Coordenada[] coords)
        {
            int coordsCount = coords.Length;
            if (coordsCount < 3) return coords;

            Coordenada firstCoord = coords[0];
            Coordenada lastCoord = coords[coordsCount - 1];
            if (firstCoord.Equals(lastCoord)) return coords;

            ArrayList ringCoords = new ArrayList(coordsCount + 1);
            ringCoords.AddRange(coords);
            ringCoords.Add(firstCoord);
            return (Coordenada[])ringCoords.ToArray(typeof (Coordenada));
        }

        public Coordenada[] ClipCoords(Coordenada[] coords)
        {
            if (coords == null) throw new ArgumentNullException("coords");
            if (!NormalizeEdges()) return new Coordenada[0];

            // The coordinates are copied into a new list, so clearing it between passes leaves the
            // caller's array intact.
            ArrayList inputPoly = new ArrayList(coords);
            ArrayList clippedPoly = new ArrayList();

            int numPairs = edges.Count;
            int i = 0;
            // Each pass clips against the edge from edges[i] to edges[i+1], giving numPairs - 1
            // passes, with no edge from the last vertex back to the first. Even passes read
            // inputPoly and write clippedPoly, and odd passes do the reverse. Each pass empties
            // its source, which becomes the next target.
            for (int j = 1; j < numPairs; j++)
            {
                Coordenada point1 = (Coordenada) edges[i];
                Coordenada point2 = (Coordenada) edges[j];
                if ((i & 0x01) == 0)
                {
                    ClipAgainstEdge(new HalfPlaneEdge(point1, point2), inputPoly, clippedPoly);
                }
                else
                {
                    ClipAgainstEdge(new HalfPlaneEdge(point1, point2), clippedPoly, inputPoly);
                }

                ++i;
            }

            // The last pass has index numPairs - 2, so for an even count the result is in
            // clippedPoly. For example, 4 vertices give passes 0, 1 and 2, and pass 2 writes
            // clippedPoly.
            return (0 == (numPairs & 0x01))
                ? (Coordenada[])clippedPoly.ToArray(typeof (Coordenada))
                : (Coordenada[])inputPoly.ToArray(typeof (Coordenada));
        }

        /// <summary>
        /// Appends the part of inputPoly inside the edge to clippedPoly, which must start empty,
        /// then clears inputPoly.
        /// </summary>
        private static void ClipAgainstEdge(HalfPlaneEdge edge, IList inputPoly, IList clippedPoly)
        {
            int numVerts = inputPoly.Count;
            // With fewer than two vertices, both lists are emptied, so every later pass also
            // yields nothing.
            if (numVerts < 2)
            {
                inputPoly.Clear();
                clippedPoly.Clear();
                return;
            }

            // Starting from the last vertex pairs it with the first, so the subject's closing side
            // is clipped too.
            int i = numVerts - 1;
            Coordenada prevPoint = (Coordenada) inputPoly[i];
            foreach (Coordenada currPoint in inputPoly)
            {
                bool currInside = edge.IsInsideHalfPlane(currPoint);
                bool prevInside = edge.IsInsideHalfPlane(prevPoint);
                // Inside to inside keeps the vertex, leaving keeps only the crossing, entering
                // keeps the crossing and then the vertex, and outside to outside adds nothing.
                if (prevInside && currInside)
                {
                    clippedPoly.Add(currPoint);
                }
                else if (prevInside && !currInside)
                {
                    Coordenada cross = edge.ComputeIntersectionPoint(currPoint, prevPoint);
                    clippedPoly.Add(cross);
                }
                else if (!prevInside && currInside)
                {
                    Coordenada cross = edge.ComputeIntersectionPoint(prevPoint, currPoint);
                    clippedPoly.Add(cross);
                    clippedPoly.Add(currPoint);
                }

                prevPoint = currPoint;
            }

            inputPoly.Clear();
        }
    }
}

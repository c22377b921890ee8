/*
 * Builds a clip outline as a GDI+ path. Each added ellipse or polygon is drawn into a temporary
 * path, rotated by the stored angle about the stored centre, and then appended. The offset is only
 * stored and exposed, never applied here. After Dispose, Path returns null.
 */
#region

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Fenvavik.ImageAlbum.Renderizado;

#endregion

namespace Fenvavik.ImageAlbum.Rendering.Gdi {
    /// <summary>
    /// Contorno GDI+: las formas que se le añaden quedan giradas el ángulo dado alrededor del
    /// centro. El desplazamiento no se aplica al camino; la superficie lo aplica al recortar.
    /// </summary>
    public sealed class ContornoGdi : IContornoRenderizado {
        private GraphicsPath path = new GraphicsPath();
        private PointF centro;
        private float angulo;
        private SizeF offset;

        public ContornoGdi(PointF centro, float angulo, SizeF offset) {
            this.centro = centro;
            this.angulo = angulo;
            this.offset = offset;
        }

        public GraphicsPath Path {
            get { return path; }
        }

        public SizeF Offset {
            get { return offset; }
        }

        public bool TieneOffset {
            get { return !offset.IsEmpty; }
        }

        public void AddEllipse(RectangleF caja) {
            using (GraphicsPath forma = new GraphicsPath()) {
                forma.AddEllipse(caja);
                Agregar(forma);
            }
        }

        /// <summary>
        /// cajaOrtogonal is not read; the polygon comes only from the vertices.
        /// </summary>
        public void AddPolygon(RectangleF cajaOrtogonal, PointF[] vertices) {
            using (GraphicsPath forma = new GraphicsPath()) {
                forma.AddPolygon(vertices);
                Agregar(forma);
            }
        }

        private void Agregar(GraphicsPath forma) {
            // A zero angle skips the matrix. With an angle of 90 about centre (10,10), the point
            // (20,10) moves to (10,20).
            if (0f != angulo) {
                using (Matrix giro = new Matrix()) {
                    giro.RotateAt(angulo, centro);
                    forma.Transform(giro);
                }
            }
            // Passing false keeps each shape as its own figure instead of connecting it to the
            // previous one.
            path.AddPath(forma, false);
        }

        public ContornoGdi Clone() {
            ContornoGdi copia = new ContornoGdi(centro, angulo, offset);
            // The copy's fresh empty path is disposed before the cloned path replaces it, so the
            // two contours own separate paths.
            copia.path.Dispose();
            copia.path = (GraphicsPath) path.Clone();
            return copia;
        }

        public void Dispose() {
            if (null != path) {
                path.Dispose();
                path = null;
            }
        }
    }
}

using System;
using System.Drawing;

using Fenvavik.MediaManager.Utilities;

namespace Fenvavik.MediaManager.Utilities
{
    /// <summary>Provides useful methods for the manipulation of laborious geometry
    /// types.</summary>
    public sealed class GeometryUtils
    {
        private GeometryUtils() {}


        /// <summary>Defines the vertices that define the specified rectangle
        /// rotated by the specified angle, around the midpoint of the
        /// rectangle. Returned vertices are in ClockWise direction, starting
        /// with the point P0 which is at up-left corner before rotation; thus
        /// the resulting vertices may describe a rotated rectangle.</summary>
        /// <param name="rect">Describes the rectangle to be rotated.</param>
        /// <param name="angle">Rotation angle, in degrees, positive in
        /// ClockWise direction.</param>
        /// <returns>A collection of five points P0, P1, P2, P3 and P0, which
        /// describe a rectangle that was obtained after rotating the specified
        /// rectangle around it's center by the specified angle in ClockWise
        /// direction.</returns>
        /// <example>For instance, for rotatin a rectangle 4 points angle in
        /// ClockWise direction, the first point is the unrotated up-left
        /// corner.</example>
        public static PointF[] RotateRectangle(RectangleF rect, float angle) {
            // Five points, with the first repeated at the end, so the array draws as a closed
            // polygon.
            PointF[] v = new PointF[] {
                new PointF(rect.X,              rect.Y),
                new PointF(rect.X + rect.Width, rect.Y),
                new PointF(rect.X + rect.Width, rect.Y + rect.Height),
                new PointF(rect.X,              rect.Y + rect.Height),
                new PointF(rect.X,              rect.Y)
            };
            // The rotation pivots on the rectangle's center.
            PointF center = new PointF(
                    rect.X + rect.Width/2, rect.Y + rect.Height/2);

            RotateVertices(center, v, angle);
            return v;
        }


        /// <summary>Determines the vertices in ClockWise direction, starting
        /// with the point P0 which is at up-left corner before rotation.</summary>
        /// <param name="centerX">The X coordinate of the central point about
        /// which the the specified collection of vertices were or will be
        /// determined.</param>
        /// <param name="centerY">The Y coordinate of the central point about
        /// which the the specified collection of vertices were or will be
        /// determined.</param>
        /// <param name="width">The width of the rectangle.</param>
        /// <param name="height">The height of the rectangle.</param>
        /// <param name="angle">Rotation angle, in degrees.</param>
        /// <example>For instance, for rotatin a rectangle 4 points angle in
        /// ClockWise direction, the first point is the unrotated up-left
        /// corner.</example>
        public static PointF[] GetVertices(float centerX, float centerY,
                float width, float height, float angle) {
            // A non-positive size yields the shared empty array, never null; callers must not
            // write into it.
            if (width <= 0 || height <= 0)
                { return EmptyVertices; }

            // center the rectangle
            float hw = width  / 2;
            float hh = height / 2;

            PointF[] v = new PointF[] {
                new PointF(centerX - hw, centerY - hh),
                new PointF(centerX + hw, centerY - hh),
                new PointF(centerX + hw, centerY + hh),
                new PointF(centerX - hw, centerY + hh),
                new PointF(centerX - hw, centerY - hh)
            };

            // NaN or zero skips the rotation, so the vertices stay axis aligned.
            if (!Single.IsNaN(angle) && 0 != angle)
                { RotateVertices(centerX, centerY, v, angle); }
            return v;
        }
        /// <summary>Determines the vertices in ClockWise direction, starting
        /// with the point P0 which is at up-left corner before rotation.</summary>
        /// <param name="center">The central point about which the the
        /// specified collection of vertices were or will be determined.</param>
        /// <param name="width">The width of the rectangle.</param>
        /// <param name="height">The height of the rectangle.</param>
        /// <param name="angle">Rotation angle, in degrees.</param>
        /// <example>For instance, for rotatin a rectangle 4 points angle in
        /// ClockWise direction, the first point is the unrotated up-left
        /// corner.</example>
        public static PointF[] GetVertices(PointF center,
                float width, float height, float angle) {
            return GetVertices(center.X, center.Y, width, height, angle);
        }

        /// <summary>Applies the specified values to each vertex in the
        /// specified collecion.</summary>
        /// <param name="vertices">A collection of vertices to offset.</param>
        /// <param name="xFactor">The value to be added to all Xs.</param>
        /// <param name="yFactor">The value to be added to all Ys.</param>
        public static void OffsetVertices(PointF[] vertices,
                float xFactor, float yFactor) {
            if (vertices == null) {
                throw new ArgumentNullException("vertices"); }

            // PointF is a struct, so the copy is changed and then stored back.
            for (int i = 0; i < vertices.Length; i++) {
                PointF v = vertices[i];
                v.X += xFactor;
                v.Y += yFactor;

                vertices[i] = v;
            }
        }

        /// <summary>Rotate vertices in the specified collection, using the
        /// specified point around it will be turned. Vertices are moved in the
        /// clockwise direction.</summary>
        /// <param name="center">The central point about which the
        /// specified collection of vertices will be rotated.</param>
        /// <param name="vertices">A collection of vertices to rotate.</param>
        /// <param name="angle">Rotation angle, in degrees, positive in
        /// ClockWise direction.</param>
        public static void RotateVertices(PointF center, PointF[] vertices,
                float angle) {
            RotateVertices(center.X, center.Y, vertices, angle);
        }
        /// <summary>Rotate vertices in the specified collection, using the
        /// specified point around it will be turned. Vertices are moved in the
        /// clockwise direction.</summary>
        /// <param name="centerX">The X coordinate of the central point about
        /// which the the specified collection of vertices will be
        /// rotated.</param>
        /// <param name="centerY">The Y coordinate of the central point about
        /// which the the specified collection of vertices will be
        /// rotated.</param>
        /// <param name="vertices">A collection of vertices to rotate.</param>
        /// <param name="angle">Rotation angle, in degrees, positive in
        /// ClockWise direction.</param>
        public static void RotateVertices(float centerX, float centerY,
                PointF[] vertices, float angle) {
            if (vertices == null) {
                throw new ArgumentNullException("vertices"); }

            // Positive angles turn clockwise on screen because the Y axis points down.
            double rad = angle * UnitsUtils.DegToRad;
            double cos = Math.Cos(rad);
            double sin = Math.Sin(rad);

            for (int i = 0; i < vertices.Length; i++) {
                PointF v = vertices[i];

                // Coordinates are made relative to the center, rotated, then shifted back.
                double x = (v.X - centerX);
                double y = (v.Y - centerY);

                // At 90 degrees a point (1, 0) from the center moves to (0, 1), below the center
                // on screen.
                v.X = centerX + (float)(cos * x - sin * y);
                v.Y = centerY + (float)(sin * x + cos * y);

                vertices[i] = v;
            }
        }


        /// <summary>Determines the rectangle instance that defines the ClipRect
        /// of the specified collection of vertices.</summary>
        /// <param name="vertices">Collction of vertices to determine the
        /// ClipRect.</param>
        /// <returns>The smallest rectangle that contains all the vertices
        /// specified.</returns>
        public static RectangleF GetBoundingBox(PointF[] vertices) {
            if (vertices == null)
                { throw new ArgumentNullException("vertices"); }
            // An empty array returns RectangleF.Empty rather than a box built from the initial
            // extremes.
            if (vertices.Length < 1)
                { return RectangleF.Empty; }

            // determine our new aabr
            float minX = Single.MaxValue; float minY = Single.MaxValue;
            float maxX = Single.MinValue; float maxY = Single.MinValue;

            for (int i = 0; i < vertices.Length; i++) {
                PointF v = vertices[i];

                if (v.X < minX) { minX = v.X; }
                if (v.X > maxX) { maxX = v.X; }

                if (v.Y < minY) { minY = v.Y; }
                if (v.Y > maxY) { maxY = v.Y; }
            }

            // For non-empty input max is never below min, so Abs only guards the subtraction.
            return new RectangleF(minX, minY, Math.Abs(maxX - minX),
                    Math.Abs(maxY - minY));
        }

        /// <summary>Determines the collection of two perpendicular segments that cross at
        /// the specified unrotated rectangle's center.</summary>
        /// <param name="rect">The input rectangle. It must not be rotated.</param>
        /// <returns>A collection of two bisector Segments that cross at rect midpoint.
        /// </returns>
        public static Segment[] GetBisectors(RectangleF rect) {
            // Two segments: the horizontal one at mid Y, then the vertical one at mid X.
            PointF mid = new PointF(rect.X + rect.Width / 2,
                    rect.Y + rect.Height / 2);
            return new Segment[]{
                new Segment(new PointF(rect.Left, mid.Y),  new PointF(rect.Right, mid.Y)),
                new Segment(new PointF(mid.X,  rect.Top),  new PointF(mid.X, rect.Bottom)),
            };
        }

        /// <summary>Gets a global collection of empty vertices.</summary>
        public static readonly PointF[] EmptyVertices = new PointF[0];
    }

    /// <summary>Reprsents a segment as an ordered pair (A, B) of vertices, such that
    /// segment AB joins both vertices.</summary>
    public sealed class Segment
    {
        /// <summary>Firt vertice of this segment.</summary>
        public PointF A;
        /// <summary>Second vertice of this segment.</summary>
        public PointF B;

        /// <summary>Initializes a new instance of Segment with no data.</summary>
        public Segment() {
        }

        /// <summary>Initializes a new instance of Segment with the specified value.
        /// </summary>
        /// <param name="a">First vertice value, copied.</param>
        /// <param name="b">Second vertice value, copied.</param>
        public Segment(PointF a, PointF b) {
            this.A = a;
            this.B = b;
        }
    }
}

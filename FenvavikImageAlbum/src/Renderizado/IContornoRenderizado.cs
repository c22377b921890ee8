/*
 * A disposable outline that collects ellipses and polygons to fill or clip with.
 */
using System;
using System.Drawing;

namespace Fenvavik.ImageAlbum.Renderizado
{
    public interface IContornoRenderizado : IDisposable
    {
        void AddEllipse(RectangleF caja);
        void AddPolygon(RectangleF cajaOrtogonal, PointF[] vertices);
    }
}

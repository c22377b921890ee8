using System.Drawing;
using System.Drawing.Drawing2D;

namespace fenvavik.Windows.Forms
{
    /// <summary>
    /// Drawing on a Graphics beyond what it offers: rounded rectangles.
    /// </summary>
    public class ExtendedGraphics
    {
        private Graphics graphics;

        public ExtendedGraphics(Graphics graphics)
        {
            this.graphics = graphics;
        }

        /// <summary>
        /// Fills a rectangle whose corners are arcs of the given radius.
        /// </summary>
        public void FillRoundRectangle(Brush brush, float x, float y, float width, float height, float radius)
        {
            float d = radius * 2;
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddArc(x, y, d, d, 180, 90);
                path.AddArc(x + width - d, y, d, d, 270, 90);
                path.AddArc(x + width - d, y + height - d, d, d, 0, 90);
                path.AddArc(x, y + height - d, d, d, 90, 90);
                path.CloseFigure();
                graphics.FillPath(brush, path);
            }
        }
    }
}

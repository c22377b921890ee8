using System;
using System.Text;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;

namespace fenvavik.utils.Image
{
    public class Utils
    {
        #region Drawing utils

        public static void DrawStringWithNewLines(Graphics g, string s, Font f, Brush b, RectangleF rect, StringFormat sf)
        {
            // The line height is measured once from a single character and used for every line, so
            // mixed-height lines are not accounted for.
            float fHeight = g.MeasureString("X", f, (int)rect.Width, sf).Height;
            StringBuilder sb = new StringBuilder(256);

            // CRLF is normalised to LF first so that both line-ending styles split the same way.
            // Lines are drawn from the top-left corner of rect.
            String[] lines = s.Replace(System.Environment.NewLine,"\n")
                .Split('\n');

            for (int i = 0; i < lines.Length; i++)
            {
                g.DrawString(lines[i], f, b, rect.X, rect.Y + i * fHeight, sf);
            }
        }

        #endregion
    }
}

using System;
using System.Drawing;

namespace fenvavik.Windows.Forms
{
    public partial class PrintViewer
    {
        /// <summary>
        /// Lays out the paper and the image inside the control, less OffsetSize on every side. The
        /// paper turns to the image's orientation and is fitted to the viewport; in FILL the image
        /// covers the paper (the strips outside it are the cut areas), otherwise it fits inside the
        /// paper. When the ratios are alike (or there is no paper) the image is fitted alone. The
        /// inner viewer, where the visual objects paint, is placed over the image.
        /// </summary>
        private void CalculatePositions()
        {
            rcClient = this.ClientRectangle;
            rcVieport = new Rectangle(rcClient.X + offsetX, rcClient.Y + offsetY,
                Math.Max(1, rcClient.Width - 2 * offsetX), Math.Max(1, rcClient.Height - 2 * offsetY));
            ratioVisor = (float)rcVieport.Width / rcVieport.Height;

            rcTopCut = rcBottomCut = rcLeftCut = rcRightCut = RectangleF.Empty;
            int width = ImageWidth;
            int height = ImageHeight;
            if (width <= 0 || height <= 0)
            {
                rcPaper = rcImage = RectangleF.Empty;
                canFillorFIT = false;
                return;
            }
            ratioImagen = (float)width / height;

            float paperLong = (float)Math.Max(PaperWidth, PaperHeight);
            float paperShort = (float)Math.Min(PaperWidth, PaperHeight);
            Size paper = (width >= height)
                ? new Size((int)(paperLong * 10), (int)(paperShort * 10))
                : new Size((int)(paperShort * 10), (int)(paperLong * 10));
            canFillorFIT = paper.Width > 0 && paper.Height > 0 && GetCanFillFit(width, height);

            if (!canFillorFIT)
            {
                rcImage = ScaleToFit(new Rectangle(0, 0, width, height), rcVieport);
                rcPaper = rcImage;
            }
            else
            {
                ratioPapel = (float)paper.Width / paper.Height;
                rcPaper = ScaleToFit(new Rectangle(Point.Empty, paper), rcVieport);
                float scale = (this.paperAdjust == "FILL")
                    ? Math.Max(rcPaper.Width / width, rcPaper.Height / height)
                    : Math.Min(rcPaper.Width / width, rcPaper.Height / height);
                SizeF size = new SizeF(width * scale, height * scale);
                rcImage = new RectangleF(rcPaper.Left + (rcPaper.Width - size.Width) / 2.0f,
                    rcPaper.Top + (rcPaper.Height - size.Height) / 2.0f, size.Width, size.Height);

                if (this.paperAdjust == "FILL")
                {
                    rcTopCut = RectangleF.FromLTRB(rcImage.Left, rcImage.Top, rcImage.Right, rcPaper.Top);
                    rcBottomCut = RectangleF.FromLTRB(rcImage.Left, rcPaper.Bottom, rcImage.Right, rcImage.Bottom);
                    rcLeftCut = RectangleF.FromLTRB(rcImage.Left, rcPaper.Top, rcPaper.Left, rcPaper.Bottom);
                    rcRightCut = RectangleF.FromLTRB(rcPaper.Right, rcPaper.Top, rcImage.Right, rcPaper.Bottom);
                }
            }

            zoomFactor = rcImage.Width / width;
            this.view.Bounds = Rectangle.Round(rcImage);
            ZoomVOs();
        }
    }
}

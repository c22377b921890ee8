/*
 * Models an ellipse that the user can select, drag and resize on a parent control, drawn through
 * GDI+ at the current zoom and scroll. Four edge coordinates hold the shape in scrolled, zoomed
 * screen space; mouse handlers move only the edges the grabbed handle owns. CalculateEditAreas
 * then clamps the resulting rectangle to the parent and writes it back into the edges, and
 * CalculateAreas rebuilds the outline and the nine hit rectangles from those edges. The hit tests
 * and marker painters read those rectangles, so they report what the last CalculateAreas produced.
 * A clamp may also switch editmode when a drag crosses the opposite edge.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using fenvavik.Windows.Forms;
namespace fenvavik.Windows.Forms.VisualObjects
{
    /// <summary>
    /// Ellipse shape whose bounding box is stored as loose edges, so a resize can change one side
    /// without touching the others.
    /// </summary>
    public class VOEllipse : VOBase
    {
        /// <summary>
        /// Screen-space bounds: image pixels times zoom, minus the scroll. During a drag, left can
        /// pass right (or top pass bottom) until CheckRect normalises the box.
        /// </summary>
        float left;
        float top;
        float right;
        float bottom;
        /// <summary>
        /// A shape at (x, y) of width by height in image pixels, shown at zoom and shifted by the scroll.
        /// </summary>
        public VOEllipse(float x, float y, float width, float height, float zoom, float scrollX, float scrollY)
        {
            // The zoom and scroll are stored so later updates can tell how far the shape must
            // shift or scale.
            this.zoomFactor = zoom;
            this.scrollX = scrollX;
            this.scrollY = scrollY;
            // Example: x = 10, zoom = 2, scrollX = 5 gives left = 15; a width of 30 then gives
            // right = 15 + 60 = 75.
            left = x * zoom - scrollX;
            top = y * zoom - scrollY;
            right = left + width * zoom;
            bottom = top + height * zoom;
        }
        public RectangleF UserRect
        {
            get
            {
                // Outline rectangle from the last CalculateAreas, passed through NormalRectangle
                // before it is returned.
                return NormalRectangle(rcUser);
            }
        }
        public RectangleF EditRect
        {
            get
            {
                // Rectangle from the last CalculateEditAreas, that is, the proposed shape while a
                // drag is in progress.
                return NormalRectangle(rcEdit);
            }

        }
        public PointF UserCenter
        {
            get
            {
                // Example: a rectangle at (10, 20) of size 100 by 50 gives the centre (60, 45).
                RectangleF rect = NormalRectangle(rcUser);
                PointF pt = new PointF(rect.Left + rect.Width / 2.0F, rect.Top + rect.Height / 2.0F);
                return pt;
            }
        }
        public PointF EditCenter
        {
            get
            {
                // Same centre formula as UserCenter, applied to the drag rectangle instead of the
                // committed outline.
                RectangleF rect = NormalRectangle(rcEdit);
                PointF pt = new PointF(rect.Left + rect.Width / 2.0F, rect.Top + rect.Height / 2.0F);
                return pt;
            }
        }

        /// <summary>
        /// rcUser is the drawn outline; rcEdit is the clamped rectangle shown while a drag is in
        /// progress.
        /// </summary>
        RectangleF rcUser;
        RectangleF rcEdit;

        /// <summary>
        /// Hit area for moving: the bounding box inset by sizeEditArea on every side.
        /// </summary>
        RectangleF rcMove;
        /// <summary>
        /// Square handles of side 2 * sizeEditArea: the four edge handles sit on the bounding box
        /// midpoints, the four corner handles sit on the ellipse outline at 45 degree angles.
        /// </summary>
        RectangleF rcLeft;
        RectangleF rcRight;
        RectangleF rcTop;
        RectangleF rcBottom;
        RectangleF rcLeftTop;
        RectangleF rcRightTop;
        RectangleF rcRightBottom;
        RectangleF rcLeftBottom;

        protected override void UpdateZoom(float oldZoom, float newZoom)
        {
            // Size and position are divided by the stored zoomFactor and multiplied by newZoom;
            // the oldZoom argument is not read. Example: left 20, right 60, zoomFactor 2, newZoom
            // 4 gives width 20 and left 10, then left 40 and right 120.
            float width = (this.right - this.left) / zoomFactor;
            float height = (this.bottom - this.top) / zoomFactor;

            // Origin and size are rescaled separately, so the box grows from its scaled top-left
            // corner.
            float left = this.left / zoomFactor;
            float top = this.top / zoomFactor;

            this.left = left * newZoom;
            this.top = top * newZoom;
            this.right = this.left + width * newZoom;
            this.bottom = this.top + height * newZoom;
        }
        
        protected override void UpdateScrollX(float oldSX, float newSX)
        {
            // Scrolling forward moves the shape back on screen. Example: oldSX 0, newSX 10 gives
            // dx = -10, so both horizontal edges move 10 pixels left.
            float dx = oldSX - newSX;

            this.left += dx;
            this.right += dx;            
        }

        protected override void UpdateScrollY(float oldSY, float newSY)
        {
            // Vertical counterpart of UpdateScrollX; only top and bottom move.
            float dy = oldSY - newSY;            

            this.top += dy;
            this.bottom += dy;            
        }

        protected override void UpdateScroll(float X, float Y)
        {
            // The scrollX and scrollY fields are read as the previous scroll, so this has to run
            // before they take the new values X and Y.
            float dx = scrollX - X;
            float dy = scrollY - Y;

            left += dx;
            top += dy;
            right += dx;
            bottom += dy;
        }

        protected override void CalculateEditAreas()
        {
            // Invalidated before the rectangle changes, so the parent repaints the area for the
            // new drag state.
            Parent.Invalidate();

            rcEdit.X = left;
            rcEdit.Y = top;
            rcEdit.Width = right - left;
            rcEdit.Height = bottom - top;
            // Clamping may shrink, shift or flip the rectangle and may switch editmode.
            CheckRect(ref rcEdit);
            // Writing the clamped rectangle back keeps the next mouse delta starting from a box
            // that lies inside the parent and has a positive size.
            this.left = rcEdit.Left;
            this.top = rcEdit.Top;
            this.right = rcEdit.Right;
            this.bottom = rcEdit.Bottom;
        }

        protected override void CalculateAreas()
        {
            // Outline first, then the handles; the handles are computed from the raw edges rather
            // than from rcUser.
            CalcMainRect();
            CalcEditMoveArea();
            CalcEditLeftArea();
            CalcEditRightArea();
            CalcEditTopArea();
            CalcEditBottomArea();
            CalcEditLeftTopArea();
            CalcEditRightTopArea();
            CalcEditLeftBottomArea();
            CalcEditRightBottomArea();
        }

        void CalcMainRect()
        {
            rcUser.X = left;
            rcUser.Y = top;
            rcUser.Width = right - left;
            rcUser.Height = bottom - top;
            CheckRect(ref rcUser);
        }
        void CalcEditMoveArea()
        {
            // Example: left 100, right 300, sizeEditArea 4 gives X = 104 and width 192. A box
            // narrower than 2 * sizeEditArea gives a negative width here.
            rcMove.X = left + sizeEditArea;
            rcMove.Y = top + sizeEditArea;
            rcMove.Width = right - left - (sizeEditArea * 2.0F);
            rcMove.Height = bottom - top - (sizeEditArea * 2.0F);
            CheckRect(ref rcMove);
        }
        void CalcEditLeftArea()
        {
            rcLeft.X = left - sizeEditArea;
            // Handle centred on the left edge midpoint. Example: top 50, bottom 150, sizeEditArea
            // 4 gives Y = 50 + (50 - 4) = 96, so the 8 by 8 square spans 96 to 104 around y = 100.
            rcLeft.Y = top + ((bottom - top) / 2.0F - sizeEditArea);
            rcLeft.Width = sizeEditArea * 2.0F;
            rcLeft.Height = sizeEditArea * 2.0F;
            CheckRect(ref rcLeft);
        }
        void CalcEditRightArea()
        {
            rcRight.X = right - sizeEditArea;
            // Same vertical centring as the left handle, but around the right edge.
            rcRight.Y = top + ((bottom - top) / 2.0F - sizeEditArea);
            rcRight.Width = sizeEditArea * 2.0F;
            rcRight.Height = sizeEditArea * 2.0F;
            CheckRect(ref rcRight);
        }

        void CalcEditTopArea()
        {
            // Horizontal counterpart: the handle is centred on the midpoint of the top edge.
            rcTop.X = left + ((right - left) / 2.0F - sizeEditArea);
            rcTop.Y = top - sizeEditArea;
            rcTop.Width = sizeEditArea * 2.0F;
            rcTop.Height = sizeEditArea * 2.0F;
            CheckRect(ref rcTop);
        }
        void CalcEditBottomArea()
        {
            rcBottom.X = left + ((right - left) / 2.0F - sizeEditArea);
            // Placed on the bottom edge; X is centred the same way as for the top handle.
            rcBottom.Y = bottom - sizeEditArea;
            rcBottom.Width = sizeEditArea * 2.0F;
            rcBottom.Height = sizeEditArea * 2.0F;
            CheckRect(ref rcBottom);
        }

        void CalcEditLeftTopArea()
        {
            double x, y;
            // Screen y grows downward, so -3*pi/4 gives cos and sin both negative: the upper-left
            // point on the ellipse outline, not the bounding box corner.
            this.GetPointInCircle((double)-(3.0F * Math.PI / 4.0F), out x, out y);            
            // The handle square is centred on that outline point.
            rcLeftTop.X = (float)x - sizeEditArea;
            rcLeftTop.Y = (float)y - sizeEditArea;
            rcLeftTop.Width = sizeEditArea * 2.0F;
            rcLeftTop.Height = sizeEditArea * 2.0F;            
            CheckRect(ref rcLeftTop);
        }
        void CalcEditRightTopArea()
        {
            double x, y;
            // -pi/4 has a positive cos and a negative sin, giving the upper-right point on the
            // outline.
            this.GetPointInCircle((double)-(Math.PI / 4.0F), out x, out y);            
            rcRightTop.X = (float)x - sizeEditArea;
            rcRightTop.Y = (float)y - sizeEditArea;
            rcRightTop.Width = sizeEditArea * 2.0F;
            rcRightTop.Height = sizeEditArea * 2.0F;            
            CheckRect(ref rcRightTop);
        }
        void CalcEditLeftBottomArea()
        {
            double x, y;
            // 3*pi/4 has a negative cos and a positive sin, giving the lower-left point on the
            // outline.
            this.GetPointInCircle((double)(3.0F * Math.PI / 4.0F), out x, out y);            
            rcLeftBottom.X = (float)x - sizeEditArea;
            rcLeftBottom.Y = (float)y - sizeEditArea;
            rcLeftBottom.Width = sizeEditArea * 2.0F;
            rcLeftBottom.Height = sizeEditArea * 2.0F;            
            CheckRect(ref rcLeftBottom);
        }
        void CalcEditRightBottomArea()
        {
            double x, y;
            // pi/4 gives the lower-right point on the outline.
            this.GetPointInCircle((double)(1.0F * Math.PI / 4.0F), out x, out y);
            rcRightBottom.X = (float)x - sizeEditArea;
            rcRightBottom.Y = (float)y - sizeEditArea;
            rcRightBottom.Width = sizeEditArea * 2.0F;
            rcRightBottom.Height = sizeEditArea * 2.0F;            
            CheckRect(ref rcRightBottom);
        }

        void GetPointInCircle(double angle, out double x, out double y)
        {
            // Parametric ellipse point: centre plus half-axis times cos and sin of the angle.
            // Example: box 0,0 to 200,100 at -pi/4 gives x = 100 + 100 * 0.707 = about 170.7 and y
            // = 50 - 50 * 0.707 = about 14.6.
            double width = right - left;
            double height = bottom - top;
            double centerX = left + width / 2;
            double centerY = top + height / 2;
            x = centerX + (width / 2) * Math.Cos(angle);
            y = centerY + (height / 2) * Math.Sin(angle);            
        }
        /// <summary>
        /// Same formula as above, applied to a given rectangle, so the painters can compare rcUser
        /// with rcEdit at one angle.
        /// </summary>
        void GetPointInCircle(RectangleF rect, double angle, out double x, out double y)
        {
            double width = rect.Width;
            double height = rect.Height;
            double centerX = rect.Left + width / 2;
            double centerY = rect.Top + height / 2;
            x = centerX + (width / 2) * Math.Cos(angle);
            y = centerY + (height / 2) * Math.Sin(angle);
        }
        void CheckRect(ref RectangleF rect)
        {
            // With no parent, the rectangle is returned unclamped.
            if (Parent == null)
            {
                return;
            }

            // Only the parent's width and height are used; the limits are 0..Width and 0..Height
            // in the parent's own coordinates.
            RectangleF rectP = (RectangleF)Parent.Bounds;
            float x = 0.0F;
            float y = 0.0F;
            float dx = rectP.Width;
            float dy = rectP.Height;

            // Each drag mode clamps only the edges it moves. Any mode not listed here leaves the
            // rectangle as it is.
            if (editmode == EditModes.Move)
            {
                CheckRectMove(ref rect, x, y, dx, dy);
            }
            else if (editmode == EditModes.ResizeLeft)
            {
                CheckRectResizeLeft(ref rect, x, y, dx, dy);
            }
            else if (editmode == EditModes.ResizeRight)
            {
                CheckRectResizeRight(ref rect, x, y, dx, dy);
            }
            else if (editmode == EditModes.ResizeTop)
            {
                CheckRectResizeTop(ref rect, x, y, dx, dy);
            }
            else if (editmode == EditModes.ResizeBottom)
            {
                CheckRectResizeBottom(ref rect, x, y, dx, dy);
            }
            else if (editmode == EditModes.ResizeLeftTop)
            {
                CheckRectResizeLeftTop(ref rect, x, y, dx, dy);
            }
            else if (editmode == EditModes.ResizeRightTop)
            {
                CheckRectResizeRightTop(ref rect, x, y, dx, dy);
            }
            else if (editmode == EditModes.ResizeLeftBottom)
            {
                CheckRectResizeLeftBottom(ref rect, x, y, dx, dy);
            }
            else if (editmode == EditModes.ResizeRightBottom)
            {
                CheckRectResizeRightBottom(ref rect, x, y, dx, dy);
            }
        }
        void CheckRectResizeLeftTop(ref RectangleF rect, float x, float y, float dx, float dy)
        {
            // Left edge past 0: the overshoot is taken off the width and the edge is pinned at 0.
            // Example: X -10, width 50 becomes X 0, width 40.
            if (rect.Left < 0.0F)
            {
                rect.Width = rect.Width + rect.Left;
                rect.X = 0.0F;
            }
            if (rect.Top < 0.0F)
            {
                rect.Height = rect.Height + rect.Y;
                rect.Y = 0.0F;
            }
            // A negative width means the left handle was dragged past the right edge. Example: X
            // 100, width -20 gives Right 80, so the box becomes X 80, width 20.
            if (rect.Left > rect.Right)
            {
                float c = rect.Left - rect.Right;
                rect.X = rect.Right;
                rect.Width = c;
                // Switching the mode hands the drag to the opposite horizontal handle, so later
                // clamps and edits follow the new side.
                editmode = EditModes.ResizeRightTop;
            }
            // Checked after the horizontal flip; when both flips happen, the vertical one sets the
            // final mode.
            if (rect.Top > rect.Bottom)
            {
                float c = rect.Top - rect.Bottom;
                rect.Y = rect.Bottom;
                rect.Height = c;
                editmode = EditModes.ResizeLeftBottom;
            }
        }
        void CheckRectResizeRightTop(ref RectangleF rect, float x, float y, float dx, float dy)
        {
            // Only the width shrinks, so the left edge stays put and the right edge lands on the
            // parent's width.
            if (rect.Right > dx)
            {
                rect.Width = dx - rect.Left;
            }
            if (rect.Top < 0.0F)
            {
                rect.Height = rect.Height + rect.Y;
                rect.Y = 0.0F;
            }
            if (rect.Left > rect.Right)
            {
                float c = rect.Left - rect.Right;
                // Left - c equals Right, so this normalises the box the same way as X = Right.
                rect.X = rect.Left - c;
                rect.Width = c;
                editmode = EditModes.ResizeLeftTop;
            }
            if (rect.Top > rect.Bottom)
            {
                float c = rect.Top - rect.Bottom;
                rect.Y = rect.Bottom;
                rect.Height = c;
                editmode = EditModes.ResizeRightBottom;
            }
        }
        void CheckRectResizeLeftBottom(ref RectangleF rect, float x, float y, float dx, float dy)
        {
            if (rect.Left < 0.0F)
            {
                rect.Width = rect.Width + rect.Left;
                rect.X = 0.0F;
            }
            // Bottom is clamped to the parent's height by shortening the height, not by moving Y.
            if (rect.Bottom > dy)
            {
                rect.Height = dy - rect.Top;
            }
            if (rect.Left > rect.Right)
            {
                float c = rect.Left - rect.Right;
                rect.X = rect.Right;
                rect.Width = c;
                editmode = EditModes.ResizeRightBottom;
            }
            if (rect.Top > rect.Bottom)
            {
                float c = rect.Top - rect.Bottom;
                // Y - c equals Bottom while the height is negative, so the box now spans from the
                // old bottom to the old top.
                rect.Y = rect.Y - c;
                rect.Height = c;
                editmode = EditModes.ResizeLeftTop;
            }
        }
        void CheckRectResizeRightBottom(ref RectangleF rect, float x, float y, float dx, float dy)
        {
            // Both far edges are clamped to the parent before any flip is checked.
            if (rect.Right > dx)
            {
                rect.Width = dx - rect.Left;
            }
            if (rect.Bottom > dy)
            {
                rect.Height = dy - rect.Top;
            }
            if (rect.Left > rect.Right)
            {
                float c = rect.Left - rect.Right;
                rect.X = rect.Left - c;
                rect.Width = c;
                // Crossing the left edge turns this drag into a bottom-left resize.
                editmode = EditModes.ResizeLeftBottom;
            }
            if (rect.Top > rect.Bottom)
            {
                float c = rect.Top - rect.Bottom;
                rect.Y = rect.Y - c;
                rect.Height = c;
                // Crossing the top edge turns this drag into a top-right resize.
                editmode = EditModes.ResizeRightTop;
            }
        }
        void CheckRectResizeLeft(ref RectangleF rect, float x, float y, float dx, float dy)
        {
            // Edge-only resizes clamp and flip just their own axis; the other axis is left
            // unchecked.
            if (rect.Left < 0.0F)
            {
                rect.Width = rect.Width + rect.Left;
                rect.X = 0.0F;
            }
            if (rect.Left > rect.Right)
            {
                float c = rect.Left - rect.Right;
                rect.X = rect.Right;
                rect.Width = c;
                // A flipped left-edge drag continues as a right-edge drag.
                editmode = EditModes.ResizeRight;
            }
        }
        void CheckRectResizeRight(ref RectangleF rect, float x, float y, float dx, float dy)
        {
            if (rect.Right > dx)
            {
                // The right edge stops at the parent's width; the left edge does not move.
                rect.Width = dx - rect.Left;
            }
            if (rect.Left > rect.Right)
            {
                float c = rect.Left - rect.Right;
                rect.X = rect.Left - c;
                rect.Width = c;
                // A flipped right-edge drag continues as a left-edge drag.
                editmode = EditModes.ResizeLeft;
            }
        }
        void CheckRectResizeTop(ref RectangleF rect, float x, float y, float dx, float dy)
        {
            if (rect.Top < 0.0F)
            {
                // Top overshoot shrinks the height and pins Y at 0, the vertical twin of the
                // left-edge clamp.
                rect.Height = rect.Height + rect.Y;
                rect.Y = 0.0F;
            }
            if (rect.Top > rect.Bottom)
            {
                float c = rect.Top - rect.Bottom;
                rect.Y = rect.Bottom;
                rect.Height = c;
                // A flipped top-edge drag continues as a bottom-edge drag.
                editmode = EditModes.ResizeBottom;
            }
        }
        void CheckRectResizeBottom(ref RectangleF rect, float x, float y, float dx, float dy)
        {
            if (rect.Bottom > dy)
            {
                // The bottom edge stops at the parent's height.
                rect.Height = dy - rect.Top;
            }
            if (rect.Top > rect.Bottom)
            {
                float c = rect.Top - rect.Bottom;
                rect.Y = rect.Y - c;
                rect.Height = c;
                // A flipped bottom-edge drag continues as a top-edge drag.
                editmode = EditModes.ResizeTop;
            }
        }
        void CheckRectMove(ref RectangleF rect, float x, float y, float dx, float dy)
        {
            // A move shifts the box without resizing it. The checks run left, top, right, bottom,
            // so a box wider than the parent ends flush with the right limit. Example: width 300,
            // parent 200, X -10 moves to 0, then Right 300 is over 200, so X becomes -100.
            if (rect.Left < x)
            {
                rect.Offset(x - rect.Left, 0.0F);
            }
            if (rect.Top < y)
            {
                rect.Offset(0.0F, y - rect.Top);
            }
            if (rect.Right > dx)
            {
                rect.Offset(dx - rect.Right, 0.0F);
            }
            if (rect.Bottom > dy)
            {
                rect.Offset(0.0F, dy - rect.Bottom);
            }
        }

        protected override bool IsEditMove(int X, int Y)
        {
            // Hit test for moving: a circle around the centre whose radius is the smaller
            // half-axis plus 5 pixels. Example: a box 200 by 100 accepts points closer than 55
            // pixels to the centre.
            double width = right - left;
            double height = bottom - top;
            double centerX = left + width / 2;
            double centerY = top + height / 2;
            double dx = width / 2.0F + 5.0D;
            double dy = height / 2.0F + 5.0D;
            double dpx = Math.Abs(X - centerX);
            double dpy = Math.Abs(Y - centerY);
            double dp = Math.Sqrt(dpx * dpx + dpy * dpy);

            // Both conditions must hold, so the shorter axis sets the radius and a long thin
            // ellipse is hit only near its middle.
            if (dp < dx && dp < dy)
            {
                return true;
            }
            return false;
        }
        protected override bool IsEditLeft(int X, int Y)
        {
            // Hit tests use the handle rectangles from the last CalculateAreas, so they go stale
            // if the edges change without a recalculation.
            if (rcLeft.Contains((float)X, (float)Y))
            {
                return true;
            }
            return false;
        }
        protected override bool IsEditRight(int X, int Y)
        {
            if (rcRight.Contains((float)X, (float)Y))
            {
                return true;
            }
            return false;
        }
        protected override bool IsEditTop(int X, int Y)
        {
            if (rcTop.Contains((float)X, (float)Y))
            {
                return true;
            }
            return false;
        }
        protected override bool IsEditBottom(int X, int Y)
        {
            if (rcBottom.Contains((float)X, (float)Y))
            {
                return true;
            }
            return false;
        }
        protected override bool IsEditLeftTop(int X, int Y)
        {
            if (rcLeftTop.Contains((float)X, (float)Y))
            {
                return true;
            }
            return false;
        }
        protected override bool IsEditRightTop(int X, int Y)
        {
            if (rcRightTop.Contains((float)X, (float)Y))
            {
                return true;
            }
            return false;
        }
        protected override bool IsEditRightBottom(int X, int Y)
        {
            if (rcRightBottom.Contains((float)X, (float)Y))
            {
                return true;
            }
            return false;
        }
        protected override bool IsEditLeftBottom(int X, int Y)
        {
            if (rcLeftBottom.Contains((float)X, (float)Y))
            {
                return true;
            }
            return false;
        }

        protected override void EditMove(System.Windows.Forms.MouseEventArgs e)
        {
            // The delta is the event point minus MousePosition; all four edges shift by it, so the
            // size is kept.
            int dx = e.X - MousePosition.X;
            int dy = e.Y - MousePosition.Y;

            // Edits are not clamped here; CalculateEditAreas clamps the result to the parent.
            left += dx;
            top += dy;
            right += dx;
            bottom += dy;
        }
        protected override void EditLeft(MouseEventArgs e)
        {
            // Only the left edge follows the pointer; it may pass the right edge, and CheckRect
            // then flips the box and the mode.
            int dx = e.X - MousePosition.X;
            int dy = e.Y - MousePosition.Y;
            left += dx;
        }
        protected override void EditRight(MouseEventArgs e)
        {
            // Each edge handle moves the one edge it owns by the matching component of the delta.
            int dx = e.X - MousePosition.X;
            int dy = e.Y - MousePosition.Y;            
            right += dx;
        }
        protected override void EditTop(MouseEventArgs e)
        {
            int dx = e.X - MousePosition.X;
            int dy = e.Y - MousePosition.Y;            
            top += dy;
        }
        protected override void EditBottom(MouseEventArgs e)
        {
            int dx = e.X - MousePosition.X;
            int dy = e.Y - MousePosition.Y;            
            bottom += dy;
        }
        /// <summary>
        /// Corner handles move one horizontal and one vertical edge, the pair named by the handle.
        /// </summary>
        protected override void EditLeftTop(MouseEventArgs e)
        {
            int dx = e.X - MousePosition.X;
            int dy = e.Y - MousePosition.Y;
            left += dx;
            top += dy;
        }
        protected override void EditRightTop(MouseEventArgs e)
        {
            int dx = e.X - MousePosition.X;
            int dy = e.Y - MousePosition.Y;            
            right += dx;
            top += dy;
        }
        protected override void EditLeftBottom(MouseEventArgs e)
        {
            int dx = e.X - MousePosition.X;
            int dy = e.Y - MousePosition.Y;            
            left += dx;
            bottom += dy;
        }
        protected override void EditRightBottom(MouseEventArgs e)
        {
            int dx = e.X - MousePosition.X;
            int dy = e.Y - MousePosition.Y;
            right += dx;
            bottom += dy;
        }

        protected override void PaintObjectEdit(PaintEventArgs pe)
        {
            // Drag preview: the ellipse in the clamped edit rectangle, drawn with the edit pen.
            pe.Graphics.DrawEllipse(this.penEdit, this.rcEdit.X, this.rcEdit.Y, this.rcEdit.Width, this.rcEdit.Height);           
        }
        protected override void PaintObjectAreaFocused(PaintEventArgs pe)
        {
            // The committed outline is drawn with penFocused when focused and penNormal otherwise.
            pe.Graphics.DrawEllipse(this.penFocused, this.rcUser.X, this.rcUser.Y, this.rcUser.Width, this.rcUser.Height);
        }
        protected override void PaintObjectAreaNormal(PaintEventArgs pe)
        {
            pe.Graphics.DrawEllipse(this.penNormal, this.rcUser.X, this.rcUser.Y, this.rcUser.Width, this.rcUser.Height);
        }

        protected override void PaintObjectMarkers(PaintEventArgs pe)
        {
            // All eight handles are drawn; the move area has no marker of its own here.
            DrawAreaMarkerLeft(pe);
            DrawAreaMarkerTop(pe);
            DrawAreaMarkerRight(pe);
            DrawAreaMarkerBottom(pe);
            DrawAreaMarkerLeftTop(pe);
            DrawAreaMarkerRightTop(pe);
            DrawAreaMarkerLeftBottom(pe);
            DrawAreaMarkerRightBottom(pe);
        }        
        void DrawAreaMarkerLeft(PaintEventArgs pe)
        {
            DrawAreaMarker(pe, rcLeft);
        }
        void DrawAreaMarkerTop(PaintEventArgs pe)
        {
            DrawAreaMarker(pe, rcTop);
        }
        void DrawAreaMarkerRight(PaintEventArgs pe)
        {
            DrawAreaMarker(pe, rcRight);
        }
        void DrawAreaMarkerBottom(PaintEventArgs pe)
        {
            DrawAreaMarker(pe, rcBottom);
        }
        void DrawAreaMarkerLeftTop(PaintEventArgs pe)
        {
            DrawAreaMarker(pe, rcLeftTop);
        }
        void DrawAreaMarkerRightTop(PaintEventArgs pe)
        {
            DrawAreaMarker(pe, rcRightTop);
        }
        void DrawAreaMarkerLeftBottom(PaintEventArgs pe)
        {
            DrawAreaMarker(pe, rcLeftBottom);
        }
        void DrawAreaMarkerRightBottom(PaintEventArgs pe)
        {
            DrawAreaMarker(pe, rcRightBottom);
        }
        void DrawAreaMarker(PaintEventArgs pe, RectangleF rc)
        {
            // Filled first and outlined second, so the border stays visible on top of the fill.
            pe.Graphics.FillRectangle(brushEditArea, rc);
            pe.Graphics.DrawRectangle(this.penEditArea, rc.X, rc.Y, rc.Width, rc.Height);
        }

        #region Mouse while edit
        protected override void PaintEditMoveArea_MarkersWhileEdit(PaintEventArgs pe)
        {
            // Square of side 2 * (ARROW_SIZE + 5) centred on the move area, which shares the
            // bounding box centre.
            float x = rcMove.X + rcMove.Width / 2.0F;
            float y = rcMove.Y + rcMove.Height / 2.0F;
            pe.Graphics.DrawRectangle(penEditArea, x - ARROW_SIZE - 5.0F, y - ARROW_SIZE - 5.0F, (ARROW_SIZE + 5) * 2, (ARROW_SIZE + 5) * 2);
        }
        protected override void PaintEditMoveArea_ArrowsWhileEdit(PaintEventArgs pe)
        {
            // Line from the committed box's centre to the edit box's centre shows how far the
            // shape is being moved.
            float x1 = rcMove.X + rcMove.Width / 2.0F;
            float y1 = rcMove.Y + rcMove.Height / 2.0F;

            float x2 = rcEdit.X + rcEdit.Width / 2.0F;
            float y2 = rcEdit.Y + rcEdit.Height / 2.0F;

            pe.Graphics.DrawLine(penArrowEnd, x1, y1, x2, y2);
        }
        protected override void PaintEditLeftArea_MarkersWhileEdit(PaintEventArgs pe)
        {
            DrawAreaMarkerLeft(pe);
        }
        protected override void PaintEditLeftArea_ArrowsWhileEdit(PaintEventArgs pe)
        {
            // Line from the left handle's centre to the left edge midpoint of the edit box shows
            // the pending edge move.
            float x1 = rcLeft.X + rcLeft.Width / 2.0F;
            float y1 = rcLeft.Y + rcLeft.Height / 2.0F;
            float y2 = rcEdit.Y + rcEdit.Height / 2.0F;
            pe.Graphics.DrawLine(penArrowEnd, x1, y1, rcEdit.Left, y2);
        }
        protected override void PaintEditRightArea_MarkersWhileEdit(PaintEventArgs pe)
        {
            DrawAreaMarkerRight(pe);
        }
        protected override void PaintEditRightArea_ArrowsWhileEdit(PaintEventArgs pe)
        {
            // Line from the right handle's centre to the right edge midpoint of the edit box.
            float x1 = rcRight.X + rcRight.Width / 2.0F;
            float y1 = rcRight.Y + rcRight.Height / 2.0F;
            float y2 = rcEdit.Y + rcEdit.Height / 2.0F;
            pe.Graphics.DrawLine(penArrowEnd, x1, y1, rcEdit.Right, y2);
        }
        protected override void PaintEditTopArea_MarkersWhileEdit(PaintEventArgs pe)
        {
            DrawAreaMarkerTop(pe);
        }
        protected override void PaintEditTopArea_ArrowsWhileEdit(PaintEventArgs pe)
        {
            // Line from the top handle's centre to the top edge midpoint of the edit box.
            float x1 = rcTop.X + rcTop.Width / 2.0F;
            float y1 = rcTop.Y + rcTop.Height / 2.0F;
            float x2 = rcEdit.X + rcEdit.Width / 2.0F;
            pe.Graphics.DrawLine(penArrowEnd, x1, y1, x2, rcEdit.Top);
        }
        protected override void PaintEditBottomArea_MarkersWhileEdit(PaintEventArgs pe)
        {
            DrawAreaMarkerBottom(pe);
        }
        protected override void PaintEditBottomArea_ArrowsWhileEdit(PaintEventArgs pe)
        {
            // Line from the bottom handle's centre to the bottom edge midpoint of the edit box.
            float x1 = rcBottom.X + rcBottom.Width / 2.0F;
            float y1 = rcBottom.Y + rcBottom.Height / 2.0F;
            float x2 = rcEdit.X + rcEdit.Width / 2.0F;            
            pe.Graphics.DrawLine(penArrowEnd, x1, y1, x2, rcEdit.Bottom);
        }
        protected override void PaintEditLeftTopArea_MarkersWhileEdit(PaintEventArgs pe)
        {
            DrawAreaMarkerLeftTop(pe);
        }
        protected override void PaintEditLeftTopArea_ArrowsWhileEdit(PaintEventArgs pe)
        {
            // Corner arrows join the outline points at the same angle on the committed and the
            // edit ellipse, matching the outline position of the corner handles.
            double user_x, user_y;
            this.GetPointInCircle(rcUser, (double)-(3.0F * Math.PI / 4.0F), out user_x, out user_y);            
            double edit_x, edit_y;
            this.GetPointInCircle(rcEdit, (double)-(3.0F * Math.PI / 4.0F), out edit_x, out edit_y);            
            pe.Graphics.DrawLine(penArrowEnd, (float)user_x, (float)user_y, (float)edit_x, (float)edit_y);            
        }
        protected override void PaintEditRightTopArea_MarkersWhileEdit(PaintEventArgs pe)
        {
            DrawAreaMarkerRightTop(pe);
        }
        protected override void PaintEditRightTopArea_ArrowsWhileEdit(PaintEventArgs pe)
        {
            double user_x, user_y;
            // Upper-right outline point of each ellipse, at -pi/4.
            this.GetPointInCircle(rcUser, (double)-(Math.PI / 4.0F), out user_x, out user_y);            
            double edit_x, edit_y;
            this.GetPointInCircle(rcEdit, (double)-(Math.PI / 4.0F), out edit_x, out edit_y);            
            pe.Graphics.DrawLine(penArrowEnd, (float)user_x, (float)user_y, (float)edit_x, (float)edit_y);            
        }
        protected override void PaintEditLeftBottomArea_MarkersWhileEdit(PaintEventArgs pe)
        {
            DrawAreaMarkerLeftBottom(pe);
        }
        protected override void PaintEditLeftBottomArea_ArrowsWhileEdit(PaintEventArgs pe)
        {
            double user_x, user_y;
            // Lower-left outline point of each ellipse, at 3*pi/4.
            this.GetPointInCircle(rcUser, (double)(3.0F * Math.PI / 4.0F), out user_x, out user_y);            
            double edit_x, edit_y;
            this.GetPointInCircle(rcEdit, (double)(3.0F * Math.PI / 4.0F), out edit_x, out edit_y);            
            pe.Graphics.DrawLine(penArrowEnd, (float)user_x, (float)user_y, (float)edit_x, (float)edit_y);           
        }
        protected override void PaintEditRightBottomArea_MarkersWhileEdit(PaintEventArgs pe)
        {
            DrawAreaMarkerRightBottom(pe);
        }
        protected override void PaintEditRightBottomArea_ArrowsWhileEdit(PaintEventArgs pe)
        {
            double user_x, user_y;
            // Lower-right outline point of each ellipse, at pi/4.
            this.GetPointInCircle(rcUser, (double)(1.0F * Math.PI / 4.0F), out user_x, out user_y);            
            double edit_x, edit_y;
            this.GetPointInCircle(rcEdit, (double)(1.0F * Math.PI / 4.0F), out edit_x, out edit_y);            
            pe.Graphics.DrawLine(penArrowEnd, (float)user_x, (float)user_y, (float)edit_x, (float)edit_y);            
        }
        #endregion
        #region Mouse while move
        protected override void PaintEditMoveArea_MarkersWhileMove(PaintEventArgs pe)
        {
            float x1 = rcMove.X + rcMove.Width / 2.0F;
            float y1 = rcMove.Y + rcMove.Height / 2.0F;
            // Same square as in the edit state, shown while the pointer hovers over the move area.
            pe.Graphics.DrawRectangle(penEditArea, x1 - ARROW_SIZE - 5.0F, y1 - ARROW_SIZE - 5.0F, (float)(ARROW_SIZE + 5) * 2, (float)(ARROW_SIZE + 5) * 2);
        }
        protected override void PaintEditMoveArea_ArrowsWhileMove(PaintEventArgs pe)
        {
            float x1 = rcMove.X + rcMove.Width / 2.0F;
            float y1 = rcMove.Y + rcMove.Height / 2.0F;

            // Two crossing diagonals of length 2 * ARROW_SIZE each form an X at the centre.
            pe.Graphics.DrawLine(penArrowDouble, x1 - ARROW_SIZE, y1 - ARROW_SIZE, x1 + ARROW_SIZE, y1 + ARROW_SIZE);
            pe.Graphics.DrawLine(penArrowDouble, x1 - ARROW_SIZE, y1 + ARROW_SIZE, x1 + ARROW_SIZE, y1 - ARROW_SIZE);
        }
        protected override void PaintEditLeftArea_MarkersWhileMove(PaintEventArgs pe)
        {
            DrawAreaMarkerLeft(pe);
        }
        protected override void PaintEditLeftArea_ArrowsWhileMove(PaintEventArgs pe)
        {
            float x1 = rcLeft.X + rcLeft.Width / 2.0F;
            float y1 = rcLeft.Y + rcLeft.Height / 2.0F;
            // Horizontal segment of 2 * ARROW_SIZE through the handle centre.
            pe.Graphics.DrawLine(penArrowDouble, x1 + ARROW_SIZE, y1, x1 - ARROW_SIZE, y1);
        }
        protected override void PaintEditRightArea_MarkersWhileMove(PaintEventArgs pe)
        {
            DrawAreaMarkerRight(pe);
        }
        protected override void PaintEditRightArea_ArrowsWhileMove(PaintEventArgs pe)
        {
            float x1 = rcRight.X + rcRight.Width / 2.0F;
            float y1 = rcRight.Y + rcRight.Height / 2.0F;
            // Horizontal segment through the right handle's centre.
            pe.Graphics.DrawLine(penArrowDouble, x1 - ARROW_SIZE, y1, x1 + ARROW_SIZE, y1);
        }
        protected override void PaintEditTopArea_MarkersWhileMove(PaintEventArgs pe)
        {
            DrawAreaMarkerTop(pe);
        }
        protected override void PaintEditTopArea_ArrowsWhileMove(PaintEventArgs pe)
        {
            float x1 = rcTop.X + rcTop.Width / 2.0F;
            float y1 = rcTop.Y + rcTop.Height / 2.0F;
            // Vertical segment of 2 * ARROW_SIZE through the top handle's centre.
            pe.Graphics.DrawLine(penArrowDouble, x1, y1 + ARROW_SIZE, x1, y1 - ARROW_SIZE);
        }
        protected override void PaintEditBottomArea_MarkersWhileMove(PaintEventArgs pe)
        {
            DrawAreaMarkerBottom(pe);
        }
        protected override void PaintEditBottomArea_ArrowsWhileMove(PaintEventArgs pe)
        {
            float x1 = rcBottom.X + rcBottom.Width / 2.0F;
            float y1 = rcBottom.Y + rcBottom.Height / 2.0F;            
            // Vertical segment through the bottom handle's centre.
            pe.Graphics.DrawLine(penArrowDouble, x1, y1 + ARROW_SIZE, x1, y1 - ARROW_SIZE);
        }
        protected override void PaintEditLeftTopArea_MarkersWhileMove(PaintEventArgs pe)
        {
            DrawAreaMarkerLeftTop(pe);
        }
        protected override void PaintEditLeftTopArea_ArrowsWhileMove(PaintEventArgs pe)
        {            
            // Diagonal centred on the outline's bounding box corner rather than on the outline
            // point where the corner handle sits.
            pe.Graphics.DrawLine(penArrowDouble, rcUser.Left + ARROW_SIZE, rcUser.Top + ARROW_SIZE, rcUser.Left - ARROW_SIZE, rcUser.Top - ARROW_SIZE);            
        }
        protected override void PaintEditRightTopArea_MarkersWhileMove(PaintEventArgs pe)
        {
            DrawAreaMarkerRightTop(pe);
        }
        protected override void PaintEditRightTopArea_ArrowsWhileMove(PaintEventArgs pe)
        {
            // Anti-diagonal through the top-right corner of the bounding box.
            pe.Graphics.DrawLine(penArrowDouble, rcUser.Right - ARROW_SIZE, rcUser.Top + ARROW_SIZE, rcUser.Right + ARROW_SIZE, rcUser.Top - ARROW_SIZE);
        }
        protected override void PaintEditLeftBottomArea_MarkersWhileMove(PaintEventArgs pe)
        {
            DrawAreaMarkerLeftBottom(pe);
        }
        protected override void PaintEditLeftBottomArea_ArrowsWhileMove(PaintEventArgs pe)
        {
            // Anti-diagonal through the bottom-left corner of the bounding box.
            pe.Graphics.DrawLine(penArrowDouble, rcUser.Left - ARROW_SIZE, rcUser.Bottom + ARROW_SIZE, rcUser.Left + ARROW_SIZE, rcUser.Bottom - ARROW_SIZE);
        }
        protected override void PaintEditRightBottomArea_MarkersWhileMove(PaintEventArgs pe)
        {
            DrawAreaMarkerRightBottom(pe);
        }
        protected override void PaintEditRightBottomArea_ArrowsWhileMove(PaintEventArgs pe)
        {
            // Diagonal through the bottom-right corner of the bounding box.
            pe.Graphics.DrawLine(penArrowDouble, rcUser.Right - ARROW_SIZE, rcUser.Bottom - ARROW_SIZE, rcUser.Right + ARROW_SIZE, rcUser.Bottom + ARROW_SIZE);
        }
        #endregion
    }
}

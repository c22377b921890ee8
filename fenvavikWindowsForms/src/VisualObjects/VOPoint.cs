/*
 * Represents a single point on a zoomable, scrollable view and draws it as a small cross. The
 * working position xp/yp is kept in view coordinates. Zoom, scroll and drag handlers shift that
 * position directly. CalculateAreas and CalculateEditAreas then copy it into the user point, the
 * edit point and the square move area that painting and hit-testing read. Only the move area is
 * active, so the base class can move a point but has no edge or corner to resize.
 */
using System;
using System.Drawing; 
using System.Windows.Forms;

namespace fenvavik.Windows.Forms.VisualObjects
{
    /// <summary>
    /// Visualization Object for points
    /// </summary>
    public class VOPoint : VOBase
    {
        /// <summary>
        /// Current position in view pixels; every handler below changes these first, and the
        /// derived points and rectangle lag until the areas are recalculated.
        /// </summary>
        private float xp, yp;
        /// <summary>
        /// ptUser is refreshed from xp/yp by CalcMainRect, and ptEdit by CalculateEditAreas and the
        /// UserPoint setter; the normal and focused crosses draw at ptUser, the edit cross at
        /// ptEdit.
        /// </summary>
        private PointF ptUser, ptEdit;
        /// <summary>
        /// Square hit area centered on the point, used both for IsEditMove and for the marker
        /// circle.
        /// </summary>
        private RectangleF rcMove;

        #region Properties

        /// <summary>
        /// User setting for PointF
        /// </summary>
        public PointF UserPoint
        {
            get { return NormalPoint(ptUser); }
            set
            {
                // Converts unscaled image coordinates to view coordinates: scale, then subtract
                // the scroll offset in view pixels. E.g. X=100, scrollX=20, ZoomFactor=2 gives xp=180.
                xp = (float)(value.X * ZoomFactor - scrollX);
                yp = (float)(value.Y * ZoomFactor - scrollY);
                ptEdit.X = xp;
                ptEdit.Y = yp;
                CalculateAreas();
                // The setter recalculates the areas and repaints at once, so a value set from code
                // shows without any mouse event.
                parent.Invalidate();
            }
        }

        /// <summary>
        /// EditPoint setting for PointF
        /// </summary>
        public PointF EditPoint
        {
            get { return NormalPoint(ptEdit); }
        }


        #endregion

        /// <summary>
        /// Removes the current zoomFactor and applies newZoom. For example, xp=180, zoomFactor=2
        /// and newZoom=3 give 90 and then 270. The scroll offset already folded into xp is scaled
        /// along with it.
        /// </summary>
        protected override void UpdateZoom(float oldZoom, float newZoom)
        {
            float diffX = xp / zoomFactor;
            float diffY = yp / zoomFactor;
            xp = (float)(diffX * newZoom);
            yp = (float)(diffY * newZoom);
        }

        /// <summary>
        /// Scrolling right by a positive amount moves the point left on screen: oldSX=20, newSX=50
        /// subtracts 30 from xp.
        /// </summary>
        protected override void UpdateScrollX(float oldSX, float newSX)
        {
            float diffX = oldSX - newSX;

            xp += diffX;
        }

        protected override void UpdateScrollY(float oldSY, float newSY)
        {
            float diffY = oldSY - newSY;

            yp += diffY;
        }

        /// <summary>
        /// X and Y are the new scroll offsets, compared with the stored scrollX/scrollY, so this
        /// must run before those fields take the new values.
        /// </summary>
        protected override void UpdateScroll(float X, float Y)
        {
            float diffX = scrollX - X;
            float diffY = scrollY - Y;

            xp += diffX;
            yp += diffY;
        }

        /// <summary>
        /// Invalidates first, then copies the working position into ptEdit so the edit cross and
        /// the arrow line follow the latest drag.
        /// </summary>
        protected override void CalculateEditAreas()
        {
            Parent.Invalidate();
            ptEdit.X = xp;
            ptEdit.Y = yp;
            xp = ptEdit.X;
            yp = ptEdit.Y;
        }

        /// <summary>
        /// Order matters only in that each step reads xp/yp; all but the first two steps are empty
        /// for a point.
        /// </summary>
        protected override void CalculateAreas()
        {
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

        #region CalculateAreas
        private void CalcMainRect()
        {
            ptUser.X = xp;
            ptUser.Y = yp;
        }

        /// <summary>
        /// Builds a square of side 2*sizeEditArea around the point; with sizeEditArea=5 and xp=180
        /// the square spans 175 to 185.
        /// </summary>
        private void CalcEditMoveArea()
        {
            rcMove.X = xp - sizeEditArea;
            rcMove.Y = yp - sizeEditArea;
            rcMove.Width = sizeEditArea * 2;
            rcMove.Height = sizeEditArea * 2;
        }

        private void CalcEditLeftArea()
        {
        }

        private void CalcEditRightArea()
        {
        }

        private void CalcEditTopArea()
        {
        }

        private void CalcEditBottomArea()
        {
        }

        private void CalcEditLeftTopArea()
        {
        }

        private void CalcEditRightTopArea()
        {
        }

        private void CalcEditLeftBottomArea()
        {
        }

        private void CalcEditRightBottomArea()
        {
        }
        #endregion CalculateAreas

        /// <summary>
        /// The only hit test that can return true, so any press within rcMove selects move mode and
        /// every other edit mode is unreachable.
        /// </summary>
        protected override bool IsEditMove(int X, int Y)
        {
            if (rcMove.Contains(X, Y))
            {
                return true;
            }

            return false;
        }

        protected override bool IsEditLeft(int X, int Y)
        {
            return false;
        }

        protected override bool IsEditRight(int X, int Y)
        {
            return false;
        }

        protected override bool IsEditTop(int X, int Y)
        {
            return false;
        }

        protected override bool IsEditBottom(int X, int Y)
        {
            return false;
        }

        protected override bool IsEditLeftTop(int X, int Y)
        {
            return false;
        }

        protected override bool IsEditRightTop(int X, int Y)
        {
            return false;
        }

        protected override bool IsEditRightBottom(int X, int Y)
        {
            return false;
        }

        protected override bool IsEditLeftBottom(int X, int Y)
        {
            return false;
        }

        /// <summary>
        /// Offsets the working position by the gap between the event location and MousePosition.
        /// ptUser and rcMove keep their old values until CalculateAreas runs again.
        /// </summary>
        protected override void EditMove(MouseEventArgs e)
        {
            int xDiff = e.X - MousePosition.X;
            int yDiff = e.Y - MousePosition.Y;

            xp += xDiff;
            yp += yDiff;
        }

        protected override void EditLeft(MouseEventArgs e)
        {
        }

        protected override void EditRight(MouseEventArgs e)
        {
        }

        protected override void EditTop(MouseEventArgs e)
        {
        }

        protected override void EditBottom(MouseEventArgs e)
        {
        }

        protected override void EditLeftTop(MouseEventArgs e)
        {
        }

        protected override void EditRightTop(MouseEventArgs e)
        {
        }

        protected override void EditLeftBottom(MouseEventArgs e)
        {
        }

        protected override void EditRightBottom(MouseEventArgs e)
        {
        }

        /// <summary>
        /// Draws a plus-shaped cross whose arms reach size pixels from (X, Y) in each direction.
        /// </summary>
        private void PaintPoint(PaintEventArgs pe, Pen pen, float X, float Y, float size)
        {
            pe.Graphics.DrawLine(pen, X - size, Y, X + size, Y);
            pe.Graphics.DrawLine(pen, X, Y - size, X, Y + size);
        }

        protected override void PaintObjectEdit(PaintEventArgs pe)
        {
            PaintPoint(pe, penEdit, ptEdit.X, ptEdit.Y, sizeEditArea);
        }

        protected override void PaintObjectAreaFocused(PaintEventArgs pe)
        {
            PaintPoint(pe, penFocused, ptUser.X, ptUser.Y, sizeEditArea);
        }

        protected override void PaintObjectAreaNormal(PaintEventArgs pe)
        {
            PaintPoint(pe, penNormal, ptUser.X, ptUser.Y, sizeEditArea);
        }
        /// <summary>
        /// Grows the move square by 3 pixels on every side before drawing the circle, so a 10x10
        /// area gives a 16x16 ring around the cross.
        /// </summary>
        protected override void PaintObjectMarkers(PaintEventArgs pe)
        {
            RectangleF rcMove2 = rcMove;
            rcMove2.Inflate(3, 3);
            pe.Graphics.DrawArc(penEditArea, rcMove2, 0, 365);
        }

        protected override void PaintEditMoveArea_MarkersWhileEdit(PaintEventArgs pe)
        {
        }

        /// <summary>
        /// Draws a line from the center of the move area, where the point sat at the last
        /// CalculateAreas, to the current edit point, showing how far the drag has gone.
        /// </summary>
        protected override void PaintEditMoveArea_ArrowsWhileEdit(PaintEventArgs pe)
        {
            float moveAreaCenterX, moveAreaCenterY;

            moveAreaCenterX = rcMove.Left + (float)(rcMove.Width / 2.0);
            moveAreaCenterY = rcMove.Top + (float)(rcMove.Height / 2.0);

            float endOfLineToX = ptEdit.X;
            float endOfLineToY = ptEdit.Y;

            pe.Graphics.DrawLine(penArrowEnd, moveAreaCenterX, moveAreaCenterY, endOfLineToX, endOfLineToY);
        }

        protected override void PaintEditMoveArea_MarkersWhileMove(PaintEventArgs pe)
        {
            RectangleF rcMove2 = rcMove;
            rcMove2.Inflate(3, 3);
            pe.Graphics.DrawArc(penEditArea, rcMove2, 0, 365);
        }

        /// <summary>
        /// Draws two diagonals of half-length ARROW_SIZE through the move area center, forming an X
        /// over the point.
        /// </summary>
        protected override void PaintEditMoveArea_ArrowsWhileMove(PaintEventArgs pe)
        {
            float moveAreaCenterX, moveAreaCenterY;
            moveAreaCenterX = rcMove.X + (float)(rcMove.Width / 2.0);
            moveAreaCenterY = rcMove.Y + (float)(rcMove.Height / 2.0);

            float newArrowSize = ARROW_SIZE;

            pe.Graphics.DrawLine(penArrowDouble, moveAreaCenterX - newArrowSize, moveAreaCenterY - newArrowSize, moveAreaCenterX + newArrowSize, moveAreaCenterY + newArrowSize);
            pe.Graphics.DrawLine(penArrowDouble, moveAreaCenterX - newArrowSize, moveAreaCenterY + newArrowSize, moveAreaCenterX + newArrowSize, moveAreaCenterY - newArrowSize);
        }
    }
}

/*
 * Implements a circle, really an ellipse inscribed in a rectangle, drawn on a parent control that
 * the user can move and resize with the mouse. The shape keeps four edge values in view
 * coordinates, already scaled by the zoom factor and shifted by the scroll offsets. The Edit
 * methods change those edges from mouse deltas, CalculateEditAreas turns them into the in-progress
 * rcEdit rectangle, and CalculateAreas turns them into the committed rcUser rectangle plus the hit
 * areas. Every rectangle built here goes through CheckRect, which clamps it to the parent's size
 * according to the current edit mode and, during a resize, switches the mode when one edge is
 * dragged past the opposite one. The hit areas answer the IsEdit queries and are painted as handle
 * squares, with arrows and markers chosen by the current edit phase.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace  fenvavik.Windows.Forms.VisualObjects
{
	public class VOCircle : VOBase
	{
		/// <summary>
		/// Edges of the shape in view coordinates, already multiplied by the zoom factor and
		/// shifted by the scroll offsets. Every rectangle below is rebuilt from these four values.
		/// Nothing here forces right &gt;= left; only the resize branches of CheckRect swap
		/// inverted edges.
		/// </summary>
		private float left, top, right, bottom;
		/// <summary>
		/// Bounds of the shape as last set by CalcMainRect; the normal and focused outlines are
		/// drawn from it.
		/// </summary>
		private RectangleF rcUser;
		/// <summary>
		/// Bounds while a move or resize is in progress, rebuilt by CalculateEditAreas; drawn with
		/// the edit pen and used as the end point of the edit arrows.
		/// </summary>
		private RectangleF rcEdit;			
		/// <summary>
		/// Shape inset by sizeEditArea on every side; used only to place the move marker and
		/// arrows, since IsEditMove tests a circle instead.
		/// </summary>
		private RectangleF rcMove;
		/// <summary>
		/// Handle squares of side 2 * sizeEditArea, centred on the midpoints of the four edges and,
		/// for the corners, on the ellipse at 45-degree angles; they serve both hit-testing and
		/// marker painting.
		/// </summary>
		private RectangleF rcLeft;
		private RectangleF rcRight;
		private RectangleF rcTop;
		private RectangleF rcBottom;
		private RectangleF rcLeftTop;
		private RectangleF rcRightTop;
		private RectangleF rcRightBottom;
		private RectangleF rcLeftBottom;

		/// <summary>
		/// The setter subtracts the scroll offset, then multiplies by the zoom factor: with scrollX
		/// 10, ZoomFactor 2 and value.Left 30, left becomes 40. It then rebuilds all areas and
		/// calls parent.Invalidate with no null check, so parent must be set before the setter is
		/// used.
		/// </summary>
		public RectangleF UserRect 
		{ 
			get{ return NormalRectangle( rcUser ); } 
			set 
			{ 
				left = (value.Left - scrollX)* ZoomFactor;
				top = (value.Top- scrollY) * ZoomFactor; 
				right = (value.Right - scrollX) * ZoomFactor; 
				bottom = (value.Bottom- scrollY) * ZoomFactor;
				CalculateAreas();
				parent.Invalidate();		
			}
		}
		/// <summary>
		/// Same as the UserRect getter, but for the in-progress rectangle.
		/// </summary>
		public RectangleF EditRect { get{ return NormalRectangle( rcEdit ); } }

		#region Points
		/// <summary>
		/// Midpoint of whatever NormalRectangle returns for rcUser; EditCenter below does the same
		/// for rcEdit.
		/// </summary>
		public PointF UserCenter
		{
			get
			{
				RectangleF rc= NormalRectangle( rcUser );
				PointF pt = new PointF( rc.Left + rc.Width / 2, rc.Top + rc.Height / 2 );
				return pt;
			}
		}
		public PointF EditCenter
		{
			get
			{
				RectangleF rc= NormalRectangle( rcEdit );
				PointF pt = new PointF( rc.Left + rc.Width / 2, rc.Top + rc.Height / 2 );
				return pt;
			}
		}
		#endregion

		#region Zooming and Scrolling
		/// <summary>
		/// Recovers the unzoomed origin and size by dividing by the zoomFactor field, not by
		/// oldZoom, then rescales by newZoom. With left 20, right 60 and zoomFactor 2, X is 10 and
		/// w is 20; a newZoom of 3 gives left 30 and right 90. The field must therefore still hold
		/// the previous zoom when this runs, and a zoomFactor of 0 would make the edges infinite or
		/// NaN.
		/// </summary>
		protected override void UpdateZoom( float oldZoom, float newZoom )
		{

			float w = (right - left) / zoomFactor;
			float h = (bottom - top) / zoomFactor;
			float X = left / zoomFactor;
			float Y = top / zoomFactor;

			left	= X * newZoom;
			top		= Y * newZoom;
			right	= left + w * newZoom;
			bottom	= top + h * newZoom;

			// Here we don't need to do the same as CalculateAreas does. It will be done when the 
			// mainapp changes the zoomFactor
		}
		/// <summary>
		/// Shifts the horizontal edges against the scroll change: scrolling from 0 to 15 subtracts
		/// 15 from left and right. The delta is applied as is, without the zoom factor.
		/// </summary>
		protected override void UpdateScrollX(float oldSX, float newSX)
		{
			float DX = oldSX - newSX;
			left	+= DX;
			right	+=DX;

		}
		/// <summary>
		/// Vertical counterpart of UpdateScrollX: scrolling down by 15 moves top and bottom up by
		/// 15.
		/// </summary>
		protected override void UpdateScrollY(float oldSY, float newSY)
		{
			float DY = oldSY - newSY;
			top		+=DY;
			bottom	+=DY;
		}
		/// <summary>
		/// Reads the current scrollX and scrollY as the old offsets, so it must run before those
		/// fields take the new values X and Y. The result then matches UpdateScrollX and
		/// UpdateScrollY applied together.
		/// </summary>
		protected override void UpdateScroll(float X, float Y)
		{
			float DX = scrollX - X;
			float DY = scrollY - Y;
			left	+=DX;
			top		+=DY;
			right	+=DX;
			bottom	+=DY;

			// Here we don't need to do the same as CalculateAreas does. It will be done when the 
			// mainapp changes the scrollX and scrollY
		}	
		#endregion
		#region Recalculate
		/// <summary>
		/// Builds rcEdit from the edges, lets CheckRect clamp or flip it, then copies the result
		/// back into the edges. Without the copy-back, the next mouse delta would start from the
		/// unclamped edges, and an edge dragged past the parent's boundary would keep drifting
		/// outside it.
		/// </summary>
		protected override void CalculateEditAreas()
		{
			Parent.Invalidate();		// Needed to clear the area.
			rcEdit.X = left;
			rcEdit.Y = top;
			rcEdit.Width = right - left;
			rcEdit.Height = bottom - top;
			CheckRect( ref rcEdit );
			left = rcEdit.Left;
			top = rcEdit.Top;
			right = rcEdit.Right;
			bottom = rcEdit.Bottom;
		}
		/// <summary>
		/// Each step reads the shared edges, not rcUser, but all steps share editmode. If CheckRect
		/// flips the mode while clamping rcUser, the handle rectangles after it are clamped under
		/// the new mode.
		/// </summary>
		protected override void CalculateAreas()
		{
			CalcMainRect( );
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
		/// <summary>
		/// Unlike CalculateEditAreas, the clamped rectangle is not copied back into the edges, so a
		/// correction here only affects rcUser.
		/// </summary>
		private void CalcMainRect( )
		{
			rcUser.X = left;
			rcUser.Y = top;
			rcUser.Width = right - left;
			rcUser.Height = bottom - top;
			CheckRect( ref rcUser );
		}
		/// <summary>
		/// With left 0, right 100 and sizeEditArea 4, the area spans x 4 to 96 (width 92). A shape
		/// narrower than 2 * sizeEditArea gives a negative width.
		/// </summary>
		private void CalcEditMoveArea()
		{
			rcMove.X = left + sizeEditArea; 
			rcMove.Y = top + sizeEditArea; 
			rcMove.Width = right - left - (sizeEditArea*2);
			rcMove.Height = bottom - top - (sizeEditArea*2);
			CheckRect( ref rcMove );
		}
		/// <summary>
		/// Square centred on the middle of the left edge: with top 0, bottom 60 and sizeEditArea 4
		/// it spans y 26 to 34 and x from left - 4 to left + 4.
		/// </summary>
		private void CalcEditLeftArea()
		{
			rcLeft.X = left - sizeEditArea; 
			rcLeft.Y = top  + (bottom-top)/2 - sizeEditArea; 
			rcLeft.Width = (sizeEditArea*2);
			rcLeft.Height = (sizeEditArea*2);
			CheckRect( ref rcLeft );
		}
		private void CalcEditRightArea()
		{
			rcRight.X = right - sizeEditArea; 
			rcRight.Y = top + (bottom - top)/2 - sizeEditArea; 
			rcRight.Width = (sizeEditArea*2);
			rcRight.Height = (sizeEditArea*2);
			CheckRect( ref rcRight );
		}
		/// <summary>
		/// Same construction on the top edge, horizontally centred; CalcEditBottomArea below
		/// mirrors it on the bottom edge.
		/// </summary>
		private void CalcEditTopArea()
		{
			rcTop.X = left + (right-left)/2 - sizeEditArea; 
			rcTop.Y = top - sizeEditArea; 
			rcTop.Width = (sizeEditArea*2);
			rcTop.Height = (sizeEditArea*2);
			CheckRect( ref rcTop );
		}
		private void CalcEditBottomArea()
		{
			rcBottom.X = left + (right - left)/2 - sizeEditArea; 
			rcBottom.Y = bottom - sizeEditArea; 
			rcBottom.Width = (sizeEditArea*2);
			rcBottom.Height = (sizeEditArea*2);
			CheckRect( ref rcBottom );
		}
		/// <summary>
		/// Corner handles sit on the ellipse, not on the bounding box corners. Because screen y
		/// grows downward, the angle -3π/4 points up and to the left.
		/// </summary>
		private void CalcEditLeftTopArea()
		{
			double x,y;
			GetPointInCircle( (-3*Math.PI/4), out x, out y );
			rcLeftTop.X = (float)x - sizeEditArea; 
			rcLeftTop.Y = (float)y - sizeEditArea; 
			rcLeftTop.Width = (sizeEditArea*2);
			rcLeftTop.Height = (sizeEditArea*2);
			CheckRect( ref rcLeftTop );
		}
		private void CalcEditRightTopArea()
		{
			double x,y;
			GetPointInCircle( (-Math.PI/4), out x, out y );
			rcRightTop.X = (float)x - sizeEditArea; 
			rcRightTop.Y = (float)y - sizeEditArea; 
			rcRightTop.Width = (sizeEditArea*2);
			rcRightTop.Height = (sizeEditArea*2);
			CheckRect( ref rcRightTop );
		}
		private void CalcEditLeftBottomArea()
		{
			double x,y;
			GetPointInCircle( (3*Math.PI/4), out x, out y );
			rcLeftBottom.X = (float)x - sizeEditArea; 
			rcLeftBottom.Y = (float)y - sizeEditArea; 
			rcLeftBottom.Width = (sizeEditArea*2);
			rcLeftBottom.Height = (sizeEditArea*2);
			CheckRect( ref rcLeftBottom );
		}
		private void CalcEditRightBottomArea()
		{
			double x,y;
			GetPointInCircle( (Math.PI/4), out x, out y );
			rcRightBottom.X = (float)x - sizeEditArea; 
			rcRightBottom.Y = (float)y - sizeEditArea; 
			rcRightBottom.Width = (sizeEditArea*2);
			rcRightBottom.Height = (sizeEditArea*2);
			CheckRect( ref rcRightBottom );
		}
		/// <summary>
		/// Returns the point on the ellipse inscribed in the current edges, at the given angle from
		/// its centre, measured clockwise on screen from the positive x axis. For edges 0, 0, 100,
		/// 100 and angle π/4, the centre is (50, 50), the radius is 50, and the result is about
		/// (85.36, 85.36), the lower right.
		/// </summary>
		private void GetPointInCircle(double angle, out double x, out double y )
		{
			double w = right - left;
			double h = bottom - top;

			double rx = left + w/2;
			double ry = top + h/2;
			x = rx + (w/2) * Math.Cos( angle );
			y = ry + (h/2) * Math.Sin( angle );
		}

		/// <summary>
		/// Same formula on an explicit rectangle, so the arrow painting can take its points from
		/// rcUser and rcEdit rather than from the live edges.
		/// </summary>
		private void GetPointInCircle( RectangleF rect, double angle, out double x, out double y )
		{
			double w = rect.Width;
			double h = rect.Height;

			double rx = rect.Left + w/2;
			double ry = rect.Top + h/2;
			x = rx + (w/2) * Math.Cos( angle );
			y = ry + (h/2) * Math.Sin( angle );
		}
		#endregion

		#region Check Rectangles
		/// <summary>
		/// Limits run from 0 to the parent's Bounds width and height; the location in Bounds is not
		/// used. Only the branch for the current editmode runs, and any other mode leaves the
		/// rectangle unchanged. Without a parent, nothing is checked.
		/// </summary>
		private void CheckRect( ref RectangleF rect )
		{
			if ( Parent == null ) return;
			RectangleF rcArea = (RectangleF)Parent.Bounds;
			float minX = 0;	// Don't allow negative values.
			float minY = 0;
			float maxX = rcArea.Width;
			float maxY = rcArea.Height;

			if ( editmode == EditModes.Move)
				this.CheckRectMove( ref rect, minX, minY, maxX, maxY );
			else if ( editmode == EditModes.ResizeLeft )
				this.CheckRectResizeLeft( ref rect, minX, minY, maxX, maxY );
			else if ( editmode == EditModes.ResizeRight )
				this.CheckRectResizeRight( ref rect, minX, minY, maxX, maxY );
			else if ( editmode == EditModes.ResizeTop )
				this.CheckRectResizeTop( ref rect, minX, minY, maxX, maxY );
			else if ( editmode == EditModes.ResizeBottom )
				this.CheckRectResizeBottom( ref rect, minX, minY, maxX, maxY );
			else if ( editmode == EditModes.ResizeLeftTop )
				this.CheckRectResizeLeftTop( ref rect, minX, minY, maxX, maxY );
			else if ( editmode == EditModes.ResizeRightTop )
				this.CheckRectResizeRightTop( ref rect, minX, minY, maxX, maxY );
			else if ( editmode == EditModes.ResizeLeftBottom )
				this.CheckRectResizeLeftBottom( ref rect, minX, minY, maxX, maxY );
			else if ( editmode == EditModes.ResizeRightBottom )
				this.CheckRectResizeRightBottom( ref rect, minX, minY, maxX, maxY );
				
		}
		/// <summary>
		/// During a top-left resize, only the left and top sides are clamped, to the literal 0,
		/// which equals the x and y that CheckRect passes. Shrinking the width by the overflow
		/// keeps the right edge in place: X -10 with width 50 becomes X 0 with width 40.
		/// </summary>
		private void CheckRectResizeLeftTop( 
			ref RectangleF rect,
			float x, float y, float dx, float dy )
		{
			if ( rect.Left < 0 )	
			{
				rect.Width = rect.Width + rect.Left;
				rect.X = 0;
			}
			if ( rect.Top < 0 )	
			{
				rect.Height = rect.Height + rect.Y;
				rect.Y = 0;
			}
			// A negative width means the left side crossed the right one. With X 50 and width -20,
			// Left is 50 and Right is 30, so temp is 20 and the rectangle becomes X 30, width 20.
			// The mode then switches to the mirrored handle, so the next drag moves the correct
			// side.
			if ( rect.Left > rect.Right )
			{
				float temp = rect.Left - rect.Right;
				rect.X = rect.Right;
				rect.Width = temp;
				editmode = EditModes.ResizeRightTop;
			}
			if ( rect.Top > rect.Bottom )
			{
				float temp = rect.Top - rect.Bottom;
				rect.Y = rect.Bottom;
				rect.Height = temp;
				editmode = EditModes.ResizeLeftBottom;
			}

		}
		/// <summary>
		/// The right side is clamped to dx by cutting the width, and the top side is clamped at 0.
		/// X = Left - temp equals the old Right, the same normalization as in the left-hand cases.
		/// </summary>
		private void CheckRectResizeRightTop(
			ref RectangleF rect,
			float x, float y, float dx, float dy )
		{
			if ( rect.Right > dx ) rect.Width = dx - rect.Left;		
			if ( rect.Top < 0 )	
			{
				rect.Height = rect.Height + rect.Y;
				rect.Y = 0;
			}
			if ( rect.Left > rect.Right )
			{
				float temp = rect.Left - rect.Right;
				rect.X = rect.Left - temp;
				rect.Width = temp;
				editmode = EditModes.ResizeLeftTop;
			}
			if ( rect.Top > rect.Bottom )
			{
				float temp = rect.Top - rect.Bottom;
				rect.Y = rect.Bottom;
				rect.Height = temp;
				editmode = EditModes.ResizeRightBottom;
			}

		}
		/// <summary>
		/// Mirror of the top-left case: left is clamped at 0 and bottom at dy, and Y - temp equals
		/// the old Bottom.
		/// </summary>
		private void CheckRectResizeLeftBottom(
			ref RectangleF rect,
			float x, float y, float dx, float dy )
		{
			if ( rect.Left< 0 )	
			{
				rect.Width = rect.Width + rect.Left;
				rect.X= 0;
			}
			if ( rect.Bottom > dy ) rect.Height = dy - rect.Top;

			if ( rect.Left > rect.Right )
			{
				float temp = rect.Left - rect.Right;
				rect.X = rect.Right;
				rect.Width = temp;
				editmode = EditModes.ResizeRightBottom;
			}
			if ( rect.Top > rect.Bottom )
			{
				float temp = rect.Top- rect.Bottom;
				rect.Y = rect.Y - temp;
				rect.Height = temp;
				editmode = EditModes.ResizeLeftTop;
			}

		}
		/// <summary>
		/// Both far sides are clamped by cutting the size. An inverted axis is normalized, and the
		/// mode moves to the handle mirrored on that axis.
		/// </summary>
		private void CheckRectResizeRightBottom(
			ref RectangleF rect,
			float x, float y, float dx, float dy )
		{
			if ( rect.Right > dx ) rect.Width = dx - rect.Left;		
			if ( rect.Bottom > dy ) rect.Height = dy - rect.Top;
			if ( rect.Left > rect.Right )
			{
				float temp = rect.Left - rect.Right;
				rect.X = rect.Left - temp;
				rect.Width = temp;
				editmode = EditModes.ResizeLeftBottom;
			}
			if ( rect.Top > rect.Bottom )
			{
				float temp = rect.Top- rect.Bottom;
				rect.Y = rect.Y - temp;
				rect.Height = temp;
				editmode = EditModes.ResizeRightTop;
			}
		}
		/// <summary>
		/// Single-axis versions of the corner checks: only the dragged side is clamped, and a
		/// crossing flips the mode to the opposite edge.
		/// </summary>
		private void CheckRectResizeLeft( 
			ref RectangleF rect,
			float x, float y, float dx, float dy )
		{
			if ( rect.Left < 0 )	
			{
				rect.Width = rect.Width + rect.Left;
				rect.X = 0;
			}
			if ( rect.Left > rect.Right )
			{
				float temp = rect.Left - rect.Right;
				rect.X = rect.Right;
				rect.Width = temp;
				editmode = EditModes.ResizeRight;
			}

		}
		private void CheckRectResizeRight(
			ref RectangleF rect,
			float x, float y, float dx, float dy )
		{
			if ( rect.Right > dx ) rect.Width = dx - rect.Left;		
			if ( rect.Left > rect.Right )
			{
				float temp = rect.Left - rect.Right;
				rect.X = rect.Left - temp;
				rect.Width = temp;
				editmode = EditModes.ResizeLeft;
			}
		}
		private void CheckRectResizeTop(
			ref RectangleF rect,
			float x, float y, float dx, float dy )
		{
			if ( rect.Top < 0 )	
			{
				rect.Height = rect.Height + rect.Y;
				rect.Y = 0;
			}
			if ( rect.Top > rect.Bottom )
			{
				float temp = rect.Top - rect.Bottom;
				rect.Y = rect.Bottom;
				rect.Height = temp;
				editmode = EditModes.ResizeBottom;
			}
		}
		private void CheckRectResizeBottom(
			ref RectangleF rect,
			float x, float y, float dx, float dy )
		{
			if ( rect.Bottom > dy ) rect.Height = dy - rect.Top;
			if ( rect.Top > rect.Bottom )
			{
				float temp = rect.Top- rect.Bottom;
				rect.Y = rect.Y - temp;
				rect.Height = temp;
				editmode = EditModes.ResizeTop;
			}
		}
		/// <summary>
		/// Offsets keep the size and only shift the rectangle back inside. Right and bottom are
		/// checked last, so a rectangle larger than the area ends aligned to the far side: width
		/// 120 in an area 100 wide is first shifted to X 0, then by -20 to X -20.
		/// </summary>
		private void CheckRectMove(
			ref RectangleF rect,
			float x, float y, float dx, float dy )
		{
			if ( rect.Left < x) rect.Offset( x - rect.Left, 0 );
			if ( rect.Top < y) rect.Offset( 0, y - rect.Top );
			if ( rect.Right > dx ) rect.Offset( dx - rect.Right, 0 );
			if ( rect.Bottom > dy ) rect.Offset( 0, dy - rect.Bottom );
		}
		#endregion

		#region IsEdit functions
		/// <summary>
		/// The move hit test uses a circle around the centre whose radius is the smaller half-axis
		/// plus 5, not the ellipse itself. For a 100 by 60 shape the limits are 55 and 35, so a
		/// point 40 px right of the centre is rejected even though it lies inside the ellipse.
		/// </summary>
		protected override bool IsEditMove(int X, int Y)
		{
			double w = right - left;
			double h = bottom - top;

			double rx = left + w/2;
			double ry = top + h/2;

			double minLengthX = (w/2)+5; //5 for more clickable area.
			double minLengthY = (h/2)+5; //5 for more clickable area.

			double l1 = Math.Abs(X-rx);
			double l2 = Math.Abs(Y-ry);
			double len = Math.Sqrt( l1*l1 + l2*l2);		// The distance between 2 points (sqrt)
			if ( len < minLengthX && len < minLengthY ) 
				return true;
			return false;
		}
		/// <summary>
		/// Handle tests use the rectangles from the last CalculateAreas, so they lag behind the
		/// edges until that runs again.
		/// </summary>
		protected override bool IsEditLeft(int X, int Y)
		{
			if ( rcLeft.Contains( X, Y ) )
				return true;
			return false;
		}
		protected override bool IsEditRight(int X, int Y)
		{
			if ( rcRight.Contains( X, Y ) )
				return true;
			return false;
		}
		protected override bool IsEditTop(int X, int Y)
		{
			if ( rcTop.Contains( X, Y ) )
				return true;
			return false;
		}
		protected override bool IsEditBottom(int X, int Y)
		{
			if ( rcBottom.Contains( X, Y ) )
				return true;
			return false;
		}
		protected override bool IsEditLeftTop(int X, int Y)
		{
			if ( rcLeftTop.Contains( X, Y ) )
				return true;
			return false;
		}
		protected override bool IsEditRightTop(int X, int Y)
		{
			if ( rcRightTop.Contains( X, Y ) )
				return true;
			return false;
		}
		protected override bool IsEditRightBottom(int X, int Y)
		{
			if ( rcRightBottom.Contains( X, Y ) )
				return true;
			return false;
		}
		protected override bool IsEditLeftBottom(int X, int Y)
		{
			if ( rcLeftBottom.Contains( X, Y ) )
				return true;
			return false;
		}
		#endregion

		#region Edit functions
		/// <summary>
		/// The shift is the difference between the event position and MousePosition. All four edges
		/// move by it, so the size is kept.
		/// </summary>
		protected override void EditMove(MouseEventArgs e)
		{
			int dx = e.X - MousePosition.X;
			int dy = e.Y - MousePosition.Y;
			left += dx;
			top += dy;
			right += dx;
			bottom += dy;
		}
		/// <summary>
		/// A left-edge drag changes width and height by the same amount and keeps the vertical
		/// centre. With dx 10, left moves right by 10, top down by 5 and bottom up by 5, so a 100
		/// by 100 circle becomes 90 by 90 with the right edge fixed.
		/// </summary>
		protected override void EditLeft(MouseEventArgs e)
		{
			float dx = e.X - MousePosition.X;
			left += dx;
			top += dx/2;
			bottom -= dx/2;
		}
		/// <summary>
		/// Right-edge counterpart: a positive dx grows both width and height by dx around the
		/// vertical centre, with the left edge fixed.
		/// </summary>
		protected override void EditRight(MouseEventArgs e)
		{
			float dx = e.X - MousePosition.X;
			right += dx;
			top -= dx/2;
			bottom += dx/2;
		}
		/// <summary>
		/// Top-edge counterpart: dy moves the top edge and pulls left and right in by dy/2 each,
		/// keeping the horizontal centre and the bottom edge.
		/// </summary>
		protected override void EditTop(MouseEventArgs e)
		{
			float dy = e.Y - MousePosition.Y;
			top += dy;
			left += dy/2;
			right -= dy/2;
		}
		/// <summary>
		/// Bottom-edge counterpart: a positive dy grows both sizes by dy, with the top edge fixed.
		/// </summary>
		protected override void EditBottom(MouseEventArgs e)
		{
			float dy = e.Y - MousePosition.Y;
			bottom += dy;
			left -= dy/2;
			right += dy/2;
		}
		/// <summary>
		/// Corner drags resize around a fixed centre. The distance moved sets the amount, and only
		/// the sign of dx chooses grow or shrink. With dx -3 and dy -4 the distance is 5, negated
		/// to -5, so every edge moves 5 outward and width and height grow by 10. A purely vertical
		/// drag has dx 0 and always shrinks.
		/// </summary>
		protected override void EditLeftTop(MouseEventArgs e)
		{
			float dx = e.X - MousePosition.X;
			float dy = e.Y - MousePosition.Y;
			float delta = (float) System.Math.Sqrt( (double)(dx*dx + dy*dy ) );
			if ( dx < 0 ) delta = -(float)delta;
			right -=  delta;
			top +=  delta; 
			left +=  delta; 
			bottom -= delta;
		}

		/// <summary>
		/// The sign convention is reversed from the left-hand corners: a positive dx grows the
		/// shape by 2 * delta in each direction, and a negative dx shrinks it.
		/// </summary>
		protected override void EditRightTop(MouseEventArgs e)
		{
			float dx = e.X - MousePosition.X;
			float dy = e.Y - MousePosition.Y;
			float delta = (float) System.Math.Sqrt( (double)(dx*dx + dy*dy ) );
			if ( dx < 0 ) delta = -(float)delta;
			right +=  delta;
			top -=  delta; 
			left -=  delta; 
			bottom += delta;
		}

		/// <summary>
		/// Same arithmetic as EditLeftTop; the vertical direction of the drag does not change the
		/// result.
		/// </summary>
		protected override void EditLeftBottom(MouseEventArgs e)
		{
			float dx = e.X - MousePosition.X;
			float dy = e.Y - MousePosition.Y;
			float delta = (float) System.Math.Sqrt( (double)(dx*dx + dy*dy ) );
			if ( dx < 0 ) delta = -(float)delta;
			right -=  delta;
			top +=  delta; 
			left +=  delta; 
			bottom -= delta;
		}
		/// <summary>
		/// Same arithmetic as EditRightTop.
		/// </summary>
		protected override void EditRightBottom(MouseEventArgs e)
		{
			float dx = e.X - MousePosition.X;
			float dy = e.Y - MousePosition.Y;
			float delta = (float) System.Math.Sqrt( (double)(dx*dx + dy*dy ) );
			if ( dx < 0 ) delta = -(float)delta;
			right +=  delta;
			top -=  delta; 
			left -=  delta; 
			bottom += delta;
		}
		#endregion

		#region Painting functions
		#region  Object and Object Edit
		/// <summary>
		/// The in-progress shape is drawn from rcEdit with the edit pen; the two methods below draw
		/// the committed rcUser instead.
		/// </summary>
		protected override void PaintObjectEdit(PaintEventArgs pe)
		{
			DrawCheckedCircle(pe, penEdit, rcEdit.X, rcEdit.Y, rcEdit.Width, rcEdit.Height ); 
		}
		protected override void PaintObjectAreaFocused(PaintEventArgs pe)
		{
			DrawCheckedCircle(pe, penFocused, rcUser.X, rcUser.Y, rcUser.Width, rcUser.Height ); 
		}
		protected override void PaintObjectAreaNormal(PaintEventArgs pe)
		{
			DrawCheckedCircle(pe, penNormal, rcUser.X, rcUser.Y, rcUser.Width, rcUser.Height ); 
		}
		/// <summary>
		/// Only an upper bound is tested, so negative coordinates are still drawn.
		/// </summary>
		private void DrawCheckedCircle( PaintEventArgs pe, Pen pen, 
			float x, float y, float w, float h )
		{
			// At a high zoom rate rectangle could be out of int bounds (since it is a float). 
			// Don't draw any rect when out of bounds.
			if ( x < 5000.0 && y < 5000.0 && w < 5000.0 && h < 5000.0 )
				pe.Graphics.DrawEllipse( pen, x, y, w, h ); 
		}
		#endregion
		#region Area Markers
		/// <summary>
		/// Draws the eight handle squares; the move area gets no square here.
		/// </summary>
		protected override void PaintObjectMarkers(PaintEventArgs pe)
		{
			DrawAreaMarkerLeft(pe);
			DrawAreaMarkerTop(pe);
			DrawAreaMarkerRight(pe);
			DrawAreaMarkerBottom(pe);
			DrawAreaMarkerLeftTop(pe);
			DrawAreaMarkerRightTop(pe);
			DrawAreaMarkerLeftBottom(pe);
			DrawAreaMarkerRightBottom(pe);
		}
		private void DrawAreaMarkerLeft(PaintEventArgs pe)
		{
			DrawAreaMarker( pe, rcLeft );
		}
		private void DrawAreaMarkerTop(PaintEventArgs pe)
		{
			DrawAreaMarker( pe, rcTop );
		}
		private void DrawAreaMarkerRight(PaintEventArgs pe)
		{
			DrawAreaMarker( pe, rcRight );
		}
		private void DrawAreaMarkerBottom(PaintEventArgs pe)
		{
			DrawAreaMarker( pe, rcBottom );
		}
		private void DrawAreaMarkerLeftTop(PaintEventArgs pe)
		{
			DrawAreaMarker( pe, rcLeftTop );
		}
		private void DrawAreaMarkerRightTop(PaintEventArgs pe)
		{
			DrawAreaMarker( pe, rcRightTop );
		}
		private void DrawAreaMarkerLeftBottom(PaintEventArgs pe)
		{
			DrawAreaMarker( pe, rcLeftBottom );
		}
		private void DrawAreaMarkerRightBottom(PaintEventArgs pe)
		{
			DrawAreaMarker( pe, rcRightBottom ); 
		}
		/// <summary>
		/// Fills first and outlines second, so the outline stays visible over the fill.
		/// </summary>
		private void DrawAreaMarker( PaintEventArgs pe, RectangleF rc )
		{
			pe.Graphics.FillRectangle( brushEditArea, rc );
			pe.Graphics.DrawRectangle( penEditArea, rc.X, rc.Y, rc.Width, rc.Height ); 
		}
		#endregion

		#region EditAarea Move
		/// <summary>
		/// The marker is a square of side 2 * (ARROW_SIZE + 5), centred on the centre of rcMove;
		/// the same drawing is used while moving.
		/// </summary>
		protected override void PaintEditMoveArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			// Center the Edit marker
			float x = rcMove.X + rcMove.Width/2;
			float y = rcMove.Y + rcMove.Height/2;
			pe.Graphics.DrawRectangle( penEditArea,	x - ARROW_SIZE  - 5 , y - ARROW_SIZE - 5,
				(ARROW_SIZE+5)*2, (ARROW_SIZE+5)*2 ); 
		}
		/// <summary>
		/// Joins the centre of rcMove, as of the last CalculateAreas, to the centre of rcEdit,
		/// showing how far the shape has travelled.
		/// </summary>
		protected override void PaintEditMoveArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			float xStart = rcMove.X + rcMove.Width/2;
			float yStart = rcMove.Y + rcMove.Height/2;
			float xEnd = rcEdit.X + rcEdit.Width/2;
			float yEnd = rcEdit.Y + rcEdit.Height/2;

			pe.Graphics.DrawLine( penArrowEnd, xStart, yStart, xEnd, yEnd );

		}
		protected override void PaintEditMoveArea_MarkersWhileMove(PaintEventArgs pe)
		{
			// Center the Edit marker
			float x = rcMove.X + rcMove.Width/2;
			float y = rcMove.Y + rcMove.Height/2;
			pe.Graphics.DrawRectangle( penEditArea, x - ARROW_SIZE  - 5 , y - ARROW_SIZE - 5,
				(ARROW_SIZE+5)*2, (ARROW_SIZE+5)*2 ); 
		}
		/// <summary>
		/// Two diagonals, each spanning 2 * ARROW_SIZE on both axes, cross at the move centre.
		/// </summary>
		protected override void PaintEditMoveArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			float x = rcMove.X + rcMove.Width/2;
			float y = rcMove.Y + rcMove.Height/2;

			pe.Graphics.DrawLine( penArrowDouble, 
				x - ARROW_SIZE, y - ARROW_SIZE,
				x + ARROW_SIZE, y + ARROW_SIZE ); 

			pe.Graphics.DrawLine( penArrowDouble,
				x - ARROW_SIZE, y + ARROW_SIZE,
				x + ARROW_SIZE, y - ARROW_SIZE);
		}
		#endregion
		#region EditAarea Left
		protected override void PaintEditLeftArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerLeft( pe );
		}
		/// <summary>
		/// Runs from the centre of the left handle to the middle of rcEdit's left side, showing how
		/// far that edge has moved.
		/// </summary>
		protected override void PaintEditLeftArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			float xStart = rcLeft.X + rcLeft.Width/2;
			float yStart = rcLeft.Y + rcLeft.Height/2;
			float yEnd = rcEdit.Y + rcEdit.Height/2;

			pe.Graphics.DrawLine( penArrowEnd, xStart, yStart, rcEdit.Left, yEnd );
		}
		protected override void PaintEditLeftArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerLeft( pe );
		}
		/// <summary>
		/// Horizontal line of length 2 * ARROW_SIZE through the handle centre.
		/// </summary>
		protected override void PaintEditLeftArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			float x = rcLeft.X + rcLeft.Width/2;
			float y = rcLeft.Y + rcLeft.Height/2;

			pe.Graphics.DrawLine( penArrowDouble,
				x + ARROW_SIZE, y,
				x - ARROW_SIZE, y ); 

		}
		#endregion
		#region EditAarea Right
		protected override void PaintEditRightArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerRight( pe );
		}
		/// <summary>
		/// Runs from the centre of the right handle to the middle of rcEdit's right side.
		/// </summary>
		protected override void PaintEditRightArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			float xStart = rcRight.X + rcRight.Width/2;
			float yStart = rcRight.Y + rcRight.Height/2;
			float yEnd = rcEdit.Y + rcEdit.Height/2;

			pe.Graphics.DrawLine( penArrowEnd, xStart, yStart, rcEdit.Right, yEnd ); 

		}
		protected override void PaintEditRightArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerRight( pe );
		}
		protected override void PaintEditRightArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			float x = rcRight.X + rcRight.Width/2;
			float y = rcRight.Y + rcRight.Height/2;

			pe.Graphics.DrawLine(  penArrowDouble,
				x - ARROW_SIZE, y, 
				x + ARROW_SIZE, y ); 
		}
		#endregion
		#region EditAarea Top
		protected override void PaintEditTopArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerTop( pe );
		}
		/// <summary>
		/// Runs from the centre of the top handle to the middle of rcEdit's top side.
		/// </summary>
		protected override void PaintEditTopArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			float xStart = rcTop.X + rcTop.Width/2;
			float yStart = rcTop.Y + rcTop.Height/2;
			float xEnd = rcEdit.X + rcEdit.Width/2;

			pe.Graphics.DrawLine( penArrowEnd, xStart, yStart, xEnd, rcEdit.Top );

		}
		protected override void PaintEditTopArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerTop( pe );

		}
		/// <summary>
		/// Vertical line of length 2 * ARROW_SIZE through the handle centre.
		/// </summary>
		protected override void PaintEditTopArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			float x = rcTop.X + rcTop.Width/2;
			float y = rcTop.Y + rcTop.Height/2;

			pe.Graphics.DrawLine(  penArrowDouble,
				x, y + ARROW_SIZE,
				x, y - ARROW_SIZE ); 
		}
		#endregion
		#region EditAarea Bottom
		protected override void PaintEditBottomArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerBottom( pe );
		}
		protected override void PaintEditBottomArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			float xStart = rcBottom.X + rcBottom.Width/2;
			float yStart = rcBottom.Y + rcBottom.Height/2;
			float xEnd = rcEdit.X + rcEdit.Width/2;
			pe.Graphics.DrawLine( penArrowEnd , xStart, yStart, xEnd, rcEdit.Bottom );

		}
		protected override void PaintEditBottomArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerBottom( pe );
		}
		/// <summary>
		/// Same vertical line as for the top handle.
		/// </summary>
		protected override void PaintEditBottomArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			float x = rcBottom.X + rcBottom.Width/2;
			float y = rcBottom.Y + rcBottom.Height/2;

			pe.Graphics.DrawLine(  penArrowDouble,
				x, y + ARROW_SIZE,
				x, y - ARROW_SIZE ); 

		}
		#endregion
		#region EditAarea LeftTop
		protected override void PaintEditLeftTopArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerLeftTop( pe );
		}
		/// <summary>
		/// Joins the point at -3π/4 on rcUser's ellipse to the point at the same angle on rcEdit's
		/// ellipse, so the arrow follows the corner as the shape grows or shrinks.
		/// </summary>
		protected override void PaintEditLeftTopArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			double xStart,yStart;
			GetPointInCircle( rcUser, (-3*Math.PI/4), out xStart, out yStart );

			double xEnd, yEnd;
			GetPointInCircle( rcEdit, (-3*Math.PI/4), out xEnd, out yEnd );

			pe.Graphics.DrawLine( penArrowEnd, (float)xStart, (float)yStart, (float)xEnd, (float)yEnd ); 

		}
		protected override void PaintEditLeftTopArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerLeftTop( pe );

		}
		/// <summary>
		/// The line runs along the diagonal through the corner point, the direction in which
		/// EditLeftTop resizes.
		/// </summary>
		protected override void PaintEditLeftTopArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			double x, y;
			GetPointInCircle( rcUser, (-3*Math.PI/4), out x, out y );

			pe.Graphics.DrawLine( penArrowDouble,
				(float)x + ARROW_SIZE, (float)y + ARROW_SIZE, 
				(float)x - ARROW_SIZE, (float)y - ARROW_SIZE ); 
		}
		#endregion
		#region EditAarea RightTop
		protected override void PaintEditRightTopArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerRightTop( pe );
		}
		protected override void PaintEditRightTopArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			double xStart,yStart;
			GetPointInCircle( rcUser, (-Math.PI/4), out xStart, out yStart );
			double xEnd,yEnd;
			GetPointInCircle( rcEdit, (-Math.PI/4), out xEnd, out yEnd );

			pe.Graphics.DrawLine( penArrowEnd, (float)xStart, (float)yStart, (float)xEnd, (float)yEnd ); 
		}
		protected override void PaintEditRightTopArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerRightTop( pe );
		}
		/// <summary>
		/// Diagonal from lower left to upper right through the point at -π/4.
		/// </summary>
		protected override void PaintEditRightTopArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			double x, y;
			GetPointInCircle( rcUser, (-Math.PI/4), out x, out y );

			pe.Graphics.DrawLine(  penArrowDouble,
				(float)x - ARROW_SIZE, (float)y + ARROW_SIZE, 
				(float)x + ARROW_SIZE, (float)y - ARROW_SIZE ); 

		}
		#endregion
		#region EditAarea LeftBottom
		protected override void PaintEditLeftBottomArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerLeftBottom( pe );
		}
		protected override void PaintEditLeftBottomArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			double xStart,yStart;
			GetPointInCircle( rcUser, (3*Math.PI/4), out xStart, out yStart );
			double xEnd,yEnd;
			GetPointInCircle( rcEdit, (3*Math.PI/4), out xEnd, out yEnd );

			pe.Graphics.DrawLine( penArrowEnd, (float)xStart, (float)yStart, (float)xEnd, (float)yEnd ); 

		}
		protected override void PaintEditLeftBottomArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerLeftBottom( pe );
		}
		/// <summary>
		/// Diagonal from lower left to upper right, here through the point at 3π/4.
		/// </summary>
		protected override void PaintEditLeftBottomArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			double x, y;
			GetPointInCircle( rcUser, (3*Math.PI/4), out x, out y );

			pe.Graphics.DrawLine(  penArrowDouble,
				(float)x - ARROW_SIZE, (float)y + ARROW_SIZE,
				(float)x + ARROW_SIZE, (float)y - ARROW_SIZE ); 
		}
		#endregion
		#region EditAarea RightBottom
		protected override void PaintEditRightBottomArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerRightBottom( pe );
		}
		protected override void PaintEditRightBottomArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			double xStart,yStart;
			GetPointInCircle( rcUser, (Math.PI/4), out xStart, out yStart );
			double xEnd,yEnd;
			GetPointInCircle( rcEdit, (Math.PI/4), out xEnd, out yEnd );

			pe.Graphics.DrawLine( penArrowEnd, (float)xStart, (float)yStart, (float)xEnd, (float)yEnd ); 
		}
		protected override void PaintEditRightBottomArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerRightBottom( pe );
		}
		/// <summary>
		/// Diagonal from upper left to lower right through the point at π/4.
		/// </summary>
		protected override void PaintEditRightBottomArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			double x, y;
			GetPointInCircle( rcUser, (Math.PI/4), out x, out y );

			pe.Graphics.DrawLine(  penArrowDouble,
				(float)x + ARROW_SIZE, (float)y + ARROW_SIZE,
				(float)x - ARROW_SIZE, (float)y - ARROW_SIZE ); 
		}
		#endregion
		#endregion
	}
}

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace fenvavik.Windows.Forms.VisualObjects
{
	public class VOString : VOBase
	{
		#region Variables
		private SizeF textsize;

		// rectangle points at 100%
		private float left;
		private float top;
		private float right;   
		private float bottom;

		/// <summary>The rectangle of the object</summary> 
		private RectangleF rcUser;

		// edit rectangles
		private RectangleF rcEdit;
		private RectangleF rcMove;
		private RectangleF rcLeft;
		private RectangleF rcRight;
		private RectangleF rcTop;
		private RectangleF rcBottom;
		private RectangleF rcLeftTop;
		private RectangleF rcRightTop;
		private RectangleF rcRightBottom;
		private RectangleF rcLeftBottom;

		// text
		private string userText;

		// recalculate the rects
		private bool recalculate;

		// font
		private Font fontTextNormal;
		private int fontsize = 12;
		#endregion
		
		#region Properties
		/// <summary>Sets the current font size.</summary>
		/// <value>The font size of the text object.</value>
		public byte FontSize
		{ 
			set 
			{
				fontsize = value;
				// Repainting rebuilds the font from fontsize at the next paint, which makes the
				// change visible.
				if (this.Parent != null) this.Parent.Invalidate();
			}
		} 


		/// <summary>
		/// Gets or sets the upper left point of input area.
		/// </summary>
		/// <value>Top Left point at 100% zoom.</value>
		public PointF Location
		{
			get { return (new PointF(left,top)); }
			set 
			{
				// Only the top-left corner is stored; right and bottom are taken from the measured
				// text at the next paint.
				left = value.X;
				top = value.Y;
			}
		}

		/// <summary>
		/// Gets or Sets the text of this object.
		/// </summary>
		/// <value>Text of this object.</value>
		public string UserText
		{
			get { return userText; }
			set 
			{ 
				userText = value; 
				// The new text changes the measured size, so the bounds are rebuilt when the host
				// repaints.
				recalculate = true;
				Parent.Invalidate();
			}

		}

		/// <summary>
		/// Gets the normalized rectangle of the text.
		/// </summary>
		/// <value>Text rectangle.</value>
		public RectangleF UserRect
		{
			// Both rectangles are returned through NormalRectangle rather than as stored, so
			// callers get them in normalized form.
			get { return( this.NormalRectangle(rcUser) ); }
		}

		/// <summary>
		/// Gets the normalized edit rectangle.
		/// </summary>
		/// <value>Edit rectangle.</value>
		public RectangleF EditRect
		{
			get { return( this.NormalRectangle(rcEdit) ); }
		}
		#endregion

		#region Overrides of ICollectableObject
		/// <summary>
		/// Implements zoom and calculates object's new positions.
		/// </summary>
		/// <param name="oldZoom">Previous zoom value.</param>
		/// <param name="newZoom">New zoom value.</param>
		protected override void UpdateZoom(float oldZoom, float newZoom)
		{
			// Size and origin are first divided by the current zoomFactor to get 100% values, then
			// multiplied by newZoom. For example, left 30 at zoomFactor 1.5 is 20 at 100% and
			// becomes 40 at zoom 2. zoomFactor must be nonzero here, and it must still hold the
			// zoom in effect when left..bottom were last set.
			float w1 = (right-left)/zoomFactor;
			float h1 = (bottom-top)/zoomFactor;
			float x1 = left/zoomFactor;
			float y1 = top/zoomFactor;

			left = x1*newZoom;
			top = y1*newZoom;
			// Right and bottom are rebuilt from the scaled width and height so the rectangle keeps
			// its shape, though RecalculateRect overrides them from the text size on the next
			// paint.
			right = left+(w1*newZoom); 
			bottom = top+(h1*newZoom);

		}

		/// <summary>
		/// Implements horizontal scroll.
		/// </summary>
		/// <param name="oldSX">Previous X scroll value.</param>
		/// <param name="newSX">New X scroll offset.</param>
		protected override void UpdateScrollX(float oldSX, float newSX)
		{
			// Content moves opposite to the scroll; scrolling from 0 to 50 shifts the object by
			// -50.
			float sdx = oldSX - newSX;
			left += sdx;
			right += sdx;
		}

		/// <summary>
		/// Implements vertical scroll.
		/// </summary>
		/// <param name="oldSY">Previous Y offset.</param>
		/// <param name="newSY">New Y offset.</param>
		protected override void UpdateScrollY(float oldSY, float newSY)
		{
			float sdy = oldSY - newSY;
			top += sdy;
			bottom += sdy;
		}

		/// <summary>
		/// Implements objects scroll.
		/// </summary>
		/// <param name="X">New X scroll position.</param>
		/// <param name="Y">New Y scroll position.</param>
		protected override void UpdateScroll(float X, float Y)
		{
			// scrollX and scrollY must still hold the previous scroll position when this runs;
			// otherwise the delta is zero and the object does not move.
			float sdx = scrollX - X;
			float sdy = scrollY - Y;
			left += sdx;
			top += sdy;
			right += sdx;
			bottom += sdy;
		}

		/// <summary>
		/// Calculates edit rectangle.
		/// </summary>
		protected override void CalculateEditAreas()
		{
			// The host is invalidated first so the area is repainted after the rectangle is
			// clamped below.
			Parent.Invalidate();
			//	calc the edit area rect
			rcEdit.X = left;
			rcEdit.Y = top;
			rcEdit.Width = right-left;
			rcEdit.Height = bottom-top;
			// Clamping depends on the current editmode; with no Parent, or a mode with no check,
			// rcEdit is left unchanged.
			CheckRect(ref rcEdit);
			// update control area                
			left = rcEdit.Left;
			top = rcEdit.Top;
			right = rcEdit.Right;
			bottom = rcEdit.Bottom;
		}

		/// <summary>
		/// Calculates all rectangle are in the current zoom + scroll.
		/// </summary>
		protected override void CalculateAreas()
		{
			// The order is free because each Calc method reads only left, top, right, bottom and
			// sizeEditArea, never another computed rectangle.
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

		/// <summary>
		/// Calculate main rectangle. X,Y are the first 2 points picked from the user.
		/// </summary>
		private void CalcMainRect()
		{
			rcUser.X = left;
			rcUser.Y = top;
			rcUser.Width = right - left;
			rcUser.Height = bottom - top;
			// With the text as the whole rectangle, a move clamp keeps the label inside the host
			// while a drag is active.
			CheckRect(ref rcUser);
		}

		private void CalcEditMoveArea()
		{
			// The move area is the text rectangle inset by sizeEditArea on each side; 40 wide with
			// sizeEditArea 5 gives 30. When the text is narrower or shorter than twice
			// sizeEditArea, the width or height is negative and Contains never matches.
			rcMove.X = left + sizeEditArea;
			rcMove.Y = top + sizeEditArea;
			rcMove.Width = (right-left) - (sizeEditArea*2);
			rcMove.Height = (bottom-top) - (sizeEditArea*2);
			CheckRect(ref rcMove);
		}

		private void CalcEditLeftArea()
		{
			// Each handle is a square of side 2*sizeEditArea centred on an edge midpoint or a
			// corner, so half of it lies outside the text rectangle.
			rcLeft.X = left - sizeEditArea;
			rcLeft.Y = top + ((bottom-top)/2 - (sizeEditArea) );
			rcLeft.Width = sizeEditArea*2;
			rcLeft.Height = sizeEditArea*2;
			CheckRect(ref rcLeft);
		}
		
		private void CalcEditRightArea()
		{
			rcRight.X = right - sizeEditArea;
			rcRight.Y = top + ((bottom-top)/2 - (sizeEditArea) );
			rcRight.Width = sizeEditArea*2;
			rcRight.Height = sizeEditArea*2;
			CheckRect(ref rcRight);
		}

		private void CalcEditTopArea()
		{
			rcTop.X = left + ((right-left)/2 - (sizeEditArea));
			rcTop.Y = top - sizeEditArea;
			rcTop.Width = sizeEditArea*2;
			rcTop.Height = sizeEditArea*2;
			CheckRect(ref rcTop);
		}
		
		private void CalcEditBottomArea()
		{
			rcBottom.X = left + ((right-left)/2 - (sizeEditArea));
			rcBottom.Y = bottom - sizeEditArea;
			rcBottom.Width = sizeEditArea*2;
			rcBottom.Height = sizeEditArea*2;
			CheckRect(ref rcBottom);
		}

		private void CalcEditLeftTopArea()
		{
			rcLeftTop.X = left - sizeEditArea;
			rcLeftTop.Y = top - sizeEditArea;
			rcLeftTop.Width = sizeEditArea*2;
			rcLeftTop.Height = sizeEditArea*2;
			CheckRect(ref rcLeftTop);
		}
		
		private void CalcEditRightTopArea()
		{
			rcRightTop.X = right - sizeEditArea;
			rcRightTop.Y = top - sizeEditArea;
			rcRightTop.Width = sizeEditArea*2;
			rcRightTop.Height = sizeEditArea*2;
			CheckRect(ref rcRightTop);
		}

		private void CalcEditLeftBottomArea()
		{
			rcLeftBottom.X = left - sizeEditArea;
			rcLeftBottom.Y = bottom - sizeEditArea;
			rcLeftBottom.Width = sizeEditArea*2;
			rcLeftBottom.Height = sizeEditArea*2;
			CheckRect(ref rcLeftBottom);
		}
		
		private void CalcEditRightBottomArea()
		{
			rcRightBottom.X = right - sizeEditArea;
			rcRightBottom.Y = bottom - sizeEditArea;
			rcRightBottom.Width = sizeEditArea*2;
			rcRightBottom.Height = sizeEditArea*2;
			CheckRect(ref rcRightBottom);
		}
		#endregion

		#region Check Rects
		/// <summary>
		/// Validate the rect won;t get nut of client's viewing area.
		/// </summary>
		/// <param name="rect">Rectangle to check.</param>
		private void CheckRect(ref RectangleF rect)
		{
			// Without a host there is no visible area to clamp against, so the rectangle is left
			// as it is.
			if (Parent == null) return;
			RectangleF parent = (RectangleF)Parent.Bounds;
			// the location of parent is relative to the scrolling so it is always 0,0
			float LocX = 0;
			float LocY = 0;
			float SizeX = parent.Width;
			float SizeY = parent.Height;
			if (editmode == EditModes.Move)
			{
				CheckRectMove(ref rect, LocX, LocY, SizeX, SizeY);
			}
			else
				if (editmode == EditModes.ResizeLeft)
			{
				CheckRectResizeLeft(ref rect, LocX, LocY, SizeX, SizeY);
			}
			else
				if (editmode == EditModes.ResizeRight)
			{
				CheckRectResizeRight(ref rect, LocX, LocY, SizeX, SizeY);
			}
			else
				if (editmode == EditModes.ResizeTop)
			{
				CheckRectResizeTop(ref rect, LocX, LocY, SizeX, SizeY);
			}
			else
				if (editmode == EditModes.ResizeBottom)
			{
				CheckRectResizeBottom(ref rect, LocX, LocY, SizeX, SizeY);
			}
			else
				if (editmode == EditModes.ResizeLeftTop)
			{
				CheckRectResizeLeftTop(ref rect, LocX, LocY, SizeX, SizeY);
			}
			else
				if (editmode == EditModes.ResizeRightTop)
			{
				CheckRectResizeRightTop(ref rect, LocX, LocY, SizeX, SizeY);
			}
			else
				if (editmode == EditModes.ResizeLeftBottom)
			{
				CheckRectResizeLeftBottom(ref rect, LocX, LocY, SizeX, SizeY);
			}
			else
				if (editmode == EditModes.ResizeRightBottom)
			{
				CheckRectResizeRightBottom(ref rect, LocX, LocY, SizeX, SizeY);
			}
		}

		/// <summary>
		/// Each resize check first clamps the dragged edges to the host, then swaps edges that have
		/// crossed and switches editmode to the mirrored handle, so that continuing the drag moves
		/// the opposite edge.
		/// </summary>
		private void CheckRectResizeLeftTop(ref RectangleF rect, float x, float y, float dx, float dy)
		{
			// if the top | left extend beyond 0,0 take it back to 0, 0
			if (rect.Left < 0)
			{
				// Width shrinks by the overhang so the right edge stays where it was; e.g. X -10
				// and width 50 become X 0 and width 40.
				rect.Width = rect.Width + rect.Left;
				rect.X = 0;
			}
			if (rect.Top < 0)
			{
				rect.Height = rect.Height + rect.Y;
				rect.Y = 0;
			}
			// if left|top > right|bottom set the switch editmode
			if (rect.Left > rect.Right)
			{
				// After crossing, Right is smaller than Left; the rectangle is rebuilt from Right
				// with the positive gap as its width.
				float newwidth = rect.Left - rect.Right;
				rect.X = rect.Right;
				rect.Width = newwidth;
				editmode = EditModes.ResizeRightTop;
			}
			if (rect.Top > rect.Bottom)
			{
				float newheight = rect.Top - rect.Bottom;
				rect.Y = rect.Bottom;
				rect.Height = newheight;
				editmode = EditModes.ResizeLeftBottom;
			}
			
		}

		private void CheckRectResizeRightTop(ref RectangleF rect, float x, float y, float dx, float dy)
		{
			// if the bottom | right extend beyond x + dx, y + dy take it back to x + dx, y + dy
			if (rect.Right > dx)
			{
				// Only the width changes, so the left edge stays fixed and the right edge lands
				// exactly on the host width.
				rect.Width = dx - rect.Left;
			}
			if (rect.Top < 0)
			{
				rect.Height = rect.Height + rect.Y;
				rect.Y = 0;
			}
			// if left|top > right|bottom set the switch editmode
			if (rect.Left > rect.Right)
			{
				float newwidth = rect.Left - rect.Right;
				rect.X = rect.Left - newwidth;
				rect.Width = newwidth;
				editmode = EditModes.ResizeLeftTop;
			} 
			if (rect.Top > rect.Bottom)
			{
				float newheight = rect.Top - rect.Bottom;
				rect.Y = rect.Bottom;
				rect.Height = newheight;
				editmode = EditModes.ResizeRightBottom;
			}
			
		}

		private void CheckRectResizeLeftBottom(ref RectangleF rect, float x, float y, float dx, float dy)
		{
			// if the top | left extend beyond 0,0 take it back to 0, 0
			if (rect.Left < 0)
			{
				rect.Width = rect.Width + rect.Left;
				rect.X = 0;
			}
			// if the bottom | right extend beyond x + dx, y + dy take it back to x + dx, y + dy
			if (rect.Bottom > dy)
			{
				rect.Height = dy - rect.Top;
			}
			// if left|top > right|bottom set the switch editmode
			if (rect.Left > rect.Right)
			{
				float newwidth = rect.Left - rect.Right;
				rect.X = rect.Right;
				rect.Width = newwidth;
				editmode = EditModes.ResizeRightBottom;
			}
			if (rect.Top > rect.Bottom)
			{
				float newheight = rect.Top - rect.Bottom;
				rect.Y = rect.Y - newheight;
				rect.Height = newheight;
				editmode = EditModes.ResizeLeftTop;
			}
			
		}

		private void CheckRectResizeRightBottom(ref RectangleF rect, float x, float y, float dx, float dy)
		{
			// if the bottom | right extend beyond x + dx, y + dy take it back to x + dx, y + dy
			if (rect.Right > dx)
			{
				rect.Width = dx - rect.Left;
			}
			if (rect.Bottom > dy)
			{
				rect.Height = dy - rect.Top;
			}
			// if left|top > right|bottom set the switch editmode
			if (rect.Left > rect.Right)
			{
				float newwidth = rect.Left - rect.Right;
				rect.X = rect.Left - newwidth;
				rect.Width = newwidth;
				editmode = EditModes.ResizeLeftBottom;
			} 
			if (rect.Top > rect.Bottom)
			{
				float newheight = rect.Top - rect.Bottom;
				rect.Y = rect.Y - newheight;
				rect.Height = newheight;
				editmode = EditModes.ResizeRightTop;
			}
			
		}

		private void CheckRectResizeLeft(ref RectangleF rect, float x, float y, float dx, float dy)
		{

			// if the top | left extend beyond 0,0 take it back to 0, 0
			if (rect.Left < 0)
			{
				rect.Width = rect.Width + rect.Left;
				rect.X = 0;
			}
			// if left|top > right|bottom set the switch editmode
			if (rect.Left > rect.Right)
			{
				float newwidth = rect.Left - rect.Right;
				rect.X = rect.Right;
				rect.Width = newwidth;
				editmode = EditModes.ResizeRight;
			}
		}

		private void CheckRectResizeRight(ref RectangleF rect, float x, float y, float dx, float dy)
		{

			// if the bottom | right extend beyond x + dx, y + dy take it back to x + dx, y + dy
			if (rect.Right > dx)
			{
				rect.Width = dx - rect.Left;
			}
			// if left|top > right|bottom set the switch editmode
			if (rect.Left > rect.Right)
			{
				float newwidth = rect.Left - rect.Right;
				rect.X = rect.Left - newwidth;
				rect.Width = newwidth;
				editmode = EditModes.ResizeLeft;
			} 

		}

		private void CheckRectResizeTop(ref RectangleF rect, float x, float y, float dx, float dy)
		{
			if (rect.Top < 0)
			{
				rect.Height = rect.Height + rect.Y;
				rect.Y = 0;
			}
			// if left|top > right|bottom set the switch editmode
			if (rect.Top > rect.Bottom)
			{
				float newheight = rect.Top - rect.Bottom;
				rect.Y = rect.Bottom;
				rect.Height = newheight;
				editmode = EditModes.ResizeBottom;
			}

		}

		private void CheckRectResizeBottom(ref RectangleF rect, float x, float y, float dx, float dy)
		{
			if (rect.Bottom > dy)
			{
				rect.Height = dy - rect.Top;
			}
			// if left|top > right|bottom set the switch editmode
			if (rect.Top > rect.Bottom)
			{
				float newheight = rect.Top - rect.Bottom;
				rect.Y = rect.Y - newheight;
				rect.Height = newheight;
				editmode = EditModes.ResizeTop;
			}

		}

		/// <summary>
		/// Check the validity of the moving flag rect.
		/// </summary>
		/// <param name="rect">rectangle to check.</param>
		/// <param name="x">X location of the parent.</param>
		/// <param name="y">Y location of the parent.</param>
		/// <param name="dx">Width of the parent.</param>
		/// <param name="dy">Height of the parent.</param>
		private void CheckRectMove(ref RectangleF rect, float x, float y, float dx, float dy)
		{
			// take it back to x，y parent's location
			if (rect.Left < x)
				rect.Offset(x-rect.Left, 0);
			if (rect.Top < y)
				rect.Offset(0, y-rect.Top);
			//	the rectangle can either go beyond the left+width or bottom+height
			if (rect.Right > dx)
				rect.Offset(dx-rect.Right, 0);
			if (rect.Bottom > dy)
				rect.Offset(0, dy-rect.Bottom);
		}
		#endregion

		#region Overrides of VOBase
		#region IsEdit
		/// <summary>
		/// Checks if the Mouse is over the moving control area.
		/// </summary>
		/// <param name="X">X mouse pos.</param> 
		/// <param name="Y">Y mouse pos.</param>
		/// <returns>True if over moving icon.</returns>
		protected override bool IsEditMove(int X, int Y)
		{
			// Only the inner move area is tested; the edge and corner tests below always return
			// false, so a label can be dragged but never resized.
			if (rcMove.Contains(X, Y))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Checks if mouse is over Left point.
		/// </summary>
		/// <param name="X">X mouse pos.</param> 
		/// <param name="Y">Y mouse pos.</param>
		protected override bool IsEditLeft(int X, int Y)
		{
			// string objects don't resize
			return false;
		}

		/// <summary>
		/// Checks if mouse is over Right point.
		/// </summary>
		/// <param name="X">X mouse pos.</param> 
		/// <param name="Y">Y mouse pos.</param>
		protected override bool IsEditRight(int X, int Y)
		{
			// string objects don't resize
			return false;
		}

		/// <summary>
		/// Checks if mouse is over Top point.
		/// </summary>
		/// <param name="X">X mouse pos.</param> 
		/// <param name="Y">Y mouse pos.</param>
		protected override bool IsEditTop(int X, int Y)
		{
			// string objects don't resize
			return false;
		}

		/// <summary>
		/// Checks if mouse is over bottom point.
		/// </summary>
		/// <param name="X">X mouse pos.</param> 
		/// <param name="Y">Y mouse pos.</param>
		protected override bool IsEditBottom(int X, int Y)
		{
			// string objects don't resize
			return false;
		}

		/// <summary>
		/// Checks if mouse is over left top point.
		/// </summary>
		/// <param name="X">X mouse pos.</param> 
		/// <param name="Y">Y mouse pos.</param>
		protected override bool IsEditLeftTop(int X, int Y)
		{
			// string objects don't resize
			return false;
		}

		/// <summary>
		/// Checks if mouse is over Right Top point.
		/// </summary>
		/// <param name="X">X mouse pos.</param> 
		/// <param name="Y">Y mouse pos.</param>
		protected override bool IsEditRightTop(int X, int Y)
		{
			// string objects don't resize
			return false;
		}

		/// <summary>
		/// Checks if mouse is over Right Bottom point.
		/// </summary>
		/// <param name="X">X mouse pos.</param> 
		/// <param name="Y">Y mouse pos.</param>
		protected override bool IsEditRightBottom(int X, int Y)
		{
			// string objects don't resize
			return false;
		}

		/// <summary>
		/// Checks if mouse is over Left Bottom point.
		/// </summary>
		/// <param name="X">X mouse pos.</param> 
		/// <param name="Y">Y mouse pos.</param>
		protected override bool IsEditLeftBottom(int X, int Y)
		{
			// string objects don't resize
			return false;
		}
		#endregion
		#region Edit
		/// <summary>Called while editing the move area.</summary>
		/// <param name="e">Event param.</param>
		protected override void EditMove(MouseEventArgs e)
		{
			// The offset is taken against MousePosition, so it is a per-step delta only while
			// MousePosition holds the pointer position from the previous step.
			int offsetX = e.X - MousePosition.X;
			int offsetY = e.Y - MousePosition.Y;

			// All four edges shift together, so the size is kept and CalculateEditAreas can then
			// clamp the result as a whole.
			left+=offsetX; 
			top+=offsetY;
			right+=offsetX; 
			bottom+=offsetY;
		}

		/// <summary>Called while editing the Left area.</summary>
		/// <param name="e">Event param.</param>
		protected override void EditLeft(MouseEventArgs e)
		{
			int offsetX = e.X - MousePosition.X;

			left+=offsetX; 
		}

		/// <summary>Called while editing the Right area.</summary>
		/// <param name="e">Event param.</param>
		protected override void EditRight(MouseEventArgs e)
		{
			int offsetX = e.X - MousePosition.X;

			right+=offsetX; 
		}
		/// <summary>Called while editing the Top area.</summary>
		/// <param name="e">Event param.</param>
		protected override void EditTop(MouseEventArgs e)
		{
			int offsetY = e.Y - MousePosition.Y;

			top+=offsetY; 
		}

		/// <summary>Called while editing the Bottom area.</summary>
		/// <param name="e">Event param.</param>
		protected override void EditBottom(MouseEventArgs e)
		{
			int offsetY = e.Y - MousePosition.Y;

			bottom+=offsetY; 
		}

		/// <summary>Called while editing the LeftTop area.</summary>
		/// <param name="e">Event param.</param>
		protected override void EditLeftTop(MouseEventArgs e)
		{
			int offsetX = e.X - MousePosition.X;
			int offsetY = e.Y - MousePosition.Y;

			left+=offsetX; 
			top+=offsetY;
		}
		/// <summary>Called while editing the RightTop area.</summary>
		/// <param name="e">Event param.</param>
		protected override void EditRightTop(MouseEventArgs e)
		{
			int offsetX = e.X - MousePosition.X;
			int offsetY = e.Y - MousePosition.Y;

			right+=offsetX; 
			top+=offsetY;
		}
		/// <summary>Called while editing the LeftBottom area.</summary>
		/// <param name="e">Event param.</param>
		protected override void EditLeftBottom(MouseEventArgs e)
		{
			int offsetX = e.X - MousePosition.X;
			int offsetY = e.Y - MousePosition.Y;

			left+=offsetX; 
			bottom+=offsetY;
		}
		/// <summary>Called while editing the RightBottom area.</summary>
		/// <param name="e">Event param.</param>
		protected override void EditRightBottom(MouseEventArgs e)
		{
			int offsetX = e.X - MousePosition.X;
			int offsetY = e.Y - MousePosition.Y;

			right+=offsetX; 
			bottom+=offsetY;
		}
		#endregion
		#region Paint Object
		/// <summary>
		/// Paints the object when that's editet.
		/// </summary>
		/// <param name="pe">Paint Event.</param>
		protected override void PaintObjectEdit(PaintEventArgs pe)
		{
			// Bounds must be recalculated before drawing, because the text is placed at rcUser's
			// top-left, which depends on the new font size.
			RecalculateRect(pe.Graphics);
			pe.Graphics.DrawString(userText, fontTextNormal, brushNormal, new PointF(rcUser.Left, rcUser.Top));
		}

		/// <summary>
		/// Paints the object when the mouse is over it.
		/// </summary>
		/// <param name="pe">Paint Event.</param>
		protected override void PaintObjectAreaFocused(PaintEventArgs pe)
		{
			RecalculateRect(pe.Graphics);
			pe.Graphics.DrawString(userText, fontTextNormal, brushNormal, new PointF(rcUser.Left, rcUser.Top));
		}

		/// <summary>
		/// Paints the object container area.
		/// </summary>
		/// <param name="pe">Paint Event.</param>
		protected override void PaintObjectAreaNormal(PaintEventArgs pe)
		{
			RecalculateRect(pe.Graphics);

			pe.Graphics.DrawString(userText, fontTextNormal, brushNormal, new PointF(rcUser.Left, rcUser.Top));
		}

		/// <summary>
		/// Recalculate all the rects of the object.
		/// </summary>
		private void RecalculateRect(Graphics g)
		{
			// recalculate the fonts with zoom
			if (fontTextNormal != null) fontTextNormal.Dispose();
			fontTextNormal = new Font("Arial", fontsize*zoomFactor);
			// The flag is cleared here because the measurement below always reflects the current
			// text and zoom.
			recalculate = false;

			// measure the string with new zoom
			textsize = g.MeasureString( userText, fontTextNormal );
			// Right and bottom are always derived from the measured text, so any width or height
			// set elsewhere is replaced on the next paint; e.g. left 20 and a measured width of 85
			// give right 105.
			right = left + textsize.Width;
			bottom = top + textsize.Height;
			// recalculate canvas areas
			CalculateAreas();		
		}
		#endregion
		#region Paint ifEdit
		/// <summary>
		/// Paints the markers while editing an object.
		/// </summary>
		/// <param name="pe">Paint event.</param>
		protected override void PaintObjectMarkers(PaintEventArgs pe)
		{
		}

		private void DrawAreaMarkerLeft(PaintEventArgs pe)
		{
			DrawAreaMarker(pe, rcLeft);
		}

		private void DrawAreaMarkerTop(PaintEventArgs pe)
		{
			DrawAreaMarker(pe, rcTop);
		}

		private void DrawAreaMarkerRight(PaintEventArgs pe)
		{
			DrawAreaMarker(pe, rcRight);
		}

		private void DrawAreaMarkerBottom(PaintEventArgs pe)
		{
			DrawAreaMarker(pe, rcBottom);
		}

		private void DrawAreaMarkerLeftTop(PaintEventArgs pe)
		{
			DrawAreaMarker(pe, rcLeftTop);
		}

		private void DrawAreaMarkerRightTop(PaintEventArgs pe)
		{
			DrawAreaMarker(pe, rcRightTop);
		}

		private void DrawAreaMarkerLeftBottom(PaintEventArgs pe)
		{
			DrawAreaMarker(pe, rcLeftBottom);
		}

		private void DrawAreaMarkerRightBottom(PaintEventArgs pe)
		{
			DrawAreaMarker(pe, rcRightBottom);
		}

		/// <summary>
		/// Paints the marker for a given rect.
		/// </summary>
		/// <param name="rc">The rectangle to paint.</param>
		private void DrawAreaMarker(PaintEventArgs pe, RectangleF rc)
		{
			// Filling before outlining keeps the outline visible on top of the fill.
			pe.Graphics.FillRectangle(brushEditArea, rc);
			pe.Graphics.DrawRectangle(penEditArea, rc.X, rc.Y, rc.Width, rc.Height);
		} 

		/// <summary>
		/// Called while the EditMove event catches the mouse over MoveArea, no egde is under him.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditMoveArea_MarkersWhileEdit(PaintEventArgs pe)
		{
		}

		/// <summary>
		/// Called while the EditMove event catches the mouse over MoveArea, no egde is under him.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditMoveArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			// The line runs from the centre of the move area to the centre of the edit rectangle,
			// showing how far the drag has moved from the start.
			float centerX = rcMove.X + (rcMove.Width/2);
			float centerY = rcMove.Y + (rcMove.Height/2);
			float centerMarkerX = rcEdit.X + (rcEdit.Width/2);
			float centerMarkerY = rcEdit.Y + (rcEdit.Height/2);

			pe.Graphics.DrawLine(penArrowEnd, centerX, centerY, centerMarkerX, centerMarkerY);
		}

		/// <summary>
		/// Called while the EditMove event catches the mouse over MoveArea, no egde is under him.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditMoveArea_MarkersWhileMove(PaintEventArgs pe)
		{
		}

		/// <summary>
		/// Called while the EditMove event catches the mouse over MoveArea, no egde is under him.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditMoveArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			float centerX = rcMove.X + (rcMove.Width/2);
			float centerY = rcMove.Y + (rcMove.Height/2);

			// The four arrows start on the text edges and point outward by ARROW_SIZE to mark the
			// directions in which the label can move.
			pe.Graphics.DrawLine(penArrowEnd, centerX, top, centerX, top-ARROW_SIZE);
			pe.Graphics.DrawLine(penArrowEnd, centerX, bottom, centerX, bottom+ARROW_SIZE);
			pe.Graphics.DrawLine(penArrowEnd, left, centerY, left-ARROW_SIZE, centerY);
			pe.Graphics.DrawLine(penArrowEnd, right, centerY, right+ARROW_SIZE, centerY);
		}

		/// <summary>
		/// Called while the EditLeft event catches the mouse over LeftArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditLeftArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerLeft(pe);
		}

		/// <summary>
		/// Called while the EditLeft event catches the mouse over LeftArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditLeftArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			float centerX = rcLeft.X + (rcLeft.Width/2);
			float centerY = rcLeft.Y + (rcLeft.Height/2);
			float centerMarkerY = rcEdit.Y + (rcEdit.Height/2);

			// horizontal
			pe.Graphics.DrawLine(penArrowEnd, centerX, centerY, rcEdit.Left, centerMarkerY);
		}

		/// <summary>
		/// Called while the EditLeft event catches the mouse over LeftArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditLeftArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerLeft(pe);
		}

		/// <summary>
		/// Called while the EditLeft event catches the mouse over LeftArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditLeftArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			float centerX = rcLeft.X + (rcLeft.Width/2);
			float centerY = rcLeft.Y + (rcLeft.Height/2);

			// The double arrow spans ARROW_SIZE on each side of the handle centre along the axis
			// that this handle resizes.
			pe.Graphics.DrawLine(penArrowDouble, centerX+ARROW_SIZE, centerY, centerX-ARROW_SIZE, centerY);
		}

		/// <summary>
		/// Called while the EditLeft event catches the mouse over RightArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditRightArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerRight(pe);
		}

		/// <summary>
		/// Called while the EditLeft event catches the mouse over RightArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditRightArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			float centerX = rcRight.X + (rcRight.Width/2);
			float centerY = rcRight.Y + (rcRight.Height/2);
			float centerMarkerY = rcEdit.Y + (rcEdit.Height/2);

			// horizontal
			pe.Graphics.DrawLine(penArrowEnd, centerX, centerY, rcEdit.Right, centerMarkerY);
		}

		/// <summary>
		/// Called while the EditLeft event catches the mouse over RightArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditRightArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerRight(pe);
		}

		/// <summary>
		/// Called while the EditLeft event catches the mouse over RightArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditRightArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			float centerX = rcRight.X + (rcRight.Width/2);
			float centerY = rcRight.Y + (rcRight.Height/2);

			pe.Graphics.DrawLine(penArrowDouble, centerX-ARROW_SIZE, centerY, centerX+ARROW_SIZE, centerY);
		}

		/// <summary>
		/// Called while the EditLeft event catches the mouse over TopArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditTopArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerTop(pe);
		}

		/// <summary>
		/// Called while the EditLeft event catches the mouse over TopArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditTopArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			float centerX = rcTop.X + (rcTop.Width/2);
			float centerY = rcTop.Y + (rcTop.Height/2);
			float centerMarkerX = rcEdit.X + (rcEdit.Width/2);

			// horizontal
			pe.Graphics.DrawLine(penArrowEnd, centerX, centerY, centerMarkerX, rcEdit.Top);
		}

		/// <summary>
		/// Called while the EditLeft event catches the mouse over TopArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditTopArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerTop(pe);
		}

		/// <summary>
		/// Called while the EditLeft event catches the mouse over TopArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditTopArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			float centerX = rcTop.X + (rcTop.Width/2);
			float centerY = rcTop.Y + (rcTop.Height/2);

			pe.Graphics.DrawLine(penArrowDouble, centerX, centerY+ARROW_SIZE, centerX, centerY-ARROW_SIZE);
		}

		/// <summary>
		/// Called while the EditLeft event catches the mouse over BottomArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditBottomArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerBottom(pe);
		}

		/// <summary>
		/// Called while the EditLeft event catches the mouse over BottomArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditBottomArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			float centerX = rcBottom.X + (rcBottom.Width/2);
			float centerY = rcBottom.Y + (rcBottom.Height/2);
			float centerMarkerX = rcEdit.X + (rcEdit.Width/2);

			// horizontal
			pe.Graphics.DrawLine(penArrowEnd, centerX, centerY, centerMarkerX, rcEdit.Bottom);
		}

		/// <summary>
		/// Called while the EditLeft event catches the mouse over BottomArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditBottomArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerBottom(pe);
		}

		/// <summary>
		/// Called while the EditLeft event catches the mouse over BottomArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditBottomArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			float centerX = rcBottom.X + (rcBottom.Width/2);
			float centerY = rcBottom.Y + (rcBottom.Height/2);

			pe.Graphics.DrawLine(penArrowDouble, centerX, centerY+ARROW_SIZE, centerX, centerY-ARROW_SIZE);
		}

		/// <summary>
		/// Called while the EditMove event catches the mouse over LeftTopArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditLeftTopArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerLeftTop(pe);
		}

		/// <summary>
		/// Called while the EditMove event catches the mouse over LeftTopArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditLeftTopArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			// The line joins the corner of the current text rectangle to the matching corner of
			// the edit rectangle.
			pe.Graphics.DrawLine(penArrowEnd, rcUser.Left, rcUser.Top, rcEdit.Left, rcEdit.Top);
		}

		/// <summary>
		/// Called while the EditMove event catches the mouse over LeftTopArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditLeftTopArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerLeftTop(pe);
		}

		/// <summary>
		/// Called while the EditMove event catches the mouse over LeftTopArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditLeftTopArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			pe.Graphics.DrawLine(penArrowDouble, rcUser.Left+ARROW_SIZE, rcUser.Top+ARROW_SIZE, rcUser.Left-ARROW_SIZE, rcUser.Top-ARROW_SIZE);
		}

		/// <summary>
		/// Called while the EditMove event catches the mouse over RightTopArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditRightTopArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerRightTop(pe);
		}

		/// <summary>
		/// Called while the EditMove event catches the mouse over RightTopArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditRightTopArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			pe.Graphics.DrawLine(penArrowEnd, rcUser.Right, rcUser.Top, rcEdit.Right, rcEdit.Top);
		}

		/// <summary>
		/// Called while the EditMove event catches the mouse over RightTopArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditRightTopArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerRightTop(pe);
		}

		/// <summary>
		/// Called while the EditMove event catches the mouse over RightTopArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditRightTopArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			pe.Graphics.DrawLine(penArrowDouble, rcUser.Right-ARROW_SIZE, rcUser.Top+ARROW_SIZE, rcUser.Right+ARROW_SIZE, rcUser.Top-ARROW_SIZE);
		}

		/// <summary>
		/// Called while the EditMove event catches the mouse over LeftBottomArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditLeftBottomArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerLeftBottom(pe);
		}

		/// <summary>
		/// Called while the EditMove event catches the mouse over LeftBottomArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditLeftBottomArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			pe.Graphics.DrawLine(penArrowEnd, rcUser.Left, rcUser.Bottom, rcEdit.Left, rcEdit.Bottom);
		}

		/// <summary>
		/// Called while the EditMove event catches the mouse over LeftBottomArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditLeftBottomArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerLeftBottom(pe);
		}

		/// <summary>
		/// Called while the EditMove event catches the mouse over LeftBottomArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditLeftBottomArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			pe.Graphics.DrawLine(penArrowDouble, rcUser.Left-ARROW_SIZE, rcUser.Bottom+ARROW_SIZE, rcUser.Left+ARROW_SIZE, rcUser.Bottom-ARROW_SIZE);
		}

		/// <summary>
		/// Called while the EditMove event catches the mouse over RightBottomArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditRightBottomArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerRightBottom(pe);
		}

		/// <summary>
		/// Called while the EditMove event catches the mouse over RightBottomArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditRightBottomArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			pe.Graphics.DrawLine(penArrowEnd, rcUser.Right, rcUser.Bottom, rcEdit.Right, rcEdit.Bottom);
		}

		/// <summary>
		/// Called while the EditMove event catches the mouse over RightBottomArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditRightBottomArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerRightBottom(pe);
		}

		/// <summary>
		/// Called while the EditMove event catches the mouse over RightBottomArea.
		/// </summary>
		/// <param name="pe">PaintEvent param.</param>
		protected override void PaintEditRightBottomArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			pe.Graphics.DrawLine(penArrowDouble, rcUser.Right-ARROW_SIZE, rcUser.Bottom-ARROW_SIZE, rcUser.Right+ARROW_SIZE, rcUser.Bottom+ARROW_SIZE);
		}
		#endregion
		#endregion
	}
}

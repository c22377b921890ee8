/*
 * Keeps a rectangle as four edge coordinates in view pixels (image coordinates times zoom, minus
 * scroll) and lets the user move it or resize it with the mouse through a move area and eight
 * handles. The base class drives the flow. Mouse edits call the Edit* methods, which shift edges
 * by the mouse delta and drop any step that would fall below MinEditSize or leave the parent's
 * bounds. CalculateEditAreas and CalculateAreas then rebuild the hit and paint rectangles from the
 * edges, with CheckRect clamping them to the parent and switching editmode when a dragged edge
 * crosses its opposite. Zoom and scroll changes rescale or shift the same four edges, and the
 * paint overrides draw whatever rectangles those calculations left.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace fenvavik.Windows.Forms.VisualObjects
{
	public class VORectangle : VOBase
	{
		/// <summary>
		/// Edge coordinates in view pixels. Every move, resize, zoom and scroll step edits these
		/// four values, and all the RectangleF fields below are rebuilt from them.
		/// </summary>
		float left = 0f;
		float top = 0f;
		float right = 0f;
		float bottom = 0f;
		/// <summary>
		/// A shape at (x, y) of width by height in image pixels, shown at zoom and shifted by the scroll.
		/// </summary>
		public VORectangle(float x, float y, float width, float height, float zoom, float scrollX, float scrollY)
		{
			// Example: x 10, y 20, width 30, height 40, zoom 2 and scroll (5, 0) give left 15, top
			// 40, right 75, bottom 120.
			this.zoomFactor = zoom;
			this.scrollX = scrollX;
			this.scrollY = scrollY;
			left = x * zoom - scrollX;
			top = y * zoom - scrollY;
			right = left + width * zoom;
			bottom = top + height * zoom;
		}
		/// <summary>
		/// rcUser is rebuilt from the edges by CalculateAreas and rcEdit by CalculateEditAreas, so
		/// the two can differ while an edit is in progress; the while-edit corner arrows draw from
		/// one to the other.
		/// </summary>
		RectangleF rcUser;
		RectangleF rcEdit;
		/// <summary>
		/// rcMove is the interior inset by sizeEditArea on every side. The other eight are squares
		/// of side 2 * sizeEditArea, centred on each edge midpoint or corner.
		/// </summary>
		RectangleF rcMove;
		RectangleF rcLeft;
		RectangleF rcRight;
		RectangleF rcTop;
		RectangleF rcBottom;
		RectangleF rcLeftTop;
		RectangleF rcRightTop;
		RectangleF rcRightBottom;
		RectangleF rcLeftBottom;

		/// <summary>
		/// Shifts both horizontal edges by a whole number of view pixels, with no bounds check,
		/// then passes the offset on to the base.
		/// </summary>
		public override void OffsetX(int offset)
		{
			left += offset;
			right += offset;
			base.OffsetX(offset);
		}
		public override void OffsetY(int offset)
		{
			top += offset;
			bottom += offset;
			base.OffsetY(offset);
		}
		
		/// <summary>
		/// Swaps width and height while the top-left corner stays put. For example, left 10, top
		/// 20, 100 wide by 40 high becomes right 50, bottom 120. If the new right or bottom would
		/// leave the parent's bounds, the method returns with no change and no base call.
		/// </summary>
		public override void Rotate()
		{
			// Math.Abs keeps both sizes positive even if the edges are momentarily inverted.
			float w = Math.Abs(right - left);
			float h = Math.Abs(bottom - top);

			// Parent is dereferenced directly here, so a parent must be attached before rotating.
			RectangleF rcBounds = (RectangleF)this.Parent.Bounds;

			if (left + h < 0)
			{
				return;
			}
			if (left + h > rcBounds.Width)
			{
				return;
			}
			if (top + w < 0)
			{
				return;
			}
			if (top + w > rcBounds.Height)
			{
				return;
			}

			 right = left + h;
			 bottom = top + w;
			
			base.Rotate();
		}
		/// <summary>
		/// Grows the rectangle from its right and bottom edges, or shrinks it for a negative size;
		/// left and top stay fixed.
		/// </summary>
		public override void Resize(int size)
		{
			float dx = size;
			float dy = size;

			RectangleF rcBounds = (RectangleF)this.Parent.Bounds;

			// With the aspect ratio kept, the height step follows the width step. A shape 200 wide
			// by 100 high gives ratio 0.5, so size 10 adds 10 to the width and 5 to the height. A
			// zero width yields ratio 0, so only the width changes.
			if (maintainaspectratio)
			{
				float ratio = (left - right != 0) ? (Math.Abs(top - bottom) / Math.Abs(left - right)) : 0;
				dy = dx * ratio;
			}
			// Each check returns before anything is written, so a step that breaks any limit is
			// dropped whole rather than applied to one axis only.
			if (bottom + dy - top < MinEditSize.Height)
			{
				return;
			}
			if (bottom + dy < 0)
			{
				return;
			}
			if (bottom + dy > rcBounds.Height)
			{
				return;
			}
			if (right + dx - left < MinEditSize.Width)
			{
				return;
			}
			if (right + dx < 0)
			{
				return;
			}
			if (right + dx > rcBounds.Width)
			{
				return;
			}
			
			bottom += dy;
			right += dx;

			// Width over height as a float: 210 by 105 shows 2. A zero height gives Infinity from
			// float division rather than an exception.
			textspectratio = string.Format("Aspect ratio: {0}", Math.Abs(left - right) / Math.Abs(top - bottom));

			base.Resize(size);
		}

		/// <summary>
		/// Both properties return the stored rectangle passed through the base NormalRectangle
		/// rather than the field itself.
		/// </summary>
		public RectangleF UserRect
		{
			get
			{
				return NormalRectangle(rcUser);
			}
		}

		public RectangleF EditRect
		{
			get
			{
				return NormalRectangle(rcEdit);
			}
		}

		/// <summary>
		/// Divides the edges by the stored zoomFactor to get back to image pixels, then multiplies
		/// by newZoom. Because of this, zoomFactor must still hold the previous zoom when the
		/// method runs. Example: left 40 at zoomFactor 2 is 20 image pixels, which becomes 60 at
		/// newZoom 3.
		/// </summary>
		protected override void UpdateZoom(float oldZoom, float newZoom)
		{
			float w = (right - left) / zoomFactor;
			float h = (bottom - top) / zoomFactor;
			float x = left / zoomFactor;
			float y = top / zoomFactor;

			left = x * newZoom;
			top = y * newZoom;
			right = left + (w * newZoom);
			bottom = top + (h * newZoom);
		}
		/// <summary>
		/// Shifts both horizontal edges opposite to the scroll change: scrolling from 5 to 8 gives
		/// an offset of -3, so the rectangle moves 3 pixels left.
		/// </summary>
		protected override void UpdateScrollX(float oldSX, float newSX)
		{
			float off = oldSX - newSX;

			left += off;
			right += off;
		}
		protected override void UpdateScrollY(float oldSY, float newSY)
		{
			float off = oldSY - newSY;

			top += off;
			bottom += off;
		}
		/// <summary>
		/// Applies the same shift to both axes at once. The old values come from the scrollX and
		/// scrollY fields, so this must run before those fields take X and Y.
		/// </summary>
		protected override void UpdateScroll(float X, float Y)
		{
			float x, y;

			x = scrollX - X;
			y = scrollY - Y;

			left += x;
			top += y;
			right += x;
			bottom += y;
		}

		/// <summary>
		/// Parent.Invalidate is called first, so Parent must be set here, even though CheckRect
		/// itself tolerates a null Parent.
		/// </summary>
		protected override void CalculateEditAreas()
		{
			Parent.Invalidate();

			rcEdit.X = left;
			rcEdit.Y = top;
			rcEdit.Width = right - left;
			rcEdit.Height = bottom - top;

			// CheckRect may clamp the rectangle to the parent, or normalize it after an edge
			// crossed its opposite, and in doing so may switch editmode.
			CheckRect(ref rcEdit);

			// The corrected rectangle is written back so the next mouse delta is applied to the
			// clamped, normalized edges rather than the raw ones.
			left = rcEdit.Left;
			top = rcEdit.Top;
			right = rcEdit.Right;
			bottom = rcEdit.Bottom;
		}
		/// <summary>
		/// The main rectangle is computed first, then the move area and the eight handles. Each is
		/// clamped on its own by CheckRect under the current editmode.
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
		private void CalcMainRect()
		{
			rcUser.X = left;
			rcUser.Y = top;
			rcUser.Width = right - left;
			rcUser.Height = bottom - top;

			CheckRect(ref rcUser);
		}
		/// <summary>
		/// The inset keeps the move area clear of the edge and corner handles.
		/// </summary>
		private void CalcEditMoveArea()
		{
			rcMove.X = left + sizeEditArea;
			rcMove.Y = top + sizeEditArea;
			rcMove.Width = right - left - (sizeEditArea * 2);
			rcMove.Height = bottom - top - (sizeEditArea * 2);

			CheckRect(ref rcMove);
		}
		/// <summary>
		/// Example: left 100, top 50, right 200, bottom 150 and sizeEditArea 4 give an 8 by 8
		/// square at (96, 96), centred on the left edge midpoint (100, 100).
		/// </summary>
		private void CalcEditLeftArea()
		{
			rcLeft.X = left - sizeEditArea;
			rcLeft.Y = top + (((bottom - top) / 2) - sizeEditArea);
			rcLeft.Width = sizeEditArea * 2;
			rcLeft.Height = sizeEditArea * 2;

			CheckRect(ref rcLeft);
		}
		private void CalcEditRightArea()
		{
			rcRight.X = right - sizeEditArea;
			rcRight.Y = top + (((bottom - top) / 2) - sizeEditArea);
			rcRight.Width = sizeEditArea * 2;
			rcRight.Height = sizeEditArea * 2;

			CheckRect(ref rcRight);
		}
		private void CalcEditTopArea()
		{
			rcTop.X = left + (((right - left) / 2) - sizeEditArea);
			rcTop.Y = top - sizeEditArea;
			rcTop.Width = sizeEditArea * 2;
			rcTop.Height = sizeEditArea * 2;

			CheckRect(ref rcTop);
		}
		private void CalcEditBottomArea()
		{
			rcBottom.X = left + (((right - left) / 2) - sizeEditArea);
			rcBottom.Y = bottom - sizeEditArea;
			rcBottom.Width = sizeEditArea * 2;
			rcBottom.Height = sizeEditArea * 2;

			CheckRect(ref rcBottom);
		}
		private void CalcEditLeftTopArea()
		{
			rcLeftTop.X = left - sizeEditArea;
			rcLeftTop.Y = top - sizeEditArea;
			rcLeftTop.Width = sizeEditArea * 2;
			rcLeftTop.Height = sizeEditArea * 2;

			CheckRect(ref rcLeftTop);
		}
		private void CalcEditRightTopArea()
		{
			rcRightTop.X = right - sizeEditArea;
			rcRightTop.Y = top - sizeEditArea;
			rcRightTop.Width = sizeEditArea * 2;
			rcRightTop.Height = sizeEditArea * 2;

			CheckRect(ref rcRightTop);
		}
		private void CalcEditLeftBottomArea()
		{
			rcLeftBottom.X = left - sizeEditArea;
			rcLeftBottom.Y = bottom - sizeEditArea;
			rcLeftBottom.Width = sizeEditArea * 2;
			rcLeftBottom.Height = sizeEditArea * 2;

			CheckRect(ref rcLeftBottom);
		}
		private void CalcEditRightBottomArea()
		{
			rcRightBottom.X = right - sizeEditArea;
			rcRightBottom.Y = bottom - sizeEditArea;
			rcRightBottom.Width = sizeEditArea * 2;
			rcRightBottom.Height = sizeEditArea * 2;

			CheckRect(ref rcRightBottom);
		}

		/// <summary>
		/// Clamps rect to the parent's area, taking its origin as (0, 0) and its size from the
		/// parent's Bounds width and height. The rule used depends on the current editmode, and any
		/// other mode leaves rect unchanged. The x, y, dx, dy passed on are those limits.
		/// </summary>
		private void CheckRect(ref RectangleF rect)
		{
			if (this.Parent == null)
			{
				return;
			}

			RectangleF rcBounds = (RectangleF)this.Parent.Bounds;

			float x = 0;
			float y = 0;
			float dx = rcBounds.Width;
			float dy = rcBounds.Height;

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
		/// <summary>
		/// Clips a left or top edge that went below zero by shrinking the size by the overshoot.
		/// Then, if the dragged edge crossed its opposite and left a negative width or height, it
		/// flips the rectangle to a positive size and hands the drag to the handle on the other
		/// side.
		/// </summary>
		private void CheckRectResizeLeftTop(ref RectangleF rect, float x, float y, float dx, float dy)
		{
			// Example: X -5 with Width 50 becomes X 0 with Width 45, so the right edge stays at
			// 45.
			if (rect.Left < 0)
			{
				rect.Width += rect.Left;
				rect.X = 0;
			}
			if (rect.Top < 0)
			{
				rect.Height += rect.Y;
				rect.Y = 0;
			}

			// A negative width puts Left after Right. The flipped rectangle spans Right to Left,
			// and the mode change lets the same drag keep resizing from the edge that is now on
			// the right.
			if (rect.Left > rect.Right)
			{
				float small = rect.Left - rect.Right;
				rect.X = rect.Right;
				rect.Width = small;
				editmode = EditModes.ResizeRightTop;
			}
			if (rect.Top > rect.Bottom)
			{
				float small = rect.Top - rect.Bottom;
				rect.Y = rect.Bottom;
				rect.Height = small;
				editmode = EditModes.ResizeLeftBottom;
			}
		}
		/// <summary>
		/// Same pattern as the left-top rule, except that the right edge is clipped to dx by
		/// shortening the width while the left edge is held.
		/// </summary>
		private void CheckRectResizeRightTop(ref RectangleF rect, float x, float y, float dx, float dy)
		{
			if (rect.Right > dx)
			{
				rect.Width = dx - rect.Left;
			}
			if (rect.Top < 0)
			{
				rect.Height += rect.Y;
				rect.Y = 0;
			}

			// X = Left - width equals Right, so the flipped rectangle again spans Right to Left.
			if (rect.Left > rect.Right)
			{
				float width = rect.Left - rect.Right;
				rect.X = rect.Left - width;
				rect.Width = width;
				editmode = EditModes.ResizeLeftTop;
			}
			if (rect.Top > rect.Bottom)
			{
				float height = rect.Top - rect.Bottom;
				rect.Y = rect.Bottom;
				rect.Height = height;
				editmode = EditModes.ResizeRightBottom;
			}
		}
		/// <summary>
		/// The left edge is clipped at zero and the bottom at dy. A crossing hands the drag to the
		/// right-bottom or the left-top handle.
		/// </summary>
		private void CheckRectResizeLeftBottom(ref RectangleF rect, float x, float y, float dx, float dy)
		{
			if (rect.Left < 0)
			{
				rect.Width += rect.Left;
				rect.X = 0;
			}
			if (rect.Bottom > dy)
			{
				rect.Height = dy - rect.Top;
			}

			if (rect.Left > rect.Right)
			{
				float width = rect.Left - rect.Right;
				rect.X = rect.Right;
				rect.Width = width;
				editmode = EditModes.ResizeRightBottom;
			}
			if (rect.Top > rect.Bottom)
			{
				float height = rect.Top - rect.Bottom;
				// rect.Y - height equals the old Bottom, so the flipped rectangle spans Bottom to
				// Top.
				rect.Y = rect.Y - height;
				rect.Height = height;
				editmode = EditModes.ResizeLeftTop;
			}
		}
		/// <summary>
		/// The right edge is clipped to dx and the bottom to dy. A crossing hands the drag to the
		/// left-bottom or the right-top handle.
		/// </summary>
		private void CheckRectResizeRightBottom(ref RectangleF rect, float x, float y, float dx, float dy)
		{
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
				float width = rect.Left - rect.Right;
				rect.X = rect.Left - width;
				rect.Width = width;
				editmode = EditModes.ResizeLeftBottom;
			}
			if (rect.Top > rect.Bottom)
			{
				float height = rect.Top - rect.Bottom;
				rect.Y = rect.Y - height;
				rect.Height = height;
				editmode = EditModes.ResizeRightTop;
			}
		}
		/// <summary>
		/// Example: X 50 with Width -20 (Right 30) becomes X 30 with Width 20 and editmode
		/// ResizeRight, so further dragging moves the right edge.
		/// </summary>
		private void CheckRectResizeLeft(ref RectangleF rect, float x, float y, float dx, float dy)
		{
			if (rect.Left < 0)
			{
				rect.Width += rect.Left;
				rect.X = 0;
			}

			if (rect.Left > rect.Right)
			{
				float width = rect.Left - rect.Right;
				rect.X = rect.Right;
				rect.Width = width;
				editmode = EditModes.ResizeRight;
			}
		}
		/// <summary>
		/// The right edge is clipped to dx. A crossing hands the drag to the left handle.
		/// </summary>
		private void CheckRectResizeRight(ref RectangleF rect, float x, float y, float dx, float dy)
		{
			if (rect.Right > dx)
			{
				rect.Width = dx - rect.Left;
			}

			if (rect.Left > rect.Right)
			{
				float width = rect.Left - rect.Right;
				rect.X = rect.Left - width;
				rect.Width = width;
				editmode = EditModes.ResizeLeft;
			}
		}
		/// <summary>
		/// The top edge is clipped at zero. A crossing hands the drag to the bottom handle.
		/// </summary>
		private void CheckRectResizeTop(ref RectangleF rect, float x, float y, float dx, float dy)
		{
			if (rect.Top < 0)
			{
				rect.Height += rect.Y;
				rect.Y = 0;
			}

			if (rect.Top > rect.Bottom)
			{
				float height = rect.Top - rect.Bottom;
				rect.Y = rect.Bottom;
				rect.Height = height;
				editmode = EditModes.ResizeBottom;
			}
		}
		/// <summary>
		/// The bottom edge is clipped to dy. A crossing hands the drag to the top handle.
		/// </summary>
		private void CheckRectResizeBottom(ref RectangleF rect, float x, float y, float dx, float dy)
		{
			if (rect.Bottom > dy)
			{
				rect.Height = dy - rect.Top;
			}

			if (rect.Top > rect.Bottom)
			{
				float height = rect.Top - rect.Bottom;
				rect.Y = rect.Y - height;
				rect.Height = height;
				editmode = EditModes.ResizeTop;
			}
		}
		/// <summary>
		/// A move never changes the size: each side that leaves the area shifts the whole rectangle
		/// back by its overshoot. Example: in a parent 300 wide, X 280 with Width 40 (Right 320) is
		/// offset by -20 to X 260. The right and bottom checks run last, so a rectangle larger than
		/// the area ends with its right or bottom on the limit.
		/// </summary>
		private void CheckRectMove(ref RectangleF rect, float x, float y, float dx, float dy)
		{
			if (rect.Left < x)
			{
				rect.Offset(x - rect.Left, 0);
			}
			if (rect.Top < y)
			{
				rect.Offset(0, y - rect.Top);
			}
			if (rect.Right > dx)
			{
				rect.Offset(dx - rect.Right, 0);
			}
			if (rect.Bottom > dy)
			{
				rect.Offset(0, dy - rect.Bottom);
			}
		}

		/// <summary>
		/// Each hit test checks the point against the area stored by the last CalculateAreas call.
		/// The int coordinates widen to float for RectangleF.Contains.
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
			if (rcLeft.Contains(X, Y))
			{
				return true;
			}

			return false;
		}
		protected override bool IsEditRight(int X, int Y)
		{
			if (rcRight.Contains(X, Y))
			{
				return true;
			}

			return false;
		}
		protected override bool IsEditTop(int X, int Y)
		{
			if (rcTop.Contains(X, Y))
			{
				return true;
			}

			return false;
		}
		protected override bool IsEditBottom(int X, int Y)
		{
			if (rcBottom.Contains(X, Y))
			{
				return true;
			}

			return false;
		}
		protected override bool IsEditLeftTop(int X, int Y)
		{
			if (rcLeftTop.Contains(X, Y))
			{
				return true;
			}

			return false;
		}
		protected override bool IsEditRightTop(int X, int Y)
		{
			if (rcRightTop.Contains(X, Y))
			{
				return true;
			}

			return false;
		}
		protected override bool IsEditRightBottom(int X, int Y)
		{
			if (rcRightBottom.Contains(X, Y))
			{
				return true;
			}

			return false;
		}
		protected override bool IsEditLeftBottom(int X, int Y)
		{
			if (rcLeftBottom.Contains(X, Y))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// The delta runs from MousePosition, the base's recorded mouse point, to the current
		/// event. All four edges shift by it with no bounds check here; clamping is left to
		/// CheckRectMove when the edit areas are recalculated.
		/// </summary>
		protected override void EditMove(MouseEventArgs e)
		{
			int w = e.X - this.MousePosition.X;
			int h = e.Y - this.MousePosition.Y;

			left += w;
			top += h;
			right += w;
			bottom += h;
		}
		/// <summary>
		/// Moves the left edge by the horizontal mouse delta. The vertical delta is ignored unless
		/// the aspect ratio is kept. In that case it is replaced by w times height/width and
		/// applied to the bottom edge. Any failed check drops the whole step.
		/// </summary>
		protected override void EditLeft(MouseEventArgs e)
		{
			float w = e.X - this.MousePosition.X;
			float h = e.Y - this.MousePosition.Y;

			RectangleF rcBounds = (RectangleF)this.Parent.Bounds;

			float ratio;

			if (maintainaspectratio)
			{
				// Dragging left outward gives a negative w, so bottom -= h lowers the bottom. For
				// a 200 by 100 shape and w -10, h is -5 and the shape grows to 210 by 105.
				ratio = (left - right != 0) ? (Math.Abs(top - bottom) / Math.Abs(left - right)) : 0;
				h = w * ratio;

				if (bottom - h - top < MinEditSize.Height)
				{
					return;
				}
				if (bottom - h < 0)
				{
					return;
				}
				if (bottom - h > rcBounds.Height)
				{
					return;
				}
			}
			// right - (left + w) is the width after the step. It must stay at least
			// MinEditSize.Width, and the new left must stay within the parent's width.
			if (right - (left + w) < MinEditSize.Width)
			{
				return;
			}
			if (left + w < 0)
			{
				return;
			}
			if (left + w > rcBounds.Width)
			{
				return;
			}
			if (maintainaspectratio)
			{
				bottom -= h;
			}

			left += w;

			textspectratio = string.Format("Aspect ratio: {0}", Math.Abs(left - right) / Math.Abs(top - bottom));
		}
		/// <summary>
		/// Mirror of EditLeft for the right edge: a positive w widens the shape, and with the ratio
		/// kept the bottom moves by the same scaled amount.
		/// </summary>
		protected override void EditRight(MouseEventArgs e)
		{
			float w = e.X - this.MousePosition.X;
			float h = e.Y - this.MousePosition.Y;

			RectangleF rcBounds = (RectangleF)this.Parent.Bounds;

			float ratio;

			if (maintainaspectratio)
			{
				ratio = (left - right != 0) ? (Math.Abs(top - bottom) / Math.Abs(left - right)) : 0;
				h = w * ratio;

				if (bottom + h - top < MinEditSize.Height)
				{
					return;
				}
				if (bottom + h < 0)
				{
					return;
				}
				if (bottom + h > rcBounds.Height)
				{
					return;
				}
			}
			if (right + w - left < MinEditSize.Width)
			{
				return;
			}
			if (right + w < 0)
			{
				return;
			}
			if (right + w > rcBounds.Width)
			{
				return;
			}
			if (maintainaspectratio)
			{
				bottom += h;
			}

			right += w;

			textspectratio = string.Format("Aspect ratio: {0}", Math.Abs(left - right) / Math.Abs(top - bottom));
		}
		/// <summary>
		/// For the top and bottom edges the roles swap. The vertical delta drives the change, and
		/// with the aspect ratio kept the width step is h times width/height, applied to the right
		/// edge.
		/// </summary>
		protected override void EditTop(MouseEventArgs e)
		{
			float w = e.X - this.MousePosition.X;
			float h = e.Y - this.MousePosition.Y;

			RectangleF rcBounds = (RectangleF)this.Parent.Bounds;

			float ratio;

			if (maintainaspectratio)
			{
				// Example: 200 wide by 100 high gives ratio 2. Dragging the top up by 5 (h -5)
				// gives w -10, so right -= w widens the shape by 10.
				ratio = (top - bottom != 0) ? (Math.Abs(left - right) / Math.Abs(top - bottom)) : 0;
				w = h * ratio;

				if (right - w - left < MinEditSize.Width)
				{
					return;
				}
				if (right - w < 0)
				{
					return;
				}
				if (right - w > rcBounds.Width)
				{
					return;
				}
			}
			if (bottom - (top + h) < MinEditSize.Height)
			{
				return;
			}
			if (top + h < 0)
			{
				return;
			}
			if (top + h > rcBounds.Height)
			{
				return;
			}
			if (maintainaspectratio)
			{
				right -= w;
			}

			top += h;

			textspectratio = string.Format("Aspect ratio: {0}", Math.Abs(left - right) / Math.Abs(top - bottom));
		}
		/// <summary>
		/// Mirror of EditTop for the bottom edge: a positive h lowers the bottom, and with the
		/// ratio kept the right edge moves out by the scaled amount.
		/// </summary>
		protected override void EditBottom(MouseEventArgs e)
		{
			float w = e.X - this.MousePosition.X;
			float h = e.Y - this.MousePosition.Y;

			RectangleF rcBounds = (RectangleF)this.Parent.Bounds;

			float ratio;

			if (maintainaspectratio)
			{
				ratio = (top - bottom != 0) ? (Math.Abs(left - right) / Math.Abs(top - bottom)) : 0;
				w = h * ratio;

				if (right + w - left < MinEditSize.Width)
				{
					return;
				}
				if (right + w < 0)
				{
					return;
				}
				if (right + w > rcBounds.Width)
				{
					return;
				}
			}
			if (bottom + h - top < MinEditSize.Height)
			{
				return;
			}
			if (bottom + h < 0)
			{
				return;
			}
			if (bottom + h > rcBounds.Height)
			{
				return;
			}
			if (maintainaspectratio)
			{
				right += w;
			}

			bottom += h;

			textspectratio = string.Format("Aspect ratio: {0}", Math.Abs(left - right) / Math.Abs(top - bottom));
		}
		/// <summary>
		/// Moves left and top together. With the aspect ratio kept, the vertical delta is
		/// recomputed from w, so the corner follows the shape's proportions rather than the mouse's
		/// y.
		/// </summary>
		protected override void EditLeftTop(MouseEventArgs e)
		{
			float w = e.X - this.MousePosition.X;
			float h = e.Y - this.MousePosition.Y;

			RectangleF rcBounds = (RectangleF)this.Parent.Bounds;

			float ratio;

			if (maintainaspectratio)
			{
				ratio = (left - right != 0) ? (Math.Abs(top - bottom) / Math.Abs(left - right)) : 0;
				h = w * ratio;

				if (bottom - (top + h) < MinEditSize.Height)
				{
					return;
				}
				if (top + h < 0)
				{
					return;
				}
				if (top + h > rcBounds.Height)
				{
					return;
				}
			}
			if (right - (left + w) < MinEditSize.Width)
			{
				return;
			}
			if (left + w < 0)
			{
				return;
			}
			if (left + w > rcBounds.Width)
			{
				return;
			}

			left += w;
			top += h;

			textspectratio = string.Format("Aspect ratio: {0}", Math.Abs(left - right) / Math.Abs(top - bottom));
		}
		/// <summary>
		/// The top edge moves by -h. With the ratio kept, w 10 on a 200 by 100 shape gives h 5, so
		/// the top rises 5 while the right edge moves out 10.
		/// </summary>
		protected override void EditRightTop(MouseEventArgs e)
		{
			float w = e.X - this.MousePosition.X;
			float h = e.Y - this.MousePosition.Y;

			RectangleF rcBounds = (RectangleF)this.Parent.Bounds;

			float ratio;

			if (maintainaspectratio)
			{
				ratio = (left - right != 0) ? (Math.Abs(top - bottom) / Math.Abs(left - right)) : 0;
				h = w * ratio;

				if (bottom - (top - h) < MinEditSize.Height)
				{
					return;
				}
				if (top - h < 0)
				{
					return;
				}
				if (top - h > rcBounds.Height)
				{
					return;
				}
			}
			if (right + w - left < MinEditSize.Width)
			{
				return;
			}
			if (right + w < 0)
			{
				return;
			}
			if (right + w > rcBounds.Width)
			{
				return;
			}

			top -= h;
			right += w;

			textspectratio = string.Format("Aspect ratio: {0}", Math.Abs(left - right) / Math.Abs(top - bottom));
		}
		/// <summary>
		/// Here bottom -= h, so with the ratio kept an outward drag (negative w) lowers the bottom
		/// while the left edge moves out.
		/// </summary>
		protected override void EditLeftBottom(MouseEventArgs e)
		{
			float w = e.X - this.MousePosition.X;
			float h = e.Y - this.MousePosition.Y;

			RectangleF rcBounds = (RectangleF)this.Parent.Bounds;

			float ratio;

			if (maintainaspectratio)
			{
				ratio = (left - right != 0) ? (Math.Abs(top - bottom) / Math.Abs(left - right)) : 0;
				h = w * ratio;

				if (bottom - h - top < MinEditSize.Height)
				{
					return;
				}
				if (bottom - h < 0)
				{
					return;
				}
				if (bottom - h > rcBounds.Height)
				{
					return;
				}
			}
			if (right - (left + w) < MinEditSize.Width)
			{
				return;
			}
			if (left + w < 0)
			{
				return;
			}
			if (left + w > rcBounds.Width)
			{
				return;
			}
			left += w;
			bottom -= h;

			textspectratio = string.Format("Aspect ratio: {0}", Math.Abs(left - right) / Math.Abs(top - bottom));
		}
		/// <summary>
		/// Both the right and bottom edges move out for positive deltas. With the ratio kept, h is
		/// w times height/width, so a 200 by 100 shape grows by 10 and 5 for w 10.
		/// </summary>
		protected override void EditRightBottom(MouseEventArgs e)
		{
			float w = e.X - this.MousePosition.X;
			float h = e.Y - this.MousePosition.Y;

			RectangleF rcBounds = (RectangleF)this.Parent.Bounds;

			float ratio;

			if (maintainaspectratio)
			{
				ratio = (left - right != 0) ? (Math.Abs(top - bottom) / Math.Abs(left - right)) : 0;
				h = w * ratio;

				if (bottom + h - top < MinEditSize.Height)
				{
					return;
				}
				if (bottom + h < 0)
				{
					return;
				}
				if (bottom + h > rcBounds.Height)
				{
					return;
				}
			}
			if (right + w - left < MinEditSize.Width)
			{
				return;
			}
			if (right + w < 0)
			{
				return;
			}
			if (right + w > rcBounds.Width)
			{
				return;
			}

			bottom += h;
			right += w;

			textspectratio = string.Format("Aspect ratio: {0}", Math.Abs(left - right) / Math.Abs(top - bottom));
		}

		/// <summary>
		/// While editing, rcEdit is outlined with penEdit; otherwise rcUser is outlined with the
		/// focused or the normal pen.
		/// </summary>
		protected override void PaintObjectEdit(PaintEventArgs pe)
		{
			pe.Graphics.DrawRectangle(penEdit, rcEdit.X, rcEdit.Y, rcEdit.Width, rcEdit.Height);
		}
		protected override void PaintObjectAreaFocused(PaintEventArgs pe)
		{
			pe.Graphics.DrawRectangle(penFocused, rcUser.X, rcUser.Y, rcUser.Width, rcUser.Height);
		}
		protected override void PaintObjectAreaNormal(PaintEventArgs pe)
		{
			pe.Graphics.DrawRectangle(penNormal, rcUser.X, rcUser.Y, rcUser.Width, rcUser.Height);
		}
		/// <summary>
		/// Draws all eight handles from the areas of the last CalculateAreas call; rcMove gets no
		/// marker here.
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
		/// Fills the handle square and then outlines it, so the border stays visible over the fill.
		/// </summary>
		private void DrawAreaMarker(PaintEventArgs pe, RectangleF rc)
		{
			pe.Graphics.FillRectangle(brushEditArea, rc);
			pe.Graphics.DrawRectangle(penEditArea, rc.X, rc.Y, rc.Width, rc.Height);
		}

		/// <summary>
		/// Draws a square of side 2 * (ARROW_SIZE + 5) centred on the move area, 5 pixels wider on
		/// each side than the arrow span.
		/// </summary>
		protected override void PaintEditMoveArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			if (!drawAreaMarkers_Move)
			{
				return;
			}

			float x1 = rcMove.X + (rcMove.Width / 2);
			float y1 = rcMove.Y + (rcMove.Height / 2);
			pe.Graphics.DrawRectangle(penEditArea, x1 - ARROW_SIZE - 5, y1 - ARROW_SIZE - 5, (ARROW_SIZE + 5) * 2, (ARROW_SIZE + 5) * 2);
		}
		protected override void PaintEditMoveArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			if (!drawArrowMarkers_Move)
			{
				return;
			}

			// Skips the line while either rectangle still equals the empty value. Rectangle.Empty
			// converts implicitly to RectangleF for the comparison.
			if ((rcMove == Rectangle.Empty) ||
				(rcEdit == Rectangle.Empty))
			{
				return;
			}

			float x1 = rcMove.X + (rcMove.Width / 2);
			float y1 = rcMove.Y + (rcMove.Height / 2);
			float x2 = rcEdit.X + (rcEdit.Width / 2);
			float y2 = rcEdit.Y + (rcEdit.Height / 2);
			// Line from the move area's centre to the centre of the rectangle being edited.
			pe.Graphics.DrawLine(penArrowEnd, x1, y1, x2, y2);
		}
		protected override void PaintEditMoveArea_MarkersWhileMove(PaintEventArgs pe)
		{
			if (!drawAreaMarkers_Move)
			{
				return;
			}
			float x1 = rcMove.X + (rcMove.Width / 2);
			float y1 = rcMove.Y + (rcMove.Height / 2);
			pe.Graphics.DrawRectangle(penEditArea, x1 - ARROW_SIZE - 5, y1 - ARROW_SIZE - 5, (ARROW_SIZE + 5) * 2, (ARROW_SIZE + 5) * 2);
		}
		protected override void PaintEditMoveArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			if (!drawArrowMarkers_Move)
			{
				return;
			}

			float x1 = rcMove.X + (rcMove.Width / 2);
			float y1 = rcMove.Y + (rcMove.Height / 2);
			// Two diagonals through the move area's centre, each reaching ARROW_SIZE to both
			// sides, form a cross drawn with penArrowDouble.
			pe.Graphics.DrawLine(penArrowDouble, x1 - ARROW_SIZE, y1 - ARROW_SIZE, x1 + ARROW_SIZE, y1 + ARROW_SIZE);
			pe.Graphics.DrawLine(penArrowDouble, x1 - ARROW_SIZE, y1 + ARROW_SIZE, x1 + ARROW_SIZE, y1 - ARROW_SIZE);
		}
		protected override void PaintEditLeftArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerLeft(pe);
		}
		/// <summary>
		/// Line from the handle's centre to the left edge of rcEdit at its vertical middle,
		/// following the edge being dragged.
		/// </summary>
		protected override void PaintEditLeftArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			float x1 = rcLeft.X + (rcLeft.Width / 2);
			float y1 = rcLeft.Y + (rcLeft.Height / 2);
			float y2 = rcEdit.Y + (rcEdit.Height / 2);

			pe.Graphics.DrawLine(penArrowEnd, x1, y1, rcEdit.Left, y2);
		}
		protected override void PaintEditLeftArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerLeft(pe);
		}
		/// <summary>
		/// Horizontal line of length 2 * ARROW_SIZE through the handle's centre, drawn with
		/// penArrowDouble.
		/// </summary>
		protected override void PaintEditLeftArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			float x1 = rcLeft.X + (rcLeft.Width / 2);
			float y1 = rcLeft.Y + (rcLeft.Height / 2);

			pe.Graphics.DrawLine(penArrowDouble, x1 + ARROW_SIZE, y1, x1 - ARROW_SIZE, y1);
		}
		protected override void PaintEditRightArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerRight(pe);
		}
		/// <summary>
		/// Line from the right handle's centre to the right edge of rcEdit at its vertical middle.
		/// </summary>
		protected override void PaintEditRightArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			float x1 = rcRight.X + (rcRight.Width / 2);
			float y1 = rcRight.Y + (rcRight.Height / 2);
			float y2 = rcEdit.Y + (rcEdit.Height / 2);

			pe.Graphics.DrawLine(penArrowEnd, x1, y1, rcEdit.Right, y2);
		}
		protected override void PaintEditRightArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerRight(pe);
		}
		protected override void PaintEditRightArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			float x1 = rcRight.X + (rcRight.Width / 2);
			float y1 = rcRight.Y + (rcRight.Height / 2);

			pe.Graphics.DrawLine(penArrowDouble, x1 - ARROW_SIZE, y1, x1 + ARROW_SIZE, y1);
		}
		protected override void PaintEditTopArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerTop(pe);
		}
		/// <summary>
		/// Line from the top handle's centre to the top edge of rcEdit at its horizontal middle.
		/// </summary>
		protected override void PaintEditTopArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			float x1 = rcTop.X + (rcTop.Width / 2);
			float y1 = rcTop.Y + (rcTop.Height / 2);
			float x2 = rcEdit.X + (rcEdit.Width / 2);
			pe.Graphics.DrawLine(penArrowEnd, x1, y1, x2, rcEdit.Top);
		}
		protected override void PaintEditTopArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerTop(pe);
		}
		/// <summary>
		/// Vertical line of length 2 * ARROW_SIZE through the top handle's centre.
		/// </summary>
		protected override void PaintEditTopArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			float x1 = rcTop.X + (rcTop.Width / 2);
			float y1 = rcTop.Y + (rcTop.Height / 2);
			pe.Graphics.DrawLine(penArrowDouble, x1, y1 + ARROW_SIZE, x1, y1 - ARROW_SIZE);
		}
		protected override void PaintEditBottomArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerBottom(pe);
		}
		protected override void PaintEditBottomArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			float x1 = rcBottom.X + (rcBottom.Width / 2);
			float y1 = rcBottom.Y + (rcBottom.Height / 2);
			float x2 = rcEdit.X + (rcEdit.Width / 2);
			pe.Graphics.DrawLine(penArrowEnd, x1, y1, x2, rcEdit.Bottom);
		}
		protected override void PaintEditBottomArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerBottom(pe);
		}
		protected override void PaintEditBottomArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			float x1 = rcBottom.X + (rcBottom.Width / 2);
			float y1 = rcBottom.Y + (rcBottom.Height / 2);
			pe.Graphics.DrawLine(penArrowDouble, x1, y1 + ARROW_SIZE, x1, y1 - ARROW_SIZE);
		}
		protected override void PaintEditLeftTopArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerLeftTop(pe);
		}
		/// <summary>
		/// Corner arrows join the resting corner in rcUser to the same corner of rcEdit.
		/// </summary>
		protected override void PaintEditLeftTopArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			pe.Graphics.DrawLine(penArrowEnd, rcUser.Left, rcUser.Top, rcEdit.Left, rcEdit.Top);
		}
		protected override void PaintEditLeftTopArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerLeftTop(pe);
		}
		/// <summary>
		/// Diagonal through the rcUser corner reaching ARROW_SIZE each way, along the direction
		/// this corner resizes.
		/// </summary>
		protected override void PaintEditLeftTopArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			pe.Graphics.DrawLine(penArrowDouble, rcUser.Left + ARROW_SIZE, rcUser.Top + ARROW_SIZE, rcUser.Left - ARROW_SIZE, rcUser.Top - ARROW_SIZE);
		}
		protected override void PaintEditRightTopArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerRightTop(pe);
		}
		protected override void PaintEditRightTopArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			pe.Graphics.DrawLine(penArrowEnd, rcUser.Right, rcUser.Top, rcEdit.Right, rcEdit.Top);
		}
		protected override void PaintEditRightTopArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerRightTop(pe);
		}
		protected override void PaintEditRightTopArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			pe.Graphics.DrawLine(penArrowDouble, rcUser.Right - ARROW_SIZE, rcUser.Top + ARROW_SIZE, rcUser.Right + ARROW_SIZE, rcUser.Top - ARROW_SIZE);
		}
		protected override void PaintEditLeftBottomArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerLeftBottom(pe);
		}
		protected override void PaintEditLeftBottomArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			pe.Graphics.DrawLine(penArrowEnd, rcUser.Left, rcUser.Bottom, rcEdit.Left, rcEdit.Bottom);
		}
		protected override void PaintEditLeftBottomArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerLeftBottom(pe);
		}
		protected override void PaintEditLeftBottomArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			pe.Graphics.DrawLine(penArrowDouble, rcUser.Left - ARROW_SIZE, rcUser.Bottom + ARROW_SIZE, rcUser.Left + ARROW_SIZE, rcUser.Bottom - ARROW_SIZE);
		}
		protected override void PaintEditRightBottomArea_MarkersWhileEdit(PaintEventArgs pe)
		{
			DrawAreaMarkerRightBottom(pe);
		}
		protected override void PaintEditRightBottomArea_ArrowsWhileEdit(PaintEventArgs pe)
		{
			pe.Graphics.DrawLine(penArrowEnd, rcUser.Right, rcUser.Bottom, rcEdit.Right, rcEdit.Bottom);
		}
		protected override void PaintEditRightBottomArea_MarkersWhileMove(PaintEventArgs pe)
		{
			DrawAreaMarkerRightBottom(pe);
		}
		protected override void PaintEditRightBottomArea_ArrowsWhileMove(PaintEventArgs pe)
		{
			pe.Graphics.DrawLine(penArrowDouble, rcUser.Right - ARROW_SIZE, rcUser.Bottom - ARROW_SIZE, rcUser.Right + ARROW_SIZE, rcUser.Bottom + ARROW_SIZE);
		}
	}
}

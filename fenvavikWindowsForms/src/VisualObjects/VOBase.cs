/*
 * Supplies the base for an on-screen object on a host Control that can be painted, focused, moved
 * and resized with the mouse under a zoom factor and scroll offset. A caller gets an EditModes
 * value from IsCursorInEditArea, stores it through EditMode and calls SetCursor. It then runs a
 * drag as EditStart, then EditContinue on each mouse move, then EditEnd, and calls Paint from its
 * paint handler. The class only orders these steps and holds the shared state: focus, editing
 * flags, mode, last mouse point, zoom, scroll and pens. Hit testing, geometry and drawing live in
 * empty virtual hooks for subclasses to override, and zoom, scroll or geometry changes end in
 * CalculateAreas so derived areas follow.
 */
using Microsoft.Win32;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace fenvavik.Windows.Forms.VisualObjects {
	#region VOBase class
	public class VOBase {
		#region Variables
		/// <summary>
		/// Cursor for Move mode; SetCursor falls back to Cursors.SizeAll while this is null.
		/// </summary>
		System.Windows.Forms.Cursor handCursor = null;
		/// <summary>
		/// Scale between object and screen coordinates; NormalPoint and NormalRectangle divide by
		/// it, so it must stay nonzero to give finite results.
		/// </summary>
		protected float zoomFactor = 1.0f;
		/// <summary>
		/// Horizontal scroll offset, added after dividing by the zoom in NormalPoint and
		/// NormalRectangle, and rescaled whenever ZoomFactor changes.
		/// </summary>
		protected float scrollX = 0.0f;
		protected float scrollY = 0.0f;
		/// <summary>
		/// Last mouse point seen during a drag; EditStart sets it and EditContinue replaces it only
		/// after the Edit* hook runs, so hooks can measure the move as e minus MousePosition.
		/// </summary>
		System.Drawing.Point mousePosition;
		protected bool hasFocus = false;
		protected bool readOnly = false;
		protected bool visible = true;
		protected bool editing = false;
		/// <summary>
		/// True between EditStart and the end of the first EditContinue; while set, edit areas are
		/// not recalculated and the edit outline and in-drag markers are not painted.
		/// </summary>
		protected bool firstEdit = true;
		/// <summary>
		/// Current interaction mode; it selects the cursor in SetCursor, the Edit* hook in
		/// EditContinue and the marker painter in Paint.
		/// </summary>
		protected EditModes editmode;
		/// <summary>
		/// Host control; SetCursor and Activate dereference it without a null check, so it must be
		/// set before either is called.
		/// </summary>
		protected Control parent;
		protected Pen	penNormal;
		protected Pen	penFocused;
		protected Pen	penEdit;
		protected Pen	penEditArea;
		protected Color	colorNormal;
		protected Color	colorFocused;
		protected Color colorEdit;
		protected Color colorEditArea;
		protected DashStyle	dashNormal;
		protected DashStyle	dashFocused;
		protected DashStyle	dashEdit;
		protected DashStyle	dashEditArea;
		/// <summary>
		/// Brushes back the pen of the same state; ColorIndex replaces brushNormal and penNormal
		/// together so the two stay in step.
		/// </summary>
		protected Brush brushNormal;
		protected Brush brushFocused;
		protected Brush brushEdit;
		protected Brush brushEditArea;
		protected int penWidthNormal;
		protected int penWidthFocused;
		protected int penWidthEdit;
		protected int penWidthEditArea;
		/// <summary>
		/// Filled arrow caps sized by CAP_WIDTH and CAP_HEIGHT when the constructor builds them.
		/// </summary>
		protected AdjustableArrowCap arrowDoubleCap;
		protected AdjustableArrowCap arrowEndCap;
		protected Pen   penArrowDouble;
		protected Pen   penArrowEnd;
		protected Color colorArrowDouble;
		protected Color colorArrowEnd;
		protected DashStyle dashArrowDouble;
		protected DashStyle dashArrowEnd;
		protected Brush brushArrowDouble;
		protected Brush brushArrowEnd;
		protected int penWidthArrowDouble;
		protected int penWidthArrowEnd;
		protected bool maintainaspectratio = false;
		/// <summary>
		/// Size limits for resizing, readable and settable through MinEditSize and MaxEditSize; the
		/// defaults are 16 by 16 and effectively unbounded.
		/// </summary>
		protected System.Drawing.Size maxEditSize = new System.Drawing.Size(int.MaxValue, int.MaxValue);
		protected System.Drawing.Size minEditSize = new System.Drawing.Size(16, 16);
		/// <summary>
		/// These four flags gate marker and arrow drawing in every PaintEdit*Area method; the _Move
		/// variants are only stored and exposed here.
		/// </summary>
		protected bool drawAreaMarkers = true;
		protected bool drawArrowMarkers = true;
		protected bool drawAreaMarkers_Move = true;
		protected bool drawArrowMarkers_Move = true;
		/// <summary>
		/// CAP_WIDTH and CAP_HEIGHT are read only when the constructor builds the arrow caps,
		/// because the builders are private and called nowhere else, so later changes leave the
		/// existing pens as they are.
		/// </summary>
		protected float sizeEditArea = 16;
		protected int CAP_WIDTH = 6;
		protected int CAP_HEIGHT = 6;
		protected int ARROW_SIZE = 12;
		/// <summary>
		/// Text drawn by PaintDebugInfo when DRAWDEBUGINFO is set.
		/// </summary>
		protected string textspectratio = "";
		private bool DRAWDEBUGINFO = false;
		/// <summary>
		/// Builds the double-arrow pen: one filled cap object is set as both start and end cap, so
		/// lines drawn with it get arrowheads at both ends.
		/// </summary>
		void SetDrawingProperties_DoubleArrow(Color color, int penwidth, DashStyle dashStyle) {
			arrowDoubleCap = new AdjustableArrowCap(CAP_WIDTH, CAP_HEIGHT, true);
			colorArrowDouble	 = color;
			brushArrowDouble	 = new SolidBrush(colorArrowDouble);
			penWidthArrowDouble = penwidth;
			penArrowDouble = new Pen(brushArrowDouble, penWidthArrowDouble);
			penArrowDouble.DashStyle		= dashStyle;
			penArrowDouble.CustomEndCap		= arrowDoubleCap;
			penArrowDouble.CustomStartCap	= arrowDoubleCap;
		}

		/// <summary>
		/// Builds the end-arrow pen, which carries an arrowhead only at the line's end point.
		/// </summary>
		void SetDrawingProperties_EndArrow(Color color, int penwidth, DashStyle dashStyle) {
			arrowEndCap = new AdjustableArrowCap(CAP_WIDTH, CAP_HEIGHT, true);
			colorArrowEnd	 = color;
			brushArrowEnd	 = new SolidBrush(colorArrowEnd);
			penWidthArrowEnd = penwidth;
			penArrowEnd = new Pen(brushArrowEnd, penWidthArrowEnd);
			penArrowEnd.DashStyle		= dashStyle;
			penArrowEnd.CustomEndCap	= arrowEndCap;
		}

		/// <summary>
		/// Each builder sets colour, then a SolidBrush of that colour, then a pen of the given
		/// width and dash style made from that brush.
		/// </summary>
		void SetDrawingProperties_Normal(Color color, int penwidth, DashStyle dashStyle) {
			colorNormal		 = color;
			brushNormal		 = new SolidBrush(colorNormal);
			penWidthNormal = penwidth;
			penNormal = new Pen(brushNormal, penWidthNormal);
			penNormal.DashStyle = dashStyle;
		}
                
		void SetDrawingProperties_Focused(Color color, int penwidth, DashStyle dashStyle) {
			colorFocused		 = System.Drawing.Color.Green;
			brushFocused		 = new SolidBrush(colorFocused);
			penWidthFocused = penwidth;
			penFocused = new Pen(brushFocused, penWidthFocused);
			penFocused.DashStyle = dashStyle;
		}
                
		void SetDrawingProperties_Edit(Color color, int penwidth, DashStyle dashStyle) {
			colorEdit		 = color;
			brushEdit		 = new SolidBrush(colorEdit);
			penWidthEdit = penwidth;
			penEdit = new Pen(brushEdit, penWidthEdit);
			penEdit.DashStyle = dashStyle;
		}
                
		void SetDrawingProperties_EditArea(Color color, int penwidth, DashStyle dashStyle) {
			colorEditArea		 = color;
			brushEditArea		 = new SolidBrush(colorEditArea);
			penWidthEditArea = penwidth;
			penEditArea = new Pen(brushEdit, penWidthEditArea);
			penEditArea.DashStyle = dashStyle;
		}
		#endregion //Variables
		/// <summary>
		/// Builds the pens and brushes each state draws with.
		/// </summary>
		public VOBase() {
			SetDrawingProperties_Normal(Color.Red, 1, DashStyle.Solid);
			SetDrawingProperties_Focused(Color.Green, 2, DashStyle.Solid);
			SetDrawingProperties_Edit(Color.Blue, 1, DashStyle.Dash);
			SetDrawingProperties_EditArea(Color.Blue, 1, DashStyle.Solid);
			// The arrow builders read CAP_WIDTH and CAP_HEIGHT, whose field initializers have
			// already run by the time the constructor body starts.
			SetDrawingProperties_DoubleArrow(Color.Black, 1, DashStyle.Solid);
			SetDrawingProperties_EndArrow(Color.Black, 1, DashStyle.Solid);
		}
		#region Properties
		public Control Parent {
			get {
				return this.parent;
			}
			set {
				this.parent = value;
			}
		}
		public bool ReadOnly {
			get {
				return this.readOnly;
			}
			set {
				this.readOnly = value;
			}
		}
		public bool Visible {
			get {
				return this.visible;
			}
			set {
				this.visible = value;
			}
		}
		/// <summary>
		/// Only a flag: PaintObjectArea uses it to choose the focused or normal painting and
		/// whether markers are drawn.
		/// </summary>
		public bool Focused {
			get {
				return this.hasFocus;
			}
			set {
				this.hasFocus = value;
			}
		}
		public EditModes EditMode {
			get {
				return this.editmode;
			}
			set {
				this.editmode = value;
			}
		}
		/// <summary>
		/// Read-only from outside; only EditStart and EditEnd change it.
		/// </summary>
		public bool Editing {
			get {
				return this.editing;
			}
		}
		/// <summary>
		/// The setter first calls UpdateZoom while zoomFactor still holds the old value, then
		/// rescales the scroll offsets. For example, scrollX 10 at zoom 1 set to zoom 2 gives 10 /
		/// 1 * 2 = 20. It finally recalculates areas.
		/// </summary>
		public float ZoomFactor {
			get {
				return this.zoomFactor;
			}
			set {
				this.UpdateZoom(this.zoomFactor, value);
				// Dividing by the old zoom assumes it is nonzero; with float arithmetic a zero
				// would give infinity or NaN rather than an exception.
				this.scrollX /= this.zoomFactor;
				this.scrollY /= this.zoomFactor;
				this.zoomFactor = value;
				this.scrollX *= this.zoomFactor;
				this.scrollY *= this.zoomFactor;
				this.CalculateAreas();
			}
		}
		/// <summary>
		/// Write-only; UpdateScrollX sees old and new values before the field changes, then areas
		/// are recalculated.
		/// </summary>
		public float ScrollX {
			set {
				this.UpdateScrollX(this.scrollX, value);
				this.scrollX = value;
				this.CalculateAreas();
			}
		}
		public float ScrollY {
			set {
				this.UpdateScrollY(this.scrollY, value);
				this.scrollY = value;
				this.CalculateAreas();
			}
		}
		public bool DrawAreaMarkers {
			set {
				this.drawAreaMarkers = value;
			}
			get {
				return this.drawAreaMarkers;
			}
		}
		public bool DrawArrowMarkers {
			set {
				this.drawArrowMarkers = value;
			}
			get {
				return this.drawArrowMarkers;
			}
		}
		public bool DrawAreaMarkers_Move {
			set {
				this.drawAreaMarkers_Move = value;
			}
			get {
				return this.drawAreaMarkers_Move;
			}
		}
		public bool DrawArrowMarkers_Move {
			set {
				this.drawArrowMarkers_Move = value;
			}
			get {
				return this.drawArrowMarkers_Move;
			}
		}
		/// <summary>
		/// Casts the byte to KnownColor, so only the first 256 enum values are reachable, and
		/// rebuilds the normal brush and pen at the current normal width. It repaints the host when
		/// one is set.
		/// </summary>
		public virtual byte ColorIndex {
			set {
				colorNormal		 = System.Drawing.Color.FromKnownColor((System.Drawing.KnownColor)value);
				brushNormal		 = new SolidBrush(colorNormal);
				penNormal = new Pen(brushNormal, penWidthNormal);
				if (this.Parent!=null)
					this.Parent.Invalidate();
			}
		}
		public bool MaintainAspectRatio {
			get { return this.maintainaspectratio; }
			set { this.maintainaspectratio = value; }
		}
		public System.Drawing.Size MinEditSize {
			get { return this.minEditSize; }
			set { this.minEditSize = value; }
		}
		public System.Drawing.Size MaxEditSize {
			get { return this.maxEditSize; }
			set { this.maxEditSize = value; }
		}
		#endregion //Properties
		#region Methods
		/// <summary>
		/// Sets both offsets in one step with a single UpdateScroll hook call and one area
		/// recalculation, unlike ScrollX and ScrollY, which each recalculate.
		/// </summary>
		public void Scroll(float X, float Y) {
			this.UpdateScroll(X, Y);
			this.scrollX = X;
			this.scrollY = Y;
			this.CalculateAreas();
		}
		/// <summary>
		/// Recomputes areas and asks the host to repaint; it uses the parent field directly, so a
		/// null parent throws.
		/// </summary>
		public void Activate() {
			this.CalculateAreas();
			this.parent.Invalidate();
		}
		/// <summary>
		/// Maps the current mode to a resize cursor on the host; opposite corners share a diagonal
		/// cursor, and None or any unlisted mode leaves the cursor unchanged.
		/// </summary>
		public void SetCursor() {
			switch (this.editmode) {
				case EditModes.Move:
					Parent.Cursor = handCursor!=null? handCursor : System.Windows.Forms.Cursors.SizeAll; 
					break;
				case EditModes.ResizeLeft:
					Parent.Cursor = System.Windows.Forms.Cursors.SizeWE; 
					break;
				case EditModes.ResizeRight:
					Parent.Cursor = System.Windows.Forms.Cursors.SizeWE; 
					break;
				case EditModes.ResizeTop:
					Parent.Cursor = System.Windows.Forms.Cursors.SizeNS; 
					break;
				case EditModes.ResizeBottom:
					Parent.Cursor = System.Windows.Forms.Cursors.SizeNS; 
					break;
				case EditModes.ResizeLeftTop:
					Parent.Cursor = System.Windows.Forms.Cursors.SizeNWSE; 
					break;
				case EditModes.ResizeRightTop:
					Parent.Cursor = System.Windows.Forms.Cursors.SizeNESW; 
					break;
				case EditModes.ResizeLeftBottom:
					Parent.Cursor = System.Windows.Forms.Cursors.SizeNESW; 
					break;
				case EditModes.ResizeRightBottom:
					Parent.Cursor = System.Windows.Forms.Cursors.SizeNWSE; 
					break;
			}
		}
		/// <summary>
		/// Starts a drag: marks editing, arms firstEdit and records the press point as the
		/// reference for the first move.
		/// </summary>
		public void EditStart(System.Windows.Forms.MouseEventArgs e) {
			this.editing = true;
			this.firstEdit = true;
			this.MousePosition = new System.Drawing.Point(e.X, e.Y);
		}
		/// <summary>
		/// Dispatches the move to the hook for the current mode, which sees the previous point in
		/// MousePosition and the new one in e.
		/// </summary>
		public void EditContinue(System.Windows.Forms.MouseEventArgs e) {
			switch (this.editmode) {
				case EditModes.Move:
					this.EditMove(e);
					break;
				case EditModes.ResizeLeft:
					this.EditLeft(e);
					break;
				case EditModes.ResizeRight:
					this.EditRight(e);
					break;
				case EditModes.ResizeTop:
					this.EditTop(e);
					break;
				case EditModes.ResizeBottom:
					this.EditBottom(e);
					break;
				case EditModes.ResizeLeftTop:
					this.EditLeftTop(e);
					break;
				case EditModes.ResizeRightTop:
					this.EditRightTop(e);
					break;
				case EditModes.ResizeLeftBottom:
					this.EditLeftBottom(e);
					break;
				case EditModes.ResizeRightBottom:
					this.EditRightBottom(e);
					break;
			}
			// Edit areas are recalculated from the second move on; the first move after EditStart
			// only advances the reference point.
			if (!this.firstEdit) {
				this.CalculateEditAreas();
			}
			this.firstEdit = false;
			// Stored after the hook so the next call measures from this point.
			this.MousePosition = new System.Drawing.Point(e.X, e.Y);
		}
		/// <summary>
		/// Clears editing so Paint switches to the non-drag markers, then recomputes areas for the
		/// object's new geometry.
		/// </summary>
		public void EditEnd(System.Windows.Forms.MouseEventArgs e) {
			this.editing = false;
			this.CalculateAreas();
		}
		/// <summary>
		/// Returns None for read-only objects. Otherwise it tests sides, then corners, then the
		/// move area in a fixed order, so where hit areas overlap the first match wins. For
		/// example, a point inside both the left and left-top areas yields ResizeLeft.
		/// </summary>
		public EditModes IsCursorInEditArea(System.Windows.Forms.MouseEventArgs e) {
			if (this.ReadOnly)
				return EditModes.None;
			if (this.IsEditLeft(e.X, e.Y)) {
				return EditModes.ResizeLeft;
			}
			if (this.IsEditTop(e.X, e.Y)) {
				return EditModes.ResizeTop;
			}
			if (this.IsEditRight(e.X, e.Y)) {
				return EditModes.ResizeRight;
			}
			if (this.IsEditBottom(e.X, e.Y)) {
				return EditModes.ResizeBottom;
			}
			if (this.IsEditLeftTop(e.X, e.Y)) {
				return EditModes.ResizeLeftTop;
			}
			if (this.IsEditLeftBottom(e.X, e.Y)) {
				return EditModes.ResizeLeftBottom;
			}
			if (this.IsEditRightTop(e.X, e.Y)) {
				return EditModes.ResizeRightTop;
			}
			if (this.IsEditRightBottom(e.X, e.Y)) {
				return EditModes.ResizeRightBottom;
			}
			if (this.IsEditMove(e.X, e.Y)) {
				return EditModes.Move;
			}

			return EditModes.None;
		}
		/// <summary>
		/// Draws in layers: optional debug text, the edit outline during a drag, the object itself,
		/// then markers for the current mode on top; None draws no markers.
		/// </summary>
		public void Paint(System.Windows.Forms.PaintEventArgs pe) {
			this.PaintDebugInfo(pe);

			this.PaintEditArea(pe);
			this.PaintObjectArea(pe);
			switch (this.editmode) {
				case EditModes.Move:
					this.PaintEditMoveArea(pe);
					break;
				case EditModes.ResizeLeft:
					this.PaintEditLeftArea(pe);
					break;
				case EditModes.ResizeRight:
					this.PaintEditRightArea(pe);
					break;
				case EditModes.ResizeTop:
					this.PaintEditTopArea(pe);
					break;
				case EditModes.ResizeBottom:
					this.PaintEditBottomArea(pe);
					break;
				case EditModes.ResizeLeftTop:
					this.PaintEditLeftTopArea(pe);
					break;
				case EditModes.ResizeRightTop:
					this.PaintEditRightTopArea(pe);
					break;
				case EditModes.ResizeLeftBottom:
					this.PaintEditLeftBottomArea(pe);
					break;
				case EditModes.ResizeRightBottom:
					this.PaintEditRightBottomArea(pe);
					break;
			}
		}
		/// <summary>
		/// Rotate, Resize, OffsetX and OffsetY all set the mode as a side effect that persists, so
		/// the next Paint draws that mode's markers; in the base class they only recompute edit
		/// areas and then areas.
		/// </summary>
		public virtual void Rotate() {
			this.editmode = EditModes.ResizeRightBottom; 
			this.CalculateEditAreas();
			this.CalculateAreas();
		}
		public virtual void Resize(int size) {
			this.editmode = EditModes.ResizeRightBottom; 
			this.CalculateEditAreas();
			this.CalculateAreas();
		}
		public virtual void OffsetX(int offset) {
			this.editmode = EditModes.Move; 
			this.CalculateEditAreas();
			this.CalculateAreas();
		}
		public virtual void OffsetY(int offset) {
			this.editmode = EditModes.Move; 
			this.CalculateEditAreas();
			this.CalculateAreas();
		}
		/// <summary>
		/// Maps a screen rectangle to object coordinates: divide by zoom, then add scroll. With
		/// zoom 2, scrollX 10 and Left 40, X becomes 40 / 2 + 10 = 30, and a width of 40 becomes
		/// 20.
		/// </summary>
		protected RectangleF NormalRectangle(RectangleF rc) {
			float X = rc.Left / this.ZoomFactor + this.scrollX;
			float Y = rc.Top / this.ZoomFactor + this.scrollY;
			float W = rc.Width / this.ZoomFactor;
			float H = rc.Height / this.ZoomFactor;
			return new RectangleF(X, Y, W, H);
		}
		/// <summary>
		/// Same mapping as NormalRectangle for a single point.
		/// </summary>
		protected PointF NormalPoint(PointF pt) {
			float X = pt.X / this.ZoomFactor + this.scrollX;
			float Y = pt.Y / this.ZoomFactor + this.scrollY;
			return new PointF(X, Y);
		}
		protected System.Drawing.Point MousePosition {
			get{return this.mousePosition;}
			set{this.mousePosition=value;}
		}
		/// <summary>
		/// Creates its font and brush on each call while debug drawing is on.
		/// </summary>
		void PaintDebugInfo(System.Windows.Forms.PaintEventArgs pe) {
			if (DRAWDEBUGINFO) {
				pe.Graphics.DrawString(textspectratio, new System.Drawing.Font("Arial", 12.0f), new SolidBrush(Color.Red), new PointF(10, 100));
			}
		}
		/// <summary>
		/// Focused objects get the focused outline plus markers; unfocused ones get only the normal
		/// outline.
		/// </summary>
		void PaintObjectArea(System.Windows.Forms.PaintEventArgs pe) {
			if (this.hasFocus) {
				this.PaintObjectAreaFocused(pe);
				this.PaintObjectMarkers(pe);
			}
			else {
				this.PaintObjectAreaNormal(pe);
			}
		}
                
		/// <summary>
		/// The edit outline is skipped before the first EditContinue, so nothing is drawn at the
		/// press point alone.
		/// </summary>
		void PaintEditArea(System.Windows.Forms.PaintEventArgs pe) {
			if (this.editing) {
				if (!this.firstEdit) {
					this.PaintObjectEdit(pe);
				}
			}
		}
                
		/// <summary>
		/// Every PaintEdit*Area method has this shape: during a drag past the first move it draws
		/// the WhileEdit hooks, when not dragging it draws the WhileMove hooks, and in both cases
		/// each hook runs only if its Draw flag is on.
		/// </summary>
		void PaintEditMoveArea(System.Windows.Forms.PaintEventArgs pe) {
			if (this.editing) {
				if (!this.firstEdit) {
					if (this.DrawAreaMarkers) {
						this.PaintEditMoveArea_MarkersWhileEdit(pe);
					}
					if (this.DrawArrowMarkers) {
						this.PaintEditMoveArea_ArrowsWhileEdit(pe);
					}
				}
			}
			else {
				if (this.DrawAreaMarkers) {
					this.PaintEditMoveArea_MarkersWhileMove(pe);
				}
				if (this.DrawArrowMarkers) {
					this.PaintEditMoveArea_ArrowsWhileMove(pe);
				}
			}
		}
                
		void PaintEditLeftArea(System.Windows.Forms.PaintEventArgs pe) {
			if (this.editing) {
				if (!this.firstEdit) {
					if (this.DrawAreaMarkers) {
						this.PaintEditLeftArea_MarkersWhileEdit(pe);
					}
					if (this.DrawArrowMarkers) {
						this.PaintEditLeftArea_ArrowsWhileEdit(pe);
					}
				}
			}
			else {
				if (this.DrawAreaMarkers) {
					this.PaintEditLeftArea_MarkersWhileMove(pe);
				}
				if (this.DrawArrowMarkers) {
					this.PaintEditLeftArea_ArrowsWhileMove(pe);
				}
			}
		}
                
		void PaintEditRightArea(System.Windows.Forms.PaintEventArgs pe) {
			if (this.editing) {
				if (!this.firstEdit) {
					if (this.DrawAreaMarkers) {
						this.PaintEditRightArea_MarkersWhileEdit(pe);
					}
					if (this.DrawArrowMarkers) {
						this.PaintEditRightArea_ArrowsWhileEdit(pe);
					}
				}
			}
			else {
				if (this.DrawAreaMarkers) {
					this.PaintEditRightArea_MarkersWhileMove(pe);
				}
				if (this.DrawArrowMarkers) {
					this.PaintEditRightArea_ArrowsWhileMove(pe);
				}
			}
		}
                
		void PaintEditTopArea(System.Windows.Forms.PaintEventArgs pe) {
			if (this.editing) {
				if (!this.firstEdit) {
					if (this.DrawAreaMarkers) {
						this.PaintEditTopArea_MarkersWhileEdit(pe);
					}
					if (this.DrawArrowMarkers) {
						this.PaintEditTopArea_ArrowsWhileEdit(pe);
					}
				}
			}
			else {
				if (this.DrawAreaMarkers) {
					this.PaintEditTopArea_MarkersWhileMove(pe);
				}
				if (this.DrawArrowMarkers) {
					this.PaintEditTopArea_ArrowsWhileMove(pe);
				}
			}
		}
                
		void PaintEditBottomArea(System.Windows.Forms.PaintEventArgs pe) {
			if (this.editing) {
				if (!this.firstEdit) {
					if (this.DrawAreaMarkers) {
						this.PaintEditBottomArea_MarkersWhileEdit(pe);
					}
					if (this.DrawArrowMarkers) {
						this.PaintEditBottomArea_ArrowsWhileEdit(pe);
					}
				}
			}
			else {
				if (this.DrawAreaMarkers) {
					this.PaintEditBottomArea_MarkersWhileMove(pe);
				}
				if (this.DrawArrowMarkers) {
					this.PaintEditBottomArea_ArrowsWhileMove(pe);
				}
			}
		}
                
		void PaintEditLeftTopArea(System.Windows.Forms.PaintEventArgs pe) {
			if (this.editing) {
				if (!this.firstEdit) {
					if (this.DrawAreaMarkers) {
						this.PaintEditLeftTopArea_MarkersWhileEdit(pe);
					}
					if (this.DrawArrowMarkers) {
						this.PaintEditLeftTopArea_ArrowsWhileEdit(pe);
					}
				}
			}
			else {
				if (this.DrawAreaMarkers) {
					this.PaintEditLeftTopArea_MarkersWhileMove(pe);
				}
				if (this.DrawArrowMarkers) {
					this.PaintEditLeftTopArea_ArrowsWhileMove(pe);
				}
			}
		}
                
		void PaintEditRightTopArea(System.Windows.Forms.PaintEventArgs pe) {
			if (this.editing) {
				if (!this.firstEdit) {
					if (this.DrawAreaMarkers) {
						this.PaintEditRightTopArea_MarkersWhileEdit(pe);
					}
					if (this.DrawArrowMarkers) {
						this.PaintEditRightTopArea_ArrowsWhileEdit(pe);
					}
				}
			}
			else {
				if (this.DrawAreaMarkers) {
					this.PaintEditRightTopArea_MarkersWhileMove(pe);
				}
				if (this.DrawArrowMarkers) {
					this.PaintEditRightTopArea_ArrowsWhileMove(pe);
				}
			}
		}
                
		void PaintEditLeftBottomArea(System.Windows.Forms.PaintEventArgs pe) {
			if (this.editing) {
				if (!this.firstEdit) {
					if (this.DrawAreaMarkers) {
						this.PaintEditLeftBottomArea_MarkersWhileEdit(pe);
					}
					if (this.DrawArrowMarkers) {
						this.PaintEditLeftBottomArea_ArrowsWhileEdit(pe);
					}
				}
			}
			else {
				if (this.DrawAreaMarkers) {
					this.PaintEditLeftBottomArea_MarkersWhileMove(pe);
				}
				if (this.DrawArrowMarkers) {
					this.PaintEditLeftBottomArea_ArrowsWhileMove(pe);
				}
			}
		}
                
		void PaintEditRightBottomArea(System.Windows.Forms.PaintEventArgs pe) {
			if (this.editing) {
				if (!this.firstEdit) {
					if (this.DrawAreaMarkers) {
						this.PaintEditRightBottomArea_MarkersWhileEdit(pe);
					}
					if (this.DrawArrowMarkers) {
						this.PaintEditRightBottomArea_ArrowsWhileEdit(pe);
					}
				}
			}
			else {
				if (this.DrawAreaMarkers) {
					this.PaintEditRightBottomArea_MarkersWhileMove(pe);
				}
				if (this.DrawArrowMarkers) {
					this.PaintEditRightBottomArea_ArrowsWhileMove(pe);
				}
			}
		}
		// Paint functions
		protected virtual void PaintObjectAreaFocused(System.Windows.Forms.PaintEventArgs pe) {
		}
                
		/// <summary>
		/// The paint hooks below are empty; Paint and the PaintEdit*Area methods call them, and
		/// subclasses draw by overriding them.
		/// </summary>
		protected virtual void PaintObjectAreaNormal(System.Windows.Forms.PaintEventArgs pe) {
		}

		/// <summary>
		/// Called only while editing and after the first move.
		/// </summary>
		protected virtual void PaintObjectEdit(System.Windows.Forms.PaintEventArgs pe) {
		}

		/// <summary>
		/// Called only when the object has focus, after PaintObjectAreaFocused.
		/// </summary>
		protected virtual void PaintObjectMarkers(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditMoveArea_MarkersWhileEdit(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditMoveArea_ArrowsWhileEdit(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditMoveArea_MarkersWhileMove(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditMoveArea_ArrowsWhileMove(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditLeftArea_MarkersWhileEdit(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditLeftArea_ArrowsWhileEdit(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditLeftArea_MarkersWhileMove(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditLeftArea_ArrowsWhileMove(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditRightArea_MarkersWhileEdit(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditRightArea_ArrowsWhileEdit(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditRightArea_MarkersWhileMove(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditRightArea_ArrowsWhileMove(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditTopArea_MarkersWhileEdit(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditTopArea_ArrowsWhileEdit(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditTopArea_MarkersWhileMove(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditTopArea_ArrowsWhileMove(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditBottomArea_MarkersWhileEdit(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditBottomArea_ArrowsWhileEdit(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditBottomArea_MarkersWhileMove(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditBottomArea_ArrowsWhileMove(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditLeftTopArea_MarkersWhileEdit(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditLeftTopArea_ArrowsWhileEdit(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditLeftTopArea_MarkersWhileMove(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditLeftTopArea_ArrowsWhileMove(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditRightTopArea_MarkersWhileEdit(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditRightTopArea_ArrowsWhileEdit(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditRightTopArea_MarkersWhileMove(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditRightTopArea_ArrowsWhileMove(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditLeftBottomArea_MarkersWhileEdit(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditLeftBottomArea_ArrowsWhileEdit(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditLeftBottomArea_MarkersWhileMove(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditLeftBottomArea_ArrowsWhileMove(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditRightBottomArea_MarkersWhileEdit(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditRightBottomArea_ArrowsWhileEdit(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditRightBottomArea_MarkersWhileMove(System.Windows.Forms.PaintEventArgs pe) {
		}

		protected virtual void PaintEditRightBottomArea_ArrowsWhileMove(System.Windows.Forms.PaintEventArgs pe) {
		}
		// Scale functions
		protected virtual void UpdateZoom(float oldZoom, float newZoom) {
		}
                
		/// <summary>
		/// The scroll hooks run before the fields change, so an override can compare old and new
		/// offsets.
		/// </summary>
		protected virtual void UpdateScrollX(float oldSX, float newSX) {
		}
                
		protected virtual void UpdateScrollY(float oldSY, float newSY) {
		}

		/// <summary>
		/// Called from Scroll with the new values while scrollX and scrollY still hold the old
		/// ones.
		/// </summary>
		protected virtual void UpdateScroll(float X, float Y) {
		}

		// Calculate edit areas
		protected virtual void CalculateEditAreas() {
		}

		// Calculate areas
		protected virtual void CalculateAreas() {
		}

		// Edit functions
		protected virtual bool IsEditMove(int X, int Y) {return false;}

		/// <summary>
		/// Hit tests default to false, so without overrides IsCursorInEditArea returns None.
		/// </summary>
		protected virtual bool IsEditLeft(int X, int Y) {return false;}

		protected virtual bool IsEditRight(int X, int Y) {return false;}

		protected virtual bool IsEditTop(int X, int Y) {return false;}

		protected virtual bool IsEditBottom(int X, int Y) {return false;}

		protected virtual bool IsEditLeftTop(int X, int Y) {return false;}

		protected virtual bool IsEditRightTop(int X, int Y) {return false;}

		protected virtual bool IsEditRightBottom(int X, int Y) {return false;}

		protected virtual bool IsEditLeftBottom(int X, int Y) {return false;}

		// Edit functions
		protected virtual void EditMove(System.Windows.Forms.MouseEventArgs e) {}

		/// <summary>
		/// Move hooks default to doing nothing, so without overrides a drag only updates
		/// MousePosition and the editing flags.
		/// </summary>
		protected virtual void EditLeft(System.Windows.Forms.MouseEventArgs e) {}

		protected virtual void EditRight(System.Windows.Forms.MouseEventArgs e) {}

		protected virtual void EditTop(System.Windows.Forms.MouseEventArgs e) {}

		protected virtual void EditBottom(System.Windows.Forms.MouseEventArgs e) {}

		protected virtual void EditLeftTop(System.Windows.Forms.MouseEventArgs e) {}

		protected virtual void EditRightTop(System.Windows.Forms.MouseEventArgs e) {}

		protected virtual void EditLeftBottom(System.Windows.Forms.MouseEventArgs e) {}

		protected virtual void EditRightBottom(System.Windows.Forms.MouseEventArgs e) {}
		#endregion //Methods
	}
	#endregion VOBase class
	
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// Splitter that also hides and shows the panel beside it (ControlToHide): a click on its grip
	/// collapses or expands that panel and raises ClickCollapse; dragging it resizes the panel
	/// between MinSize and MaxSize (-1: no limit).
	/// </summary>
	public class ImxSplitter : Splitter
	{
		public delegate void ClickCollapseEventHandler(object sender, EventArgs e);
		public event ClickCollapseEventHandler ClickCollapse;

		private Control controlToHide;
		private bool collapsed = false;
		private int maxSize = -1;
		private bool hot = false;

		public ImxSplitter()
		{
			AllowCollapse = true;
			GripWidth = 4;
			GripColor = Color.Gray;
			GripHotColor = Color.Black;
			BorderColor = Color.Gray;
		}

		/// <summary>The panel the splitter resizes, hides and shows.</summary>
		public Control ControlToHide
		{
			get { return controlToHide; }
			set { controlToHide = value; }
		}

		public bool IsCollapsed
		{
			get { return collapsed; }
		}

		public int MaxSize
		{
			get { return maxSize; }
			set { maxSize = value; }
		}

		public bool AllowCollapse { get; set; }
		public int AnimationDelay { get; set; }
		public int AnimationStep { get; set; }
		public bool UseAnimations { get; set; }
		public bool ExpandParentForm { get; set; }
		public bool UseSmallCollapse { get; set; }
		public VisualStyles VisualStyle { get; set; }
		public Color BorderColor { get; set; }
		public Border3DStyle BorderStyle3D { get; set; }
		public bool BorderVisible { get; set; }
		public Color GripColor { get; set; }
		public bool GripColorAsBackground { get; set; }
		public Color GripHotColor { get; set; }
		public int GripWidth { get; set; }

		/// <summary>
		/// Hides the panel when shown, shows it when hidden.
		/// </summary>
		public void ToggleState()
		{
			if (controlToHide == null)
				return;
			collapsed = !collapsed;
			controlToHide.Visible = !collapsed;
			Invalidate();
		}

		private Rectangle GripRectangle
		{
			get
			{
				bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
				int length = UseSmallCollapse ? 40 : 80;
				return vertical ? new Rectangle(0, (Height - length) / 2, Width, length) : new Rectangle((Width - length) / 2, 0, length, Height);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			bool over = GripRectangle.Contains(e.Location);
			if (over != hot)
			{
				hot = over;
				Invalidate();
			}
			Cursor = over && AllowCollapse ? Cursors.Hand : (collapsed ? Cursors.Default : null);
			if (!collapsed)
				base.OnMouseMove(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			hot = false;
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (AllowCollapse && GripRectangle.Contains(e.Location))
			{
				ToggleState();
				if (ClickCollapse != null)
					ClickCollapse(this, EventArgs.Empty);
				return;
			}
			if (!collapsed)
				base.OnMouseDown(e);
		}

		protected override void OnSplitterMoving(SplitterEventArgs sevent)
		{
			if (maxSize > 0 && controlToHide != null)
			{
				bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
				int size = vertical ? sevent.SplitX - controlToHide.Left : sevent.SplitY - controlToHide.Top;
				if (size > maxSize)
				{
					if (vertical)
						sevent.SplitX = controlToHide.Left + maxSize;
					else
						sevent.SplitY = controlToHide.Top + maxSize;
				}
			}
			base.OnSplitterMoving(sevent);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (BorderVisible)
				ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, BorderStyle3D);
			if (!AllowCollapse)
				return;
			Rectangle grip = GripRectangle;
			using (SolidBrush brush = new SolidBrush(hot ? GripHotColor : GripColor))
				if (GripColorAsBackground)
					e.Graphics.FillRectangle(brush, grip);
				else
				{
					bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
					for (int i = 2; i < (vertical ? grip.Height : grip.Width) - 2; i += 4)
						if (vertical)
							e.Graphics.FillRectangle(brush, grip.Left + Math.Max(0, (grip.Width - 2) / 2), grip.Top + i, 2, 2);
						else
							e.Graphics.FillRectangle(brush, grip.Left + i, grip.Top + Math.Max(0, (grip.Height - 2) / 2), 2, 2);
				}
		}
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// Splitter that shows and hides the control beside it (ControlToHide). A click on the splitter
	/// collapses or expands that control when AllowCollapse is set, and raises ClickCollapse.
	/// </summary>
	public class ImxSplitter : Splitter
	{
		public delegate void ClickCollapseEventHandler(object sender, EventArgs e);
		public event ClickCollapseEventHandler ClickCollapse;

		private Control controlToHide;
		private bool allowCollapse = true;
		private Color borderColor = Color.Gray;
		private Color gripColor = Color.Gray;
		private Color gripHotColor = Color.DarkGray;
		private int maxSize;

		public ImxSplitter()
		{
			this.Width = 8;
		}

		public Control ControlToHide
		{
			get { return this.controlToHide; }
			set { this.controlToHide = value; }
		}

		public bool AllowCollapse
		{
			get { return this.allowCollapse; }
			set { this.allowCollapse = value; }
		}

		public bool IsCollapsed
		{
			get { return this.controlToHide != null && !this.controlToHide.Visible; }
		}

		/// <summary>Kept for the designer; the control is shown or hidden at once.</summary>
		public bool UseAnimations { get; set; }
		public int AnimationDelay { get; set; }
		public int AnimationStep { get; set; }
		public bool ExpandParentForm { get; set; }
		public bool UseSmallCollapse { get; set; }
		public bool BorderVisible { get; set; }
		public bool GripColorAsBackground { get; set; }
		public int GripWidth { get; set; }
		public Border3DStyle BorderStyle3D { get; set; }
		public VisualStyles VisualStyle { get; set; }

		public int MaxSize
		{
			get { return this.maxSize; }
			set { this.maxSize = value; }
		}

		public Color BorderColor
		{
			get { return this.borderColor; }
			set { this.borderColor = value; this.Invalidate(); }
		}

		public Color GripColor
		{
			get { return this.gripColor; }
			set { this.gripColor = value; this.Invalidate(); }
		}

		public Color GripHotColor
		{
			get { return this.gripHotColor; }
			set { this.gripHotColor = value; }
		}

		/// <summary>Collapses the control when collapsing is allowed.</summary>
		public void Collapse()
		{
			if (this.allowCollapse)
				this.ForceCollapse();
		}

		/// <summary>Collapses the control even when the user may not.</summary>
		public void ForceCollapse()
		{
			if (this.controlToHide != null)
				this.controlToHide.Visible = false;
		}

		public void Expand()
		{
			if (this.controlToHide != null)
				this.controlToHide.Visible = true;
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (!this.allowCollapse || this.controlToHide == null)
				return;
			if (this.IsCollapsed)
				this.Expand();
			else
				this.ForceCollapse();
			if (this.ClickCollapse != null)
				this.ClickCollapse(this, e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (SolidBrush brush = new SolidBrush(this.gripColor))
			{
				Rectangle grip = this.Dock == DockStyle.Top || this.Dock == DockStyle.Bottom
					? new Rectangle(this.Width / 2 - 20, this.Height / 2 - 1, 40, 3)
					: new Rectangle(this.Width / 2 - 1, this.Height / 2 - 20, 3, 40);
				e.Graphics.FillRectangle(brush, grip);
			}
		}
	}
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// Slider of a decimal value between Minimum and Maximum: a track line with a tracker (round or an
	/// image) the user drags or clicks to; ValueChanged reports each new value.
	/// </summary>
	public class ImxTracker : Control
	{
		public event ValueChangedHandler ValueChanged;

		private decimal minimum = 0;
		private decimal maximum = 10;
		private decimal value = 0;
		private bool dragging;

		public ImxTracker()
		{
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			this.TrackerSize = new Size(9, 20);
			this.TrackLineHeight = 3;
			this.TrackerColor = Color.DimGray;
			this.TrackLineColor = Color.DimGray;
			this.SmallChange = 1;
			this.LargeChange = 5;
		}

		[DefaultValue(typeof(decimal), "0")]
		public decimal Minimum
		{
			get { return this.minimum; }
			set { this.minimum = value; if (this.value < value) this.Value = value; this.Invalidate(); }
		}

		[DefaultValue(typeof(decimal), "10")]
		public decimal Maximum
		{
			get { return this.maximum; }
			set { this.maximum = value; if (this.value > value) this.Value = value; this.Invalidate(); }
		}

		/// <summary>Kept inside Minimum..Maximum; ValueChanged is raised when it changes.</summary>
		public decimal Value
		{
			get { return this.value; }
			set
			{
				decimal v = Math.Max(this.minimum, Math.Min(this.maximum, value));
				if (v == this.value)
					return;
				this.value = v;
				this.Invalidate();
				if (this.ValueChanged != null)
					this.ValueChanged(this, v);
			}
		}

		public decimal SmallChange { get; set; }
		public decimal LargeChange { get; set; }
		public decimal TickFrequency { get; set; }
		public int TickHeight { get; set; }
		public int TickOffset { get; set; }
		public TickStyle TickStyle { get; set; }
		public TickStyle TextTickStyle { get; set; }
		public Color TickColor { get; set; }
		public Color BorderColor { get; set; }
		public Color TrackerColor { get; set; }
		public Color TrackLineColor { get; set; }
		public int TrackLineHeight { get; set; }
		public Size TrackerSize { get; set; }
		public TrackerStyle TrackerStyle { get; set; }
		public Image TrackerImage { get; set; }
		public int IndentWidth { get; set; }
		public int IndentHeight { get; set; }
		public bool ShowFocus { get; set; }

		private int TrackerX
		{
			get
			{
				int range = Math.Max(1, this.Width - this.TrackerSize.Width);
				decimal span = this.maximum - this.minimum;
				return span == 0 ? 0 : (int)((this.value - this.minimum) * range / span);
			}
		}

		private void MoveTo(int x)
		{
			int range = Math.Max(1, this.Width - this.TrackerSize.Width);
			decimal v = this.minimum + (this.maximum - this.minimum) * Math.Max(0, Math.Min(range, x - this.TrackerSize.Width / 2)) / range;
			this.Value = Math.Round(v);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			this.dragging = e.Button == MouseButtons.Left;
			if (this.dragging)
				this.MoveTo(e.X);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (this.dragging)
				this.MoveTo(e.X);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			this.dragging = false;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int y = this.Height / 2;
			using (SolidBrush line = new SolidBrush(this.TrackLineColor))
				e.Graphics.FillRectangle(line, this.TrackerSize.Width / 2, y - this.TrackLineHeight / 2, Math.Max(0, this.Width - this.TrackerSize.Width), Math.Max(1, this.TrackLineHeight));
			Rectangle tracker = new Rectangle(this.TrackerX, y - this.TrackerSize.Height / 2, this.TrackerSize.Width, this.TrackerSize.Height);
			if (this.TrackerStyle == TrackerStyle.Image && this.TrackerImage != null)
				e.Graphics.DrawImage(this.TrackerImage, tracker);
			else
				using (SolidBrush brush = new SolidBrush(this.TrackerColor))
					e.Graphics.FillEllipse(brush, tracker);
		}
	}
}

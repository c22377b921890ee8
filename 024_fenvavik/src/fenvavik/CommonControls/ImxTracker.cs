using System;
using System.Drawing;
using System.Windows.Forms;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// Slider drawn by hand: a track line with ticks and a thumb that the mouse drags or the arrow
	/// keys move. ValueChanged is raised on every change; EndEdit once when a drag ends.
	/// </summary>
	public class ImxTracker : Control
	{
		public event ValueChangedHandler ValueChanged;
		public event EndEditHandler EndEdit;

		private int minimum = 0;
		private int maximum = 100;
		private int value = 50;
		private int tickFrequency = 10;
		private int smallChange = 1;
		private int largeChange = 5;
		private bool dragging = false;

		public ImxTracker()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
			TrackerSize = new Size(9, 20);
			TrackerColor = Color.FromArgb(78, 96, 105);
			TrackLineColor = Color.FromArgb(78, 96, 105);
			TickColor = Color.Gray;
			BorderColor = Color.Transparent;
			TrackLineHeight = 3;
			TickHeight = 4;
			TickOffset = 5;
			IndentWidth = 1;
			TrackerStyle = TrackerStyle.RoundAqua;
			TickStyle = TickStyle.BottomRight;
			TextTickStyle = TickStyle.None;
			ShowFocus = true;
		}

		public int Minimum
		{
			get { return minimum; }
			set { minimum = value; if (maximum < value) maximum = value; Value = this.value; Invalidate(); }
		}

		public int Maximum
		{
			get { return maximum; }
			set { maximum = value; if (minimum > value) minimum = value; Value = this.value; Invalidate(); }
		}

		/// <summary>
		/// Kept between Minimum and Maximum; a change raises ValueChanged.
		/// </summary>
		public int Value
		{
			get { return value; }
			set
			{
				int v = Math.Max(minimum, Math.Min(maximum, value));
				if (v == this.value)
					return;
				this.value = v;
				Invalidate();
				if (ValueChanged != null)
					ValueChanged(this, v);
			}
		}

		public int TickFrequency { get { return tickFrequency; } set { tickFrequency = Math.Max(0, value); Invalidate(); } }
		public int SmallChange { get { return smallChange; } set { smallChange = value; } }
		public int LargeChange { get { return largeChange; } set { largeChange = value; } }

		/// <summary>True while the mouse drags the thumb.</summary>
		public bool IsDraggingSlider { get { return dragging; } }

		public TrackerStyle TrackerStyle { get; set; }
		public Image TrackerImage { get; set; }
		public Size TrackerSize { get; set; }
		public Color TrackerColor { get; set; }
		public Color TrackLineColor { get; set; }
		public int TrackLineHeight { get; set; }
		public Color TickColor { get; set; }
		public int TickHeight { get; set; }
		public int TickOffset { get; set; }
		public TickStyle TickStyle { get; set; }
		/// <summary>Where the tick values are written; None writes none.</summary>
		public TickStyle TextTickStyle { get; set; }
		public Color BorderColor { get; set; }
		public int IndentWidth { get; set; }
		public int IndentHeight { get; set; }
		public bool ShowFocus { get; set; }

		private int TrackLeft { get { return IndentWidth + TrackerSize.Width / 2; } }
		private int TrackWidth { get { return Math.Max(1, Width - 2 * TrackLeft); } }
		private int TrackTop { get { return IndentHeight + TrackerSize.Height / 2; } }

		private int XOf(int v)
		{
			return maximum == minimum ? TrackLeft : TrackLeft + (int)((long)(v - minimum) * TrackWidth / (maximum - minimum));
		}

		private int ValueAt(int x)
		{
			if (maximum == minimum)
				return minimum;
			return minimum + (int)Math.Round((double)(x - TrackLeft) * (maximum - minimum) / TrackWidth);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			int top = TrackTop;
			using (SolidBrush line = new SolidBrush(TrackLineColor))
				g.FillRectangle(line, TrackLeft, top - TrackLineHeight / 2, TrackWidth, Math.Max(1, TrackLineHeight));
			if (TickStyle != TickStyle.None && tickFrequency > 0)
				using (Pen tick = new Pen(TickColor))
					for (int v = minimum; v <= maximum; v += tickFrequency)
					{
						int x = XOf(v), y = top + TickOffset;
						g.DrawLine(tick, x, y, x, y + TickHeight);
						if (TextTickStyle != TickStyle.None)
							using (SolidBrush text = new SolidBrush(ForeColor))
								g.DrawString(v.ToString(), Font, text, x, y + TickHeight);
					}
			Rectangle thumb = new Rectangle(XOf(value) - TrackerSize.Width / 2, top - TrackerSize.Height / 2, TrackerSize.Width, TrackerSize.Height);
			if (TrackerStyle == TrackerStyle.Image && TrackerImage != null)
				g.DrawImage(TrackerImage, thumb);
			else
				using (SolidBrush brush = new SolidBrush(TrackerColor))
					g.FillEllipse(brush, thumb.Left, thumb.Top + (thumb.Height - thumb.Width) / 2, thumb.Width, thumb.Width);
			if (BorderColor.A > 0)
				using (Pen border = new Pen(BorderColor))
					g.DrawRectangle(border, 0, 0, Width - 1, Height - 1);
			if (ShowFocus && Focused)
				ControlPaint.DrawFocusRectangle(g, ClientRectangle);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left)
				return;
			Focus();
			dragging = true;
			Value = ValueAt(e.X);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragging)
				Value = ValueAt(e.X);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (!dragging)
				return;
			dragging = false;
			if (EndEdit != null)
				EndEdit(this, value);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			return keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			switch (e.KeyCode)
			{
				case Keys.Left: Value -= smallChange; break;
				case Keys.Right: Value += smallChange; break;
				case Keys.PageDown: Value -= largeChange; break;
				case Keys.PageUp: Value += largeChange; break;
			}
		}
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// Small icon button: shows its BackgroundImage, HotTrakImage while the mouse is over it, and
	/// raises Click when pressed. Its Text is drawn at TextLocation (only if it falls inside).
	/// </summary>
	public class imaxIco : Control
	{
		public delegate void ButtonClickEventHandler(object sender, EventArgs e);

		private ButtonClickEventHandler click;
		private bool hot = false;

		public imaxIco()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
			TextBackColor = Color.Transparent;
		}

		public new event ButtonClickEventHandler Click
		{
			add { click += value; }
			remove { click -= value; }
		}

		/// <summary>Image shown while the mouse is over the button.</summary>
		public Image HotTrakImage { get; set; }
		public Color TextBackColor { get; set; }
		public Point TextLocation { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			Image image = hot && HotTrakImage != null ? HotTrakImage : BackgroundImage;
			if (image != null)
				e.Graphics.DrawImage(image, ClientRectangle);
			if (!string.IsNullOrEmpty(Text) && ClientRectangle.Contains(TextLocation))
				using (SolidBrush brush = new SolidBrush(ForeColor))
					e.Graphics.DrawString(Text, Font, brush, TextLocation);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			hot = true;
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			hot = false;
			Invalidate();
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (click != null)
				click(this, e);
		}
	}
}

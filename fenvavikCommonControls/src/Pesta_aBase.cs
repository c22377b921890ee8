using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// Pestaña: a box with its tab on top, the tab showing TabText. The tab and the box are drawn
	/// with vertical gradients (BackTabColor1/2, BackColor1/2); the box's left and top edges with
	/// the bright lines, its right and bottom edges with the shadow lines, so it looks raised. The
	/// tab is as wide as its text (from StringsOffsetLeft) and at least TabWidth, or exactly
	/// TabWidth with ForceFixedWidth. The controls of the box go below the tab (TabHeight).
	/// </summary>
	public class PestañaBase : UserControl
	{
		private Color backColor1 = Color.FromArgb(202, 202, 202), backColor2 = Color.FromArgb(129, 129, 129);
		private Color backTabColor1 = Color.FromArgb(202, 202, 202), backTabColor2 = Color.FromArgb(129, 129, 129);
		private Color brightLineColor1 = Color.FromArgb(231, 231, 231), brightLineColor2 = Color.FromArgb(203, 203, 203), brightLineTab = Color.White;
		private Color shadowLineColor1 = Color.FromArgb(109, 109, 109), shadowLineColor2 = Color.FromArgb(77, 77, 77), shadowTabColor = Color.DimGray;
		private bool forceFixedWidth;
		private int stringsOffsetLeft = 20, tabHeight = 20;
		private string tabText = "";
		private StringAlignment tabTextAlignment = StringAlignment.Near;
		private Color tabTextColor = Color.White;
		private Font tabTextFont = new Font("Arial", 10F, FontStyle.Bold);
		private float tabWidth = 140F;

		public PestañaBase()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
			BackColor = Color.Transparent;
		}

		[Category("Pestaña")] public Color BackColor1 { get { return backColor1; } set { backColor1 = value; Invalidate(); } }
		[Category("Pestaña")] public Color BackColor2 { get { return backColor2; } set { backColor2 = value; Invalidate(); } }
		[Category("Pestaña")] public Color BackTabColor1 { get { return backTabColor1; } set { backTabColor1 = value; Invalidate(); } }
		[Category("Pestaña")] public Color BackTabColor2 { get { return backTabColor2; } set { backTabColor2 = value; Invalidate(); } }
		[Category("Pestaña")] public Color BrightLineColor1 { get { return brightLineColor1; } set { brightLineColor1 = value; Invalidate(); } }
		[Category("Pestaña")] public Color BrightLineColor2 { get { return brightLineColor2; } set { brightLineColor2 = value; Invalidate(); } }
		[Category("Pestaña")] public Color BrightLineTab { get { return brightLineTab; } set { brightLineTab = value; Invalidate(); } }
		[Category("Pestaña")] public Color ShadowLineColor1 { get { return shadowLineColor1; } set { shadowLineColor1 = value; Invalidate(); } }
		[Category("Pestaña")] public Color ShadowLineColor2 { get { return shadowLineColor2; } set { shadowLineColor2 = value; Invalidate(); } }
		[Category("Pestaña")] public Color ShadowTabColor { get { return shadowTabColor; } set { shadowTabColor = value; Invalidate(); } }
		[Category("Pestaña")] public bool ForceFixedWidth { get { return forceFixedWidth; } set { forceFixedWidth = value; Invalidate(); } }
		[Category("Pestaña")] public int StringsOffsetLeft { get { return stringsOffsetLeft; } set { stringsOffsetLeft = value; Invalidate(); } }
		[Category("Pestaña")] public int TabHeight { get { return tabHeight; } set { tabHeight = value; Invalidate(); } }
		[Category("Pestaña")] public string TabText { get { return tabText; } set { tabText = value ?? ""; Invalidate(); } }
		[Category("Pestaña")] public StringAlignment TabTextAlignment { get { return tabTextAlignment; } set { tabTextAlignment = value; Invalidate(); } }
		[Category("Pestaña")] public Color TabTextColor { get { return tabTextColor; } set { tabTextColor = value; Invalidate(); } }
		[Category("Pestaña")] public Font TabTextFont { get { return tabTextFont; } set { tabTextFont = value; Invalidate(); } }
		[Category("Pestaña")] public float TabWidth { get { return tabWidth; } set { tabWidth = value; Invalidate(); } }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (Width < 4 || Height <= tabHeight + 2 || tabHeight < 2)
				return;
			Graphics g = e.Graphics;
			float width = forceFixedWidth ? tabWidth : Math.Max(tabWidth, g.MeasureString(tabText, tabTextFont).Width + stringsOffsetLeft + 10);
			Rectangle tab = new Rectangle(0, 0, (int)Math.Min(Width - 2, width), tabHeight);
			Rectangle box = new Rectangle(0, tabHeight, Width - 1, Height - tabHeight - 1);
			using (LinearGradientBrush brush = new LinearGradientBrush(tab, backTabColor1, backTabColor2, LinearGradientMode.Vertical))
				g.FillRectangle(brush, tab);
			using (LinearGradientBrush brush = new LinearGradientBrush(box, backColor1, backColor2, LinearGradientMode.Vertical))
				g.FillRectangle(brush, box);
			using (Pen bright = new Pen(brightLineTab), shadow = new Pen(shadowTabColor))
			{
				g.DrawLine(bright, tab.Left, tab.Bottom, tab.Left, tab.Top);
				g.DrawLine(bright, tab.Left, tab.Top, tab.Right, tab.Top);
				g.DrawLine(shadow, tab.Right, tab.Top, tab.Right, tab.Bottom);
			}
			using (Pen outer = new Pen(brightLineColor1), inner = new Pen(brightLineColor2))
			{
				g.DrawLine(outer, box.Left, box.Bottom, box.Left, box.Top);
				g.DrawLine(outer, tab.Right, box.Top, box.Right, box.Top);
				g.DrawLine(inner, box.Left + 1, box.Bottom - 1, box.Left + 1, box.Top + 1);
				g.DrawLine(inner, tab.Right, box.Top + 1, box.Right - 1, box.Top + 1);
			}
			using (Pen inner = new Pen(shadowLineColor1), outer = new Pen(shadowLineColor2))
			{
				g.DrawLine(inner, box.Right - 1, box.Top + 1, box.Right - 1, box.Bottom - 1);
				g.DrawLine(inner, box.Left + 1, box.Bottom - 1, box.Right - 1, box.Bottom - 1);
				g.DrawLine(outer, box.Right, box.Top, box.Right, box.Bottom);
				g.DrawLine(outer, box.Left, box.Bottom, box.Right, box.Bottom);
			}
			using (Brush text = new SolidBrush(tabTextColor))
			using (StringFormat format = new StringFormat { Alignment = tabTextAlignment, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
				g.DrawString(tabText, tabTextFont, text, new RectangleF(stringsOffsetLeft, 0, tab.Width - stringsOffsetLeft - 4, tabHeight), format);
		}
	}
}

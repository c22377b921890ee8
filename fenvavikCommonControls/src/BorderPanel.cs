using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// PanelEx that draws a line, in its ForeColor, along each side named in BordersToDraw.
	/// </summary>
	public class BorderPanel : PanelEx
	{
		private AnchorStyles bordersToDraw = AnchorStyles.None;

		[Category("Appearance"), DefaultValue(AnchorStyles.None)]
		public AnchorStyles BordersToDraw
		{
			get { return bordersToDraw; }
			set { bordersToDraw = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle rc = ClientRectangle;
			using (Pen pen = new Pen(ForeColor))
			{
				if ((bordersToDraw & AnchorStyles.Top) != 0) e.Graphics.DrawLine(pen, rc.Left, rc.Top, rc.Right - 1, rc.Top);
				if ((bordersToDraw & AnchorStyles.Bottom) != 0) e.Graphics.DrawLine(pen, rc.Left, rc.Bottom - 1, rc.Right - 1, rc.Bottom - 1);
				if ((bordersToDraw & AnchorStyles.Left) != 0) e.Graphics.DrawLine(pen, rc.Left, rc.Top, rc.Left, rc.Bottom - 1);
				if ((bordersToDraw & AnchorStyles.Right) != 0) e.Graphics.DrawLine(pen, rc.Right - 1, rc.Top, rc.Right - 1, rc.Bottom - 1);
			}
		}
	}
}

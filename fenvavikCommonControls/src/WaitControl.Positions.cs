using System.Drawing;
using System.Drawing.Drawing2D;

namespace fenvavik.CommonControls
{
	public partial class WaitControl
	{
		/// <summary>
		/// Centres the ring in the control: the outer and inner circles of the given radii around
		/// the centre, the ring between them as the region the pie is painted in, and the inner
		/// circle's square as the text area.
		/// </summary>
		private void CalculatePositions()
		{
			this.piecenter = new Point(this.Width / 2, this.Height / 2);
			this.outerpiebounds = new Rectangle(piecenter.X - outerradius, piecenter.Y - outerradius, 2 * outerradius, 2 * outerradius);
			this.innerpiebounds = new Rectangle(piecenter.X - innerradius, piecenter.Y - innerradius, 2 * innerradius, 2 * innerradius);
			this.rcInnerText = this.innerpiebounds;
			if (outerpiebounds.Width <= 0 || outerpiebounds.Height <= 0)
				this.outerpiebounds.Size = new Size(1, 1);

			using (GraphicsPath outer = new GraphicsPath())
			using (GraphicsPath inner = new GraphicsPath())
			{
				outer.AddEllipse(this.outerpiebounds);
				inner.AddEllipse(this.innerpiebounds);
				if (this.clipRegion2 != null) this.clipRegion2.Dispose();
				if (this.clipRegion1 != null) this.clipRegion1.Dispose();
				this.clipRegion2 = new Region(outer);
				this.clipRegion1 = new Region(inner);
			}
		}
	}
}

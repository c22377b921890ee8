// Stand-in for the Leadtools image viewer control: a scrollable panel that draws its image at ScaleFactor,
// with the settings 040's PrintViewer gives it.
using System.Drawing;
using System.Windows.Forms;

namespace Leadtools.WinForms
{
	public enum RasterViewerCenterMode { None, Both }
	public enum RasterViewerInteractiveMode { None }
	public enum RasterViewerInteractiveRegionType { Rectangle }
	public enum RasterViewerSizeMode { ActualSize }

	public class RasterImageViewer : Panel
	{
		IRasterImage image;

		public RasterImageViewer()
		{
			DoubleBuffered = true;
		}

		public IRasterImage Image
		{
			get { return image; }
			set
			{
				if (AutoDisposeImages && image != null && image != value)
					image.Dispose();
				image = value;
				Invalidate();
			}
		}

		public bool AnimateFloater { get; set; }
		public bool AnimateRegion { get; set; }
		public bool AutoDisposeImages { get; set; }
		public bool AutoResetOffset { get; set; }
		public bool AutoResetScaleFactor { get; set; }
		public bool AutoResetScrollPosition { get; set; }
		public RasterViewerCenterMode CenterMode { get; set; }
		public bool DoubleBuffer { get { return DoubleBuffered; } set { DoubleBuffered = value; } }
		public bool EnableKeyboard { get; set; }
		public IRasterImage FloaterImage { get; set; }
		public Point FloaterPosition { get; set; }
		public bool FloaterVisible { get; set; }
		public Color FrameColor { get; set; }
		public bool FrameIsPartOfView { get; set; }
		public Color FrameShadowColor { get; set; }
		public bool FrameShadowIsPartOfView { get; set; }
		public SizeF FrameShadowSize { get; set; }
		public SizeF FrameSize { get; set; }
		public RasterViewerInteractiveMode InteractiveMode { get; set; }
		public RasterRegionCombineMode InteractiveRegionCombineMode { get; set; }
		public RasterViewerInteractiveRegionType InteractiveRegionType { get; set; }
		public SizeF Offset { get; set; }
		public bool RightAlignImage { get; set; }
		/// <summary>
		/// Changing ScaleFactor or Offset does not repaint the control here, unlike Leadtools,
		/// whose viewer redraws at the new values. The frame, floater, interactive and keyboard
		/// settings are only stored, and are never drawn or acted on.
		/// </summary>
		public double ScaleFactor { get; set; } = 1;
		public RasterViewerSizeMode SizeMode { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			if (image != null && image.Data != System.IntPtr.Zero)
			{
				Size size = new Size((int)(image.Width * ScaleFactor), (int)(image.Height * ScaleFactor));
				Point at = new Point((int)Offset.Width, (int)Offset.Height);
				if (CenterMode == RasterViewerCenterMode.Both)
					at = new Point(at.X + (ClientSize.Width - size.Width) / 2, at.Y + (ClientSize.Height - size.Height) / 2);
				image.Paint(e.Graphics, new Rectangle(at, size), RasterPaintProperties.Default);
			}
			base.OnPaint(e);
		}
	}
}

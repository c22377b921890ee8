using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// iDesk panel: the "background.png" of its images folder as background, and a title written
	/// at its top, aligned as TitleTextAlign says, unless ShowTitle is off.
	/// </summary>
	public class PanelIDesk : PanelEx
	{
		private string pathToImagesFolder;
		private string title = "";
		private Font titleFont = new Font("Arial", 9.75F);
		private Color titleForeColor = Color.Black;
		private ContentAlignment titleTextAlign = ContentAlignment.TopLeft;
		private bool showTitle = true;

		[Category("Appearance")]
		public string PathToImagesFolder
		{
			get { return pathToImagesFolder; }
			set
			{
				pathToImagesFolder = value;
				if (!string.IsNullOrEmpty(value))
				{
					Image image = ButtonIDeskNew.LoadImage(Path.Combine(value, "background.png"));
					if (image != null)
						this.BackgroundImage = image;
				}
			}
		}

		[Category("Title")]
		public string Title { get { return title; } set { title = value; Invalidate(); } }

		[Category("Title")]
		public Font TitleFont { get { return titleFont; } set { titleFont = value; Invalidate(); } }

		[Category("Title")]
		public Color TitleForeColor { get { return titleForeColor; } set { titleForeColor = value; Invalidate(); } }

		[Category("Title")]
		public ContentAlignment TitleTextAlign { get { return titleTextAlign; } set { titleTextAlign = value; Invalidate(); } }

		[Category("Title"), DefaultValue(true)]
		public bool ShowTitle { get { return showTitle; } set { showTitle = value; Invalidate(); } }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!showTitle || string.IsNullOrEmpty(title))
				return;
			TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
			switch (titleTextAlign)
			{
				case ContentAlignment.TopCenter: case ContentAlignment.MiddleCenter: case ContentAlignment.BottomCenter:
					flags |= TextFormatFlags.HorizontalCenter; break;
				case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight:
					flags |= TextFormatFlags.Right; break;
			}
			Rectangle titleBar = new Rectangle(4, 2, Width - 8, titleFont.Height + 4);
			TextRenderer.DrawText(e.Graphics, title, titleFont, titleBar, titleForeColor, flags | TextFormatFlags.VerticalCenter);
		}
	}
}

using System.ComponentModel;
using System.Drawing;
using System.IO;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// iDesk button: an UltraButton whose text colours, font and images are set one by one or, by
	/// LoadStyle, all at once for one of the iDesk button styles.
	/// </summary>
	public class ButtonIDeskNew : UltraButton
	{
		private string appearanceImagePath;
		private string hotTrackAppearanceImagePath;

		public ButtonIDeskNew()
		{
			this.ButtonStyle = UIElementButtonStyle.Borderless;
			this.BackColor = Color.Transparent;
		}

		[Category("Appearance")]
		public Color AppearanceForeColor
		{
			get { return this.Appearance.ForeColor; }
			set { this.Appearance.ForeColor = value; }
		}

		[Category("Appearance")]
		public Color HotTrackAppearanceForeColor
		{
			get { return this.HotTrackAppearance.ForeColor; }
			set { this.HotTrackAppearance.ForeColor = value; }
		}

		[Category("Appearance")]
		public Font FontText
		{
			get { return this.Font; }
			set { if (value != null) this.Font = value; }
		}

		/// <summary>
		/// File of the background image; a file that is not there leaves the image unchanged.
		/// </summary>
		[Category("Appearance")]
		public string AppearanceImagePath
		{
			get { return appearanceImagePath; }
			set { appearanceImagePath = value; Image image = LoadImage(value); if (image != null) this.Appearance.ImageBackground = image; }
		}

		[Category("Appearance")]
		public string HotTrackAppearanceImagePath
		{
			get { return hotTrackAppearanceImagePath; }
			set { hotTrackAppearanceImagePath = value; Image image = LoadImage(value); if (image != null) this.HotTrackAppearance.ImageBackground = image; }
		}

		/// <summary>
		/// Shows the image (an arrow or icon) beside the text, on the side the style names.
		/// </summary>
		public void LoadStyle(string imagesBasePath, IDeskButtonStyleNew style, Image image)
		{
			LoadStyle(imagesBasePath, style, image, true);
		}

		public void LoadStyle(string imagesBasePath, IDeskButtonStyleNew style, Image image, bool hotTracking)
		{
			this.ButtonStyle = UIElementButtonStyle.Borderless;
			this.HotTracking = hotTracking;
			this.Appearance.Image = image;
			switch (style)
			{
				case IDeskButtonStyleNew.Left:
				case IDeskButtonStyleNew.LeftPrevious:
				case IDeskButtonStyleNew.PREVIOUS_LEFT_ICON:
				case IDeskButtonStyleNew.ButtonBackward:
				case IDeskButtonStyleNew.Style2:
					this.Appearance.ImageHAlign = HAlign.Left;
					break;
				case IDeskButtonStyleNew.SmallImage_Text:
				case IDeskButtonStyleNew.SmallRound:
					this.Appearance.ImageHAlign = HAlign.Center;
					break;
				default:
					this.Appearance.ImageHAlign = HAlign.Right;
					break;
			}
		}

		internal static Image LoadImage(string path)
		{
			try
			{
				if (!string.IsNullOrEmpty(path) && File.Exists(path))
					using (Image image = Image.FromFile(path))
						return new Bitmap(image);
			}
			catch
			{
			}
			return null;
		}
	}
}

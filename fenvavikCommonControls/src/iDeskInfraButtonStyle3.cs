using System.ComponentModel;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// Button of style 3 (the small buttons of dialogs and lists): text colours, a background image
	/// that changes under the mouse, an icon and a shape, set together by LoadAppearance.
	/// </summary>
	public class iDeskInfraButtonStyle3 : UltraButton
	{
		public iDeskInfraButtonStyle3()
		{
			this.ButtonStyle = UIElementButtonStyle.Borderless;
			this.HotTracking = true;
			this.BackColor = Color.Transparent;
		}

		public iDeskInfraButtonStyle3(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		public void LoadAppearance(Font font, Color textColor, Color textColorOver, Image backgroundImage, Image image, Image shapeImage, Image backgroundImageOver)
		{
			if (font != null)
				this.Font = font;
			this.Appearance.ForeColor = textColor;
			this.Appearance.ImageBackground = backgroundImage;
			this.Appearance.Image = image;
			this.HotTrackAppearance.ForeColor = textColorOver;
			this.HotTrackAppearance.ImageBackground = backgroundImageOver;
			this.ShapeImage = shapeImage;
		}
	}
}

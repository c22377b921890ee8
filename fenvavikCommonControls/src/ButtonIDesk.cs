using System.Drawing;
using System.IO;
using Infragistics.Win;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// The older iDesk button: LoadStyle takes its look from images named after the style in the
	/// images folder ("&lt;style&gt;.png" and "&lt;style&gt;_ro.png" for the mouse over it).
	/// </summary>
	public class ButtonIDesk : ButtonIDeskNew
	{
		public void LoadStyle(string imagesBasePath, IDeskButtonStyle style)
		{
			string basePath = imagesBasePath ?? string.Empty;
			this.ButtonStyle = UIElementButtonStyle.Borderless;
			this.AppearanceImagePath = Path.Combine(basePath, style + ".png");
			this.HotTrackAppearanceImagePath = Path.Combine(basePath, style + "_ro.png");
		}
	}
}

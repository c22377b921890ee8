using System.ComponentModel;
using System.IO;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// Information panel whose background is the "background.png" of the images folder it is given.
	/// </summary>
	public class PanelPersonalInfoNewVersion : PanelEx
	{
		private string pathToImagesFolder;

		[Category("Appearance")]
		public string PathToImagesFolder
		{
			get { return pathToImagesFolder; }
			set
			{
				pathToImagesFolder = value;
				if (!string.IsNullOrEmpty(value))
					this.BackgroundImage = ButtonIDeskNew.LoadImage(Path.Combine(value, "background.png"));
			}
		}
	}
}

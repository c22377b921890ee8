using System.Drawing;

namespace fenvavik.utils
{
	/// <summary>How a drawer paints one picture: selected or not, with its name or not, and the colours.</summary>
	public class DrawPictureOptions
	{
		public bool Selected;
		public bool ShowText;
		public Font Font;
		public Color LineColor = Color.Gray;
		public Color SelectedLineColor = Color.DarkGray;
		public Color SelectedBackColor = Color.White;
		public Color TextColor = Color.Black;
	}
}
